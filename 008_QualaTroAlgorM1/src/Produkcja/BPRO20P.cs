/*
 * Adjusts the priorytet_d value of the current PRO20 grid row's mg_zam_obce record: A00 adds one
 * and A01 subtracts one. Each action then refreshes the grid.
 */
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO20P: AlgorBase
    {
        public void A00()
        {
            //## Podnosi wartość priorytetu cięcia o wartość 1
            st = GridSelRow("PRO20");
            // A non-empty GridSelRow result means rows are marked, so the action shows a warning
            // and updates nothing.
            if (!IsEmpty(st))
            {
                ShowM("Funkcja działa tylko na pojedyńczej liście cięć a nie na listach zaznaczonych", "Produkcja",0,2);
                return;
            }
            T = ReadField(new string[] { "id" });
            if (IsEmpty(T[0])) return;
            // coalesce treats a NULL priority as 0, so the first raise stores 1.
            SqlSetCommand(@" UPDATE mg_zam_obce SET priorytet_d = coalesce(priorytet_d,0) + 1 WHERE id = :_id ");
            SqlAddParameter("_id", T[0]);
            SqlOpenDml();
            GridRefresh("PRO20");
        }

        public void A01()
        {
            st = GridSelRow("PRO20");
            if (!IsEmpty(st))
            {
                ShowM("Funkcja działa tylko na pojedyńczej liście cięć a nie na listach zaznaczonych", "Produkcja",0,2);
                return;
            }
            T = ReadField(new string[] { "id" });
            if (IsEmpty(T[0])) return;
            // With a NULL priority this stores -1. No lower bound is enforced.
            SqlSetCommand(@" UPDATE mg_zam_obce SET priorytet_d = coalesce(priorytet_d,0) - 1 WHERE id = :_id ");
            SqlAddParameter("_id", T[0]);
            SqlOpenDml();
            // The refresh makes the grid show the changed priority.
            GridRefresh("PRO20");
        }
    }
}
