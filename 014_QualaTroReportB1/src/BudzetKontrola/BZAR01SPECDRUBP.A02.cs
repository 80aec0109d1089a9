/*
 * Passes t7 values to DruY under the "p01" label, then folds t7 into t6, with lp_6 counting how
 * many times t7 has been folded in.
 */
namespace QualaTro.Report.B1.BudzetKontrola
{
    using QualaTro.Algor;

    public partial class BZAR01SPECDRUBP : ReportBase
    {
        public void A02()
        {
            // The last argument is t7[4] minus t7[6]; for example, 100 and 30 give 70.
            this.DruY("p01", base.t7[0x15], base.t7[0x16], base.t7[4], base.t7[2], base.t7[6], base.t7[4] - base.t7[6]);
            base.lp_7 = 0;
            // While lp_6 is zero, t6 is set from t7 alone rather than combined with t6 through
            // TablSum.
            if ((base.lp_6 == 0))
            {
                base.t6 = this.TablCopy(base.t7);
            }
            else
            {
                base.t6 = this.TablSum(base.t6, base.t7);
            }
            base.lp_6 = (base.lp_6 + 1);
        }
    }
}
