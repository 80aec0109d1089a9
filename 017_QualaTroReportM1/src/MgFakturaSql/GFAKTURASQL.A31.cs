/*
 * Rounds t[11]*t[14] to two decimals, prints it via DruY, and, only when j is zero, adds it times
 * znak under PVAT.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgFakturaSql {
  public partial class GFAKTURASQL : ReportBase {
    public void A31() {
      wart = Round(t[11]*t[14], 2);
      DruY("a11", t[5], t[7]+t[8], t[10], t[11], t[14], wart);
      if (j == 0)
        DTVAdd("PVAT", "__", wart*znak);
    }
  }
}
