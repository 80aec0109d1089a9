/*
 * Sends the t5 row to A30 or A20 when the matching flag is set and n0 is 4, prints it as "p01",
 * and accumulates it into t4.
 */
#pragma warning disable 109


namespace QualaTro.Report.B1.Budzetzad
{
    #line default
    #line hidden
    public partial class BUDZETZAD02 : global::QualaTro.Algor.ReportBase
    {
        public void A04()
        {
            if (this.b_analplan && this.n0 == 4)
            {
                this.a_keyT = this.t5[8];
                this.kw_nar = this.t5[4];
                A30();
            }
            if (this.b_analwyk && this.n0 == 4)
            {
                this.a_keyT = this.t5[8];
                this.kw_mc = this.t5[2];
                A20();
            }
            // The last value is t5[4] minus t5[6]; for example, 100 and 30 print 70.
            DruY("p01", this.t5[17], this.t5[18], this.t5[4], this.t5[2], this.t5[6], this.t5[4] - this.t5[6]);
            this.lp_5 = 0;
            // With lp_4 at zero, t4 starts as a copy of t5, so no earlier totals are summed in.
            if (this.lp_4 == 0)
            {
                this.t4 = TablCopy(this.t5);
            }
            else
            {
                this.t4 = TablSum(this.t4, this.t5);
            }
            this.lp_4 = this.lp_4 + 1;
        }
    }
}
