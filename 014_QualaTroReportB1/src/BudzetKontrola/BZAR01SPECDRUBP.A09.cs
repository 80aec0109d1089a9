/*
 * Emits a totals row from t0, optionally followed by t0[6] as a percentage of t0[4].
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola {
    public partial class BZAR01SPECDRUBP : ReportBase {
        public void A09() {
            DruP("p04", "", "Razem", t0[4], t0[2], t0[6], t0[4] - t0[6]);
             if (b_proczaaw) {
                 // A zero t0[4] skips the percentage row, which avoids dividing by zero.
                 if (t0[4] != (decimal)0) {
                     proc = Round(t0[6] / t0[4] * 100, 2);
                     DruP("p05", "", "", "", "", "", ToString(proc) + " %");
                 }
             }
        }
    }
}
