/*
 * Prints row t1 as a "p03" line, first running A20 when enabled, then accumulates t1 into t0.
 */
namespace QualaTro.Report.B1.Budzet1
{
    using QualaTro.Algor;

    public partial class BUDZET02 : ReportBase
    {
        public void A08()
        {
            if (this.b_analwyk && this.n0 == 8)
            {
                this.a_keyT = this.t1[8];
                this.kw_mc = this.t1[2];
                this.A20();
            }

            // The final argument is t1[4] minus t1[6]; for example, 100 and 40 give 60.
            this.DruY(
                "p03",
                this.t1[9],
                this.t1[10],
                this.t1[4],
                this.t1[2],
                this.t1[6],
                this.t1[4] - this.t1[6]);

            this.lp_1 = 0;

            // When lp_0 is zero, t0 starts as a copy of t1 rather than a sum, and each later call
            // adds t1 into it.
            if (this.lp_0 == 0)
            {
                this.t0 = this.TablCopy(this.t1);
            }
            else
            {
                this.t0 = this.TablSum(this.t0, this.t1);
            }

            this.lp_0 = this.lp_0 + 1;
        }
    }
}
