/*
 * Prints one row from tw per call, folding each tw into t2 and counting calls in lp_2.
 */
using QualaTro.Algor;
using System.Data.SqlClient;

namespace QualaTro.Report.F1.RozRankingi
{
    public partial class ROZLISTYRANK0 : ReportBase
    {
        public void A21()
        {
            // While lp_2 is zero, t2 starts as a copy of tw instead of being combined with it.
            if (lp_2 == 0)
            {
                DruP("p10", tw[13], "", "", "", tw[14], "", "", "", "", "", "", "", "", "");
                t2 = TablCopy(tw);
            }
            else
            {
                t2 = t2 + tw;
            }
            // Flipping colp each call alternates the row code between p01 and p11.
            colp = !colp;
            p_1 = (colp ? "p01" : "p11");
            DruP(p_1, "", tw[1], tw[2], tw[3], tw[i_za], tw[5], tw[6], tw[7], tw[8], tw[10], tw[9], tw[11]);
            // Once nonzero, later calls take the combining branch.
            lp_2 = lp_2 + 1;
        }
    }
}
