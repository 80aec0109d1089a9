/*
 * Passes values from t8 to DruY, clears lp_8, then sets t7 from t8 through TablCopy on the first
 * call and TablSum afterwards.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola {
    public partial class BZAR01DRUBZ : ReportBase {
        public void A01() {
            DruY("p01", t8[23], t8[24], t8[4], t8[2], t8[6], t8[4] - t8[6]);
            lp_8 = 0;
            // lp_7 counts the calls to A01, so while it is zero TablCopy is used instead of
            // TablSum.
            if (lp_7 == 0) { t7 = TablCopy(t8); } else t7 = TablSum(t7, t8);

            lp_7 = lp_7 + 1;
        }

    }
}
