/*
 * Passes the t8 values to DruY under "p01", resets lp_8, then seeds or merges them into t7,
 * counting calls in lp_7.
 */
#pragma warning disable 1591
namespace QualaTro.Report.B1.BudzetKontrola
{
    using QualaTro.Algor; 
    
    public partial class BZAR01DRUBP : ReportBase
    {
       
        public void A01()
        {
            this.DruY("p01", this.t8[23], this.t8[24], this.t8[4], this.t8[2], this.t8[6], this.t8[4] - this.t8[6]);

            this.lp_8 = 0;

            // On the first call t7 starts as a copy of t8; later calls merge t8 into it through
            // TablSum.
            if (this.lp_7 == 0)
                this.t7 = this.TablCopy(this.t8);
            else
                this.t7 = this.TablSum(this.t7, this.t8);

            this.lp_7 = this.lp_7 + 1;
        }
    }
}
