/*
 * Prints the page-total and running-total rows, then clears only the page totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKsiegowe {
    public partial class BKR03DRU : ReportBase {

        public void A92() {
            p = 1;
            DruP ("p11", "", "", "", "", "", "", "", "", "", "Strona razem", ts[0], ts[1]);
            DruP ("p11", "", kon_rap, "", "", "", "", "", "", "", "Narastająco razem", tr[0], tr[1]);
            // tr is left alone, so the cumulative totals keep growing across pages.
            ts[0] = 0;
            ts[1] = 0;
        }
    }
}
