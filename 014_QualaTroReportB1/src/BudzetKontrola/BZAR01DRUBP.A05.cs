/*
 * Finishes one t4 group: when n0 is 5 it passes t4 values to A30 or A20, prints the row, then adds
 * t4 into the t3 totals.
 */
using QualaTro.Algor;
namespace QualaTro.Report.B1.BudzetKontrola
{
  public partial class BZAR01DRUBP : ReportBase
  {
    public void A05()
    {
      if (b_analplan && n0 == 5) {
        a_keyT = t4[8];
        kw_nar = t4[4];
        A30();
      }
      if (b_analwyk && n0 == 5) {
        a_keyT = t4[8];
        kw_mc = t4[2];
        A20();
      }
      // A row is printed when n0 is 5 or lp_4 exceeds 1.
      b = n0 == 5 || lp_4 > 1;
      if (b) {
        // The last column is t4[4] minus t4[6], so 100 and 30 give 70.
        DruY("p01", t4[15], t4[16], t4[4], t4[2], t4[6], t4[4] - t4[6]);
      }
      lp_4 = 0;
      // The first group copies t4 into t3 and later groups add into it, with lp_3 counting the
      // groups.
      if (lp_3 == 0) {
        t3 = TablCopy(t4);
      } else {
        t3 = TablSum(t3, t4);
      }
      lp_3 = lp_3 + 1;
    }
  }
}
