/*
 * A00 optionally hides column 4 of "p", runs steps 90 and 91 for raportShort, clears t2, sorts via
 * tables 0 and 1, then prints a RAZEM line from t2.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAON : ReportBase
    {
        public void A00()
        {
            // An empty wart2hide counts as false, so the column is hidden unless the flag is set.
            wart2hide = IsEmpty(wart2hide) ? false : wart2hide;
            if (!wart2hide) ColumnHide("p", 4);

            selekcja = false;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);

            lp_2 = 0;

            param = true;

            t2 = SqlZerujT(t2);
            TOrder = Tabl(0);
            TKumul = Tabl(1);
            SqlSorti("t", TOrder, TKumul);

            if (param)
            {
                // Reads t2 entries 5, 7 and 8 after SqlSorti, which follows the zeroing of t2.
                DruP("p02", "RAZEM", t2[5], "", t2[7], t2[8]);
            }
        }
    }
}
