/*
 * Prints a group's total and ending-balance rows, then folds its t2 tables into the t3 running
 * totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany
{
    public partial class MGRDOW :ReportBase
    {
  
        public void A02()
        {
            DruP("p02", t2[0], "", "Razem magazyn m-c", t2[3], t2[4], t2[5], t2[6]);
            // Ending balance per pair: column 3 minus 5 and column 4 minus 6, for t2 plus t2_bo.
            DruP("p02", "", "BZ_SK", "Stan końcowy", t2[3] - t2[5] + t2_bo[3] - t2_bo[5], t2[4] - t2[6] + t2_bo[4] - t2_bo[6], 0.0, 0.0);
            base.LineMove (-1, "p04");
            base.DruP("p04", "", "", "", "", "", "", "");
            lp_2 = 0;
            if (lp_3 == 0)
            {
                // The first group is copied rather than summed, since t3 holds nothing yet.
                t3 = TablCopy(t2);
                t3_bo = TablCopy(t2_bo);
            }
            else
            {
                t3 = TablSum(t3, t2);
                t3_bo = TablSum(t3_bo, t2_bo);
            }
            lp_3 = lp_3 + 1;
        }
   

    }
}
