/*
 * Copies the ks_plan_pk account rows from one year to the next. A00 picks the source year and
 * refuses years that the F1 module's rok_kal marks as archival. It then asks the user to confirm
 * and calls modulf1.przepisz_ks_plan_pk only when the source year has rows and the target year has
 * none. Each refusal shows a message and returns.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKA08PRZE : AlgorBase
    {
        public void A00()
        {
            R1 = (object[])ReadFieldPanel(new[] { "KA08", "id" });
            // When the KA08 panel has an id, the year comes from the KA08_rok toolstrip value;
            // otherwise the current rok field is used.
            if (!IsEmpty(R1[0]))
            {
                x = ToInt(GetToolStripValue("KA08", "KA08_rok"));
            }
            else
            {
                x = rok;
            }

            //sprawdzam czy rok jest w zamknieciu miesiecznym.
            SqlSetCommand(" SELECT rok_kal::int2<= (:x)::int2 FROM iksys.moduly WHERE modul='F1'");
            // The query yields true only when rok_kal is at most x, so with rok_kal one above x
            // the method stops.
            SqlAddParameter(":x", x);
            SqlOpenQuery();
            TN = (object[])ReadSelect();
            if (!TN[0])
            {
                ShowM("W archiwalnych latach nie można przepisywać.", "Księgowość", 0, 2);
                return;
            }

            // sprawdzam czy w tabeli ks_plan_pk są dane na rok przepisywany
            SqlSetCommand(" SELECT rok FROM ks_plan_pk WHERE rok = :_rok ");
            SqlAddParameter("_rok", x);
            SqlOpenQuery(1);
            TOp = (object[])ReadSelect(1);
            y = ShowM("Czy przepisać konta z roku " + ToString(x) + " na rok " + ToString(x + 1) + " ?", "Księgowość", 4, 1);
            if (y == 6)
            {
                // IsSelect is read after the source-year query, so an empty year x ends the method
                // with a message.
                if (!IsSelect)
                {
                    ShowM("Brak pozycji do przepisania na następny rok.", "Księgowość", 0, 2);
                    return;
                }

                // sprawdzam czy na roku przepisywanym są dane
                SqlSetCommand(" SELECT rok FROM ks_plan_pk WHERE rok = :rok1 ");
                SqlAddParameter("rok1", x + 1);
                SqlOpenQuery(2);
                TOp1 = (object[])ReadSelect(2);
                // Copying happens only into an empty year x + 1, so this method never adds rows to
                // a year that already has them.
                if (!IsSelect)
                {
                    SqlSetCommand(" SELECT modulf1.przepisz_ks_plan_pk(:_rok::int2) ");
                    SqlAddParameter("_rok", x);
                    SqlOpenDml();
                    ShowM("Przepisanie kont nowy rok zostało wykonane.", "Księgowość", 0, 0);
                }
                else
                {
                    ShowM("Przepisanie nie zostało wykonane - na nowym roku są już zapisy.", "Księgowość", 0, 2);
                }
            }
        }
    }
}
