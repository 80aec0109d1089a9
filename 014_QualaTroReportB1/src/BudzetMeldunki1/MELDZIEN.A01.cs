/*
 * Handles one input row t1: prints a group header when t1[0] changes, then the row's detail line
 * and optional remarks, then folds the row into the running totals t2, sp_prac and sp_nad,
 * counting rows in lp_1.
 */
namespace QualaTro.Report.B1.BudzetMeldunki1
{
    using QualaTro.Algor;

    public partial class MELDZIEN : ReportBase
    {
        public void A01()
        {
            //--------uzupelnij raportowe------------------
            dynamic ob = t1[0];
            sp_prac = Span2AddX(ToString(sp_prac), "00:00:00");
            sp_nad = Span2AddX(ToString(sp_nad), "00:00:00");
            // The comparison is made on strings, so header p03, showing t1[16] and t1[0], prints
            // once for each run of consecutive rows that share the same t1[0].
            if ((ToString(ob) != ToString(ob_old)))
            {
                ob_old = ob;
                DruP("p03", (t1[16] + " - " + t1[0]), "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            }
            DruY("p01", t1[2], t1[1], t1[3], t1[4], t1[5], t1[6], t1[7], t1[8], t1[9], t1[10], t1[11], t1[12], t1[13], t1[0], t1[18], t1[19]);
            if ((druk_uwagi))
            {
                if ((!(IsEmpty(t1[14]))))
                {
                    DruY("u01", "Uwagi:", "", t1[14]);
                }
            }
            prac = t1[20];
            // lp_1 is zero only for the first row, so t2 starts as a copy of that row and each
            // later row is summed into it.
            if ((lp_1 == 0))
            {
                t2 = TablCopy(t1);
            }
            else
            {
                t2 = TablSum(t2, t1);
            }
            // The row's t1[20] and t1[21] values are added to their totals through Span2AddX.
            sp_prac = Span2AddX(ToString(sp_prac), ToString(prac));
            sp_nad = Span2AddX(ToString(sp_nad), ToString(t1[21]));
            lp_1 = (lp_1 + 1);
        }
    }
}
