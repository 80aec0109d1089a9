/*
 * Prints a row when tb and tq disagree, then runs two AutoMin passes that print rows and call A10,
 * and finally resets tq, lp_1 and rmkal_old.
 */
namespace QualaTro.Report.F1.KsWalutowe3 {
    using System.Windows.Forms;
    using QualaTro.Algor;

  public partial class ANALWAL : ReportBase {
    public void A02() {
      // A row is printed and lp_b counted when any of tb[4] to tb[7] differs from tq[0] to tq[3].
      if(tb[4] != tq[0] || tb[5] != tq[1] || tb[6] != tq[2] || tb[7] != tq[3]) {
        DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", to[3], tq[0], tq[1], tq[2], tq[3]);
        lp_b = lp_b + 1;
        }
      for(int i = 0; i < 2; ++ i) {
        AutoMin(i);
        // With lp_1 above 1 both the tb and tn rows print, at 1 only tn prints, and at 0 neither
        // does.
        if(lp_1 > 1) {
          DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", tb[3], tb[4], tb[5], tb[6], tb[7]);
          }
        if(lp_1 > 0) {
            DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", tn[3], tn[4], tn[5], tn[6], tn[7]);
          }
        wnw = tn[4];
        maw = tn[5];
        wn = tn[6];
        ma = tn[7];
        px = "p03";
        A10();
        }
      rmkal_old = "";
      tq = Tabl(0m, 0m, 0m, 0m);
      lp_1 = 0;
      }
    }
}
