/*
 * Closes a report group by printing its N-Z line when lp_4 exceeds one, then, under sortg "2",
 * folding t4n and t4z into t5n and t5z and clearing them.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozFinan
{
    public partial class ROZFAKTURYTP : ReportBase
    {
        #region ROZFAKTURYTPmak
        public void A54()
        {
            if (sortg == "2")
            {
                if (lp_4 > 1)
                {
                    // The net is column 8's difference minus column 9's: differences of 70 and 30
                    // give 40.
                    DruY("p04", "", naz_kon, "", "", "", "", "", "N-Z", t4n[8] - t4z[8], t4n[9] - t4z[9], t4n[8] - t4z[8] - t4n[9] + t4z[9]);
                }
                else
                {
                    LineMove(-1, "p04"); DruP("p04", "", "", "", "", "", "", "", "", "", "", "");
                }
                LineMove(2, 1);
                // The first group copies into t5 and later groups add to it.
                if (lp_5 == 0)
                {
                    t5n = TablCopy(t4n);
                    t5z = TablCopy(t4z);
                }
                else
                {
                    t5n = TablSum(t5n, t4n);
                    t5z = TablSum(t5z, t4z);
                }
                // Clearing after the fold keeps this group's totals out of the next.
                t4n = SqlZerujT(t4n);
                t4z = SqlZerujT(t4z);
                lp_4 = 0;
                lp_5 += 1;
            }
            else
            {
                if (lp_4 > 1)
                {
                    DruY("p04", "", "", "", "", "", "", "OGÓŁEM N-Z", "", t4n[8] - t4z[8], t4n[9] - t4z[9], t4n[8] - t4z[8] - t4n[9] + t4z[9]);
                }
            }
        }
        #endregion
    }
}
