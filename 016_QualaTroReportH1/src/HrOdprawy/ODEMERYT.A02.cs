/*
 * Part of ODEMERYT, where each A02 call raises lp by one.
 */
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrOdprawy {
    public partial class ODEMERYT : ReportBase{
        public void A02() {
            lp = lp + 1;
        }
    }
}
