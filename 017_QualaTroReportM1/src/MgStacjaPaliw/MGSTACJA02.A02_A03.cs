/*
 * Emits a per-contractor subtotal row and a closing total row, each followed by a blank "p03" row.
 */
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStacjaPaliw {
  public partial class MGSTACJA02 : ReportBase {

    public void A02() {
      LineMove(-1, "p01");

      DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "");
      DruY("p02", "", "", "Razem kontrahent:", "", nazw_kontr, "", t1[0], "", "", "", "", t1[1]);
      // Resetting t1 right after its row is printed makes the next contractor's subtotal start
      // from zero.
      t1[0] = 0;
      t1[1] = 0;
      LineMove(-1, "p02");

      DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "");
    }
    public void A03() {
      // Unlike t1 in A02, t2 is printed without being reset.
      DruP("p02", "", "", "Razem", "", "", "", t2[0], "", "", "", "", t2[1]);
      LineMove(-1, "p02");

      DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "");
    }
  }
}
