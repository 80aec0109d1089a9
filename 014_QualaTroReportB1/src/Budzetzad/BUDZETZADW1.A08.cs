/*
 * Passes cells of base.t1 to DruY under "p02", then resets lp_1 and builds t0 from t1, counting
 * calls in lp_0.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad {
    public partial class BUDZETZADW1 : QualaTro.Algor.ReportBase {
        public void A08() {
            if (base.n0 == 8) 
            {
                DruY("p02", base.t1[12], base.t1[13], base.t1[0], base.t1[1], base.t1[2], base.t1[3], base.t1[4], base.t1[5], base.t1[6], base.t1[7], base.t1[8], base.t1[9], base.t1[10]);
            }
            else
            {
                // Other n0 values pass only cells 12, 13 and 9, with blanks elsewhere, and only
                // while lp_1 is positive.
                if (base.lp_1 > 0) 
                {
                    DruY("p02", base.t1[12], base.t1[13], "", "", "", "", "", "", "", "", "", base.t1[9], "");
                }
            }
            base.lp_1 = 0;
            // The first call copies t1, and later calls combine t0 and t1 through TablSum.
            if (base.lp_0 == 0) 
            {
                base.t0 = TablCopy(base.t1);
            }
            else
            {
                base.t0 = TablSum(base.t0, base.t1);
            }
            base.lp_0 += 1;
        }
    }
}
