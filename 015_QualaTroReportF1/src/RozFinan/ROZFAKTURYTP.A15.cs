/*
 * Emits one totals row labelled "OGÓŁEM N-Z" through DruP, and only when lp_5 exceeds one.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozFinan
{
    public partial class ROZFAKTURYTP : ReportBase
    {
        // ----------------------------------------
        public void A15()
        {
            if (lp_5 > 1)
            {
                // The last value is the first minus the second: t5n[8]=10, t5z[8]=4, t5n[9]=3 and
                // t5z[9]=1 give 6, 2 and 4.
                DruP("p05", "", "", "", "", "", "", "OGÓŁEM N-Z", "", t5n[8] - t5z[8], t5n[9] - t5z[9], t5n[8] - t5z[8] - t5n[9] + t5z[9]);
            }
        } // A15
    } // ROZFAKTURYTP
} // namespace QualaTro.Report.F1.RozFinan
