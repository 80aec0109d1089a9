/*
 * Emits a "p01" row from t7, then accumulates t7 into the running totals in t6.
 */
using QualaTro.Algor;
using System.Dynamic;

using System.Drawing.Drawing2D;

namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZET01 : ReportBase
    {

        // Nazwa procedury:	A02
        public void A02()
        {
            // Sixth value is derived: t7[4] 100 and t7[6] 30 pass 70.
            DruY("p01", t7[21], t7[22], t7[4], t7[2], t7[6], t7[4] - t7[6], t7[22]);
            lp_7 = 0;
            // While lp_6 is zero, t6 starts as a copy of t7.
            if (lp_6 == 0)
                t6 = TablCopy(t7);
            else
                t6 = TablSum(t6, t7);
            // Counts accumulated rows.
            lp_6 = lp_6 + 1;
        }
    }
}
