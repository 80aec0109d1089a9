/*
 * Builds t2 from t across repeated calls, with lp_2 counting them.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozFinan
{
    public partial class ROZFAKTURYTP : ReportBase
    {
        /// <summary>
        /// When lp_2 is zero, t2 starts from TablCopy(t); later calls use TablSum.
        /// </summary>
        public void A11() { if (lp_2 == 0) { t2 = TablCopy(t); } else { t2 = TablSum(t2, t); }; lp_2 = lp_2 + 1; }
    }
}
