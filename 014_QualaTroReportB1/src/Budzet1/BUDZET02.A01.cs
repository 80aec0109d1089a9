/*
 * Passes t8 entries to DruY, including entry 4 minus entry 6, then folds t8 into t7.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZET02:ReportBase
    {
        public void A01()
        {
            this.DruY("p01", this.t8[23],this.t8[24],this.t8[4],this.t8[2],this.t8[6],this.t8[4]-this.t8[6]);
            this.lp_8 = 0;
            // lp_7 at zero marks the first pass, which copies; later passes sum.
            if (this.lp_7 == 0)
                this.t7 = this.TablCopy(this.t8);
            else
                this.t7=this.TablSum(this.t7,this.t8);
            this.lp_7 += 1;
        }
    }
}
