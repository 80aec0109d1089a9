/*
 * Prints a "p01" row from t[0]–t[6], adding t[6] to ilosc and the row's product to wartosc.
 */
using QualaTro.Algor;

namespace QualaTro.Report.N1.NaInw {
  public partial class NI03DRU01 : ReportBase {
    public void A01() {
      DruP("p01", t[0], t[1], t[2], t[3], t[4], t[5], t[6], Round(t[5] * t[6], 2));
      ilosc = ilosc + t[6];
      // Adds the same rounded value that was printed, so wartosc equals the sum of the printed row
      // values.
      wartosc = wartosc + Round(t[5] * t[6], 2);
    }
  }
}
