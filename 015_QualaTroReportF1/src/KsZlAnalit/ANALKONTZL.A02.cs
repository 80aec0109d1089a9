/*
 * Prints a "p03" row when tb[3] or tb[4] differs from tq[0] or tq[1], then runs two passes that
 * call AutoMin, print rows by lp_1 and call A10, and finally clears the old-value fields, tq and
 * lp_1.
 */
using Microsoft.CSharp;
using QualaTro.Algor;
 
namespace QualaTro.Report.F1.KsZlAnalit
{
  public partial class ANALKONTZL : ReportBase
  {
    public void A02()
    {
      if (tb[3] != tq[0] || tb[4] != tq[1])
      {
        DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", to[3], tq[0], tq[1]);
        base.lp_b = base.lp_b + 1;
      }
      for (int si = 0; si < 2; si++) // FOR
      {
        base.AutoMin(si); // AMIN
        // When lp_1 is 2 or more, both the tb and tn rows print; at exactly 1, only the tn row
        // prints; at 0, neither prints.
        if (base.lp_1 > 1)
        {
          DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", tb[2], tb[3], tb[4]);
        }
        if (base.lp_1 > 0)
        {
          DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", tn[2], tn[3], tn[4]);
        }
        base.wn = tn[3];
        base.ma = tn[4];
        base.px = "p03";
        A10();
      }
      base.kon_old = ""; // OLD
      base.rmkal_old = ""; // OLD
      base.tq = Tabl(0M, 0M); // TABL
      base.lp_1 = 0;
    }
  }
}
