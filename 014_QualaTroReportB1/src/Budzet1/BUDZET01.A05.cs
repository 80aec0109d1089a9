/*
 * Closes a group: t4 goes to A30 or A20 by flag, is printed by DruY, then folds into t3.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.B1.Budzet1 {
  public partial class BUDZET01 : ReportBase {
    public void A05() {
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
      // The row prints when n0 is 5 or lp_4 exceeds one.
      if (n0 == 5 || lp_4 > 1) {
        {b = true;};
      } else {
        {b = false;};
      }
      if (b) {
        DruY("p01",t4[15],t4[16],t4[4],t4[2],t4[6],t4[4]-t4[6],t4[16]);
      }
      lp_4 = 0;
      // The first fold copies t4 so t3 starts fresh; later folds add onto it.
      if (lp_3 == 0) {
        t3 = TablCopy(t4);
      } else {
        t3 = TablSum(t3,t4);
      }
      lp_3 = lp_3+1;
    }
  }
}
