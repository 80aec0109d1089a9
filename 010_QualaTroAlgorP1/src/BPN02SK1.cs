/*
 * Adds employees to a list for the current calendar month. It passes a department identifier,
 * typed in by the user, to the database function place.kompletacja_dod. Before that it refuses
 * archived months and blocked lists, and afterwards it refreshes the PN02S grid.
 */
#pragma warning disable 109
using System;
namespace QualaTro.Algor.P1
{
    namespace Place
    {
        
        
        // Komplet
       public class BPN02SK1: QualaTro.Algor.AlgorBase
        {
            
            // A00 Procedura dodawania do listy wszystkich aktualnych pracowników
            public  void A00()
            {
                T = (object[])ReadField("status", "id");
                r = ToInt(rokKal);
                m = ToInt(mcKal);
                // The fields were read in the order status, id, so index 1 holds the id.
                id_listy = T[1];
                TN = RMKalArchiw("P1", r, m);
                // T is overwritten with the order id, status, so from here T[0] is the master id
                // and T[1] is the flag tested below.
                T = (object[])ReadFieldMaster("id", "status");
                if (!(TN) ||
                    (T[1]))
                {
                    a = true;
                }
                else
                {
                    a = false;
                }
                // The archived-month check runs first, so its message wins when both conditions
                // hold.
                if (TN)
                {
                    ShowM("W miesiącu archiwalnych nie można wykonywać kompletacji");
                    return;
                }
                if ((T[1]))
                {
                    ShowM("Do zablokownych list nie można dodawać pracowników");
                    return;
                }
                x = System.Convert.ToString("");
                x = MyInputBox("TextBox", "Podaj identyfikator działu ", x, "");
                // A Cancel reply or an empty entry ends the procedure without touching the
                // database.
                if (x == "Cancel" || IsEmpty(x))
                {
                    return;
                }
                // The SQL text casts year and month to int2, the master id to int8 and the
                // department to varchar.
                SqlSetCommand(" SELECT place.kompletacja_dod(:r::int2,:m::int2,:_id::int8,:x::varchar)");
                SqlAddParameter("r", r);
                SqlAddParameter("m", m);
                SqlAddParameter("_id", T[0]);
                SqlAddParameter("x", x);
                SqlOpenQuery(0);
                TMC = (object[])ReadSelect();
                ShowM("Kompletacja zakończona", "Płace", 0, 0);
                GridRefresh("PN02S");
            }
        }
    }
}
