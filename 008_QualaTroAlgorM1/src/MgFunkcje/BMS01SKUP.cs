/*
 * Asks the user for a quantity for the selected record, shows the record's unit name from mg_jmiar
 * in the prompt, and checks that the quantity is positive. It then passes the quantity, the stored
 * year, month and ksiegi values and the record id to the database function mg.skup_srednia_cena
 * and displays the value that function returns.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje
{
    public class BMS01SKUP : AlgorBase
    {
       
        public void A00()
        {
            // Copies the period and ksiegi values into the fields that are bound as smallint
            // parameters of the final query.
            _rok = rok;
            _mc = mc;
            _ksiegi = ksiegi;
            T = ReadField("id", "id_mg_jmiar");
            // An empty id means no record is selected, so nothing is queried.
            if (IsEmpty(T[0]))
            {
                ShowM("Brak wybranego rekordu", "Komunikat");
            }
            else
            {
                SqlSetCommand("select nazwa from mg_jmiar where id = :id_mg_jmiar::bigint");
                SqlAddParameterT<long>("id_mg_jmiar", T[1]);
                SqlOpenQuery();
                T1 = ReadSelect();
                ilosc = 0m;
                ilosc = MyInputBox("Currency", "Podaj ilość " + ToString(T1[0]), "0.0", ".");
                // A cancelled or empty input ends the method without a message.
                if (ilosc == "Cancel" || IsEmpty(ilosc))
                {
                    return;
                }
                ilosc = ToDecimal(ilosc);
                // Zero and negative quantities are rejected separately, each with its own message,
                // so only a positive amount reaches the query.
                if (ilosc == 0)
                {
                    ShowM("Ilość nie może być równa 0", "Komuniat");
                    return;
                }
                if (ilosc < 0)
                {
                    ShowM("Ilość nie może być ujemna", "Komuniat");
                    return;
                }
                SqlSetCommand("select mg.skup_srednia_cena( :_rok::smallint, :_mc::smallint, :_ksiegi::smallint, :_id_sl_indek::bigint, :_ilosc::numeric)");
                SqlAddParameterT<short>("_rok", _rok);
                SqlAddParameterT<short>("_mc", _mc);
                SqlAddParameterT<short>("_ksiegi", _ksiegi);
                // T[0] identifies the item here, while T[1] was used only to look up the unit
                // name.
                SqlAddParameterT<long>("_id_sl_indek", T[0]);
                SqlAddParameterT<decimal>("_ilosc", ilosc);
                SqlOpenQuery();
                KOM = ReadSelect();
                ShowM("Średnia wartość skupu wynosi: " + ToString(KOM[0]), "Komunikat", 0, 0);
               
            }
         
            
        }
    }
}
