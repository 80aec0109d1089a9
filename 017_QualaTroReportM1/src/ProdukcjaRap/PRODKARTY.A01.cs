/*
 * Prints a detail row from t unless synt is set, keeps a copy of t in t2, and adds three fields of
 * t to paired running totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.ProdukcjaRap
{
  public partial class PRODKARTY : ReportBase
  {
    public void A01()
    {
      if (!this.synt)
      {
        this.DruP("p03", "", this.t[1], "", "", "", this.t[2], this.t[3], this.t[4], this.t[5], this.t[13], this.t[14], this.t[6], this.t[7], "", "");
      }
      this.t2 = this.TablCopy((object) this.t);
      // Each field feeds two sums: t[8]=5 raises both suma2 and suma3 by 5.
      this.suma2 += this.t[8];
      this.suma3 += this.t[8];
      this.b_suma2 += this.t[15];
      this.b_suma3 += this.t[15];
      this.a_suma2 += this.t[16];
      this.a_suma3 += this.t[16];
    }
  }
}
