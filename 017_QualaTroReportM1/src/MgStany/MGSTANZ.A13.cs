/*
 * A13 calls DruP once with key "p03", label "Razem" and fields r_i, r_w and rz_i.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany {
  public partial class MGSTANZ : ReportBase {

    public void A13() {
      DruP("p03", "Razem", "", "", r_i, "", r_w, "", "", rz_i, "");
    }
  }
}
