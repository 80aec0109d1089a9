/*
 * Passes a p01 row built from table t8 to DruY, then folds t8 into the running table t7, with lp_7
 * counting the rows folded so far.
 */
namespace QualaTro.Report.B1.BudzetKontrola
{
    using QualaTro.Algor;
    using System.Dynamic;
    using System.Runtime.CompilerServices;
    
    public partial class BZAR01SPECDRUBZ : ReportBase
    {
        public void A01()
        {
            this.DruY("p01", this.t8[0x17], this.t8[0x18], this.t8[4], this.t8[2], this.t8[6], this.t8[4] - this.t8[6]);
            this.lp_8 = 0;
            // The first call copies t8 to seed t7, since TablSum needs an existing base; later
            // calls add onto it.
            if (this.lp_7 == 0)
            {
                this.t7 = this.TablCopy(this.t8);
            }
            else
            {
                this.t7 = this.TablSum(this.t7, this.t8);
            }
            this.lp_7 = this.lp_7 + 1;
        }
    }
}
