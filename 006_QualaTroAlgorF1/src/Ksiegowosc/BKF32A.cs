/*
 * Renumbers accounts through one database function call with no arguments, then confirms
 * completion.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc {
  public class BKF32A: AlgorBase {
    public void A00() {
      SqlSetCommand(@" SELECT modulf1.renumeracja_kont() ",0);
      SqlOpenDml();
      ShowM("Renumeracja zakończona","Ksiegowość",0,0);
    }
  }
}
