/*
 * Sends chosen t3 entries with a "Razem " label to DruP as "p03", resets lp_3, then seeds or
 * accumulates t4 from t3.
 */
namespace QualaTro.Report.M1.IxvaVan
{
    using System.Resources;
    using QualaTro.Algor;
    using Microsoft.CSharp;

    public partial class FASR02 : QualaTro.Algor.ReportBase
    {
        public void A03()
        {
            this.DruP("p03", this.t3[0], this.t3[1], this.t3[2], this.t3[3], "", "", "Razem ", "", "", this.t3[9], this.t3[10], this.t3[11], "", this.t3[13], "", this.t3[15]);
            this.lp_3 = 0;
            // While lp_4 is zero, t4 starts as a TablCopy of t3; after lp_4 is incremented, later
            // calls pass t4 and t3 to TablSum.
            if (this.lp_4 == 0)
            {
                this.t4 = this.TablCopy(this.t3);
            }
            else
            {
                this.t4 = this.TablSum(this.t4, this.t3);
            }
            this.lp_4 = this.lp_4 + 1;
        }
    }
}
