/*
 * Prints one t5 row and accumulates it into t4, first calling A30 or A20 when n0 is 4 and its flag
 * is set.
 */
using QualaTro.Algor;
using System.Windows.Forms;
namespace QualaTro.Report.B1.BudzetKontrola {
  public partial class BZAR01DRUBP : ReportBase {
    public void A04() {
      if (b_analplan && n0 == 4) {
        a_keyT = t5[8]; kw_nar = t5[4];
        A30();
      }
      if (b_analwyk && n0 == 4) {
        a_keyT = t5[8]; kw_mc = t5[2];
        A20();
      }

      DruY("p01", t5[17], t5[18], t5[4], t5[2], t5[6], t5[4]-t5[6]);

      lp_5 = 0; //zmienna pomocnicza

      // lp_4 counts accumulated rows; at zero, t4 starts as a copy of t5.
      if (lp_4 == 0) t4 = TablCopy(t5);
      else t4 = TablSum(t4, t5);
      lp_4 = lp_4 + 1;
    }
  }
}
