/*
 * Outputs a "p01" row from t8, then adds t8 into the running table t7, copying it while lp_7 is
 * still zero.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZET01 : ReportBase
    {

        public void A01()
        {

            // The sixth argument is derived as t8[4] minus t8[6], e.g. 10 and 4 give 6.
            this.DruY("p01", this.t8[23], this.t8[24], this.t8[4], this.t8[2], this.t8[6], this.t8[4] - this.t8[6], this.t8[24]);

            this.lp_8 = 0;

            if (this.lp_7 == 0)  
            {
                this.t7 = (this.TablCopy(this.t8));
            }
            else
            {

                this.t7 = (this.TablSum(this.t7, this.t8));
            }
            this.lp_7 = (this.lp_7 + 1);


        }

    }

}
