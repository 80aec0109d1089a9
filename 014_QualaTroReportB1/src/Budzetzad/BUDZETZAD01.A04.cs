/*
 * Prints a p01 line from t5, then folds t5 into the running t4 totals; when n0 is 4, A30 or A20
 * may run first.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad
{
  public partial class BUDZETZAD01 : ReportBase
  {
    public void A04()
    {
      if (this.b_analplan && this.n0 == 4)
      {
        this.a_keyT = this.t5[8];
        this.kw_nar = this.t5[4];
        this.A30();
      }
      if (this.b_analwyk && this.n0 == 4)
      {
        this.a_keyT = this.t5[8];
        this.kw_mc = this.t5[2];
        this.A20();
      }
      // The last value is t5[4] minus t5[6]; 100 and 60 give 40.
      this.DruY("p01", this.t5[17], this.t5[18], this.t5[4], this.t5[2], this.t5[6], this.t5[4] - this.t5[6]);
      this.lp_5 = 0;
      // The first pass copies t5 into t4, and later passes merge it with TablSum.
      if (this.lp_4 == 0)
        this.t4 = this.TablCopy(this.t5);
      else
        this.t4 = this.TablSum(this.t4, this.t5);
      this.lp_4 = this.lp_4 + 1;
    }
  }
}
