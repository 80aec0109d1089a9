/*
 * Runs the account-renumbering validation function in the database, reports completion, then
 * refreshes grid KF32.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc {
  public class BKF32B: AlgorBase {
    public void A00() {
      SqlSetCommand(@" SELECT modulf1.renumeracja_kont_validacja() ",0);
      SqlOpenDml();
      ShowM("Walidacja zakończona","Ksiegowość",0,0);
    GridRefresh("KF32");}
  }
}
