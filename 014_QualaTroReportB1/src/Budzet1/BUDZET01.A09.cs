/*
 * Prints a totals row from t0[4], t0[2], t0[6] and their difference, then, if b_proczaaw is set, a
 * row with t0[6] as a percentage of t0[4].
 */
namespace QualaTro.Report.B1.Budzet1 {
    using QualaTro.Algor;

    public partial class BUDZET01 : ReportBase {
        public void A09() {
            this.DruP("p04", "", "Razem", this.t0[4], this.t0[2], this.t0[6], (this.t0[4] - this.t0[6]), this.t0[2]);
            if (this.b_proczaaw) {
                // A zero t0[4] skips the percentage row and avoids dividing by zero; for example
                // t0[6]=50, t0[4]=200 gives 25.00 %.
                if (this.t0[4] != 0M) {
                    this.proc = Round(this.t0[6] / this.t0[4] * 100, 2);
                    this.DruP("p05", "", "", "", "", "", ToString(this.proc) + " %");
                }
            }
        }
    }
}
