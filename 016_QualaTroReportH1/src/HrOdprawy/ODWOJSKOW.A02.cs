/*
 * Adds A02 to the ODWOJSKOW report class; each call advances lp by one.
 */
using QualaTro.Algor ;

namespace QualaTro.Report.H1.HrOdprawy {
    public partial class ODWOJSKOW : QualaTro.Algor.ReportBase {
        public void A02 () {
            lp = lp + 1;
        }
    }
} // namespace
