/*
 * Prints one row from the t6 values and adds them into t5, first running A30 and/or A20 on t6 when
 * n0 is 3.
 */
namespace QualaTro.Report.B1.BudzetKontrola
{
    using QualaTro.Algor;
    public partial class BZAR01SPECDRUBZ : ReportBase
    {
        
        public void A03()
        {
            if ((this.b_analplan && (this.n0 == 3)))
            {
                this.a_keyT = this.t6[8];
                this.kw_nar = this.t6[4];
                this.A30();
            }

            if ((this.b_analwyk && (this.n0 == 3)))
            {
                this.a_keyT = this.t6[8];
                this.kw_mc = this.t6[2];
                this.A20();
            }

            // The last column is t6[4] minus t6[6], so 100 and 30 print 70.
            this.DruY("p01", this.t6[19], this.t6[20], this.t6[4], this.t6[2], this.t6[6], (this.t6[4] - this.t6[6]));
            this.lp_6 = 0;
            // While lp_5 is still zero, t5 is built from t6 alone; after that, TablSum combines
            // them.
            if ((this.lp_5 == 0))
            {
                this.t5 = this.TablCopy(this.t6);
            }
            else
            {
                this.t5 = this.TablSum(this.t5, this.t6);
            }

            this.lp_5 = (this.lp_5 + 1);
        }
    }
}
