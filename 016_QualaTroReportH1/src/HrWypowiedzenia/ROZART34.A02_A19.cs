/*
 * Two report steps: one adds one to lp, the other calls Draw for STR with empty text five times.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia {
    public partial class ROZART34 : ReportBase {

        public void A02() { lp += 1; }

        public void A19() {
            for (int i = 1; i <= 5; i++) {
                // p rises before each Draw, so the five calls get the old p plus 1 through 5.
                p = p + 1;
                Draw("STR", "", "Courier New", 10, 0, 0, 0, 0, 1, p, 0);
            }
        }
    }
}
