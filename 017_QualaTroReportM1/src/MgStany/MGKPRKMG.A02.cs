/*
 * Folds the row t2 into the running table t3, counts calls in lp_3, then prints a "p02" line
 * labelled "Razem" from t2.
 */
namespace QualaTro.Report.M1.MgStany
{
    using QualaTro.Algor;

    public partial class MGKPRKMG : ReportBase
    {
        public void A02()
        {
            this.lp_2 = 0;
            // While lp_3 is zero, t3 comes from TablCopy of t2 rather than TablSum with its
            // earlier contents.
            if (this.lp_3 == 0)
            {
                this.t3 = TablCopy(t2);
            }
            else
            {
                this.t3 = TablSum(t3, t2);
            }

            this.lp_3 = this.lp_3 + 1;
            this.b1 = 0;
            if (this.b1 > 0)
            {
                this.DruP("p12", t2[0], "", "", "", "", t2[5], t2[6], t2[6] - t2[5]);
                this.DruP("p11", t2[0], "", "", "", "", t2[7], t2[8], t2[8] - t2[7]);
                this.DruP("p02", t2[0], "", "Razem", "", "", t2[5] + t2[7], t2[6] + t2[8], t2[6] + t2[8] - t2[5] - t2[7]);
                return;
            }

            // The last amount is t2[6] minus t2[5]; for 5 and 8 it prints 3.
            this.DruP("p02", t2[0], "", "Razem", "", "", t2[5], t2[6], t2[6] - t2[5]);
        }
    }
}
