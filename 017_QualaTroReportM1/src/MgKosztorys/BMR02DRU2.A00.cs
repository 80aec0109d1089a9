/*
 * Resets the report's counters and texts, runs its algorithm steps with selection enabled only
 * around step 91, then sets header, footer and the tables used for sorting.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgKosztorys
{
    public partial class BMR02DRU2 : ReportBase
    {

        public void A00()
        {
            p1 = 1;
            l1 = 0;
            l2 = 0;
            l3 = 0;
            l4 = 0;
            l5 = 0;
            lp = 0;
            kosztorys = "<><>";
            opis_kosztorysu = "";
            // Keeps any sort value already set and falls back to false only when it is empty.
            sort = (IsEmpty(sort)) ? false : sort;
            raport = "BMR02DRU2";
            RunAlgor(raport, 90);
            // The flag stays true for the step-91 run only, so later calls see it false.
            selekcja = true;
            RunAlgor(raport, 91); // wykonaj selekcje
            selekcja = false;
            Header(raport, 91); // naglowek
            Footer(raport, 92); // stopka
            TOrder = Tabl(19);
            TKumul = Tabl(20);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
