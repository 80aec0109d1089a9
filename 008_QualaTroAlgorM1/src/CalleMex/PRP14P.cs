/*
 * Both actions only refresh the PRP14 grid through the inherited GridRefresh helper.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex {
  public class PRP14P : AlgorBase {

    public void A10() {
      GridRefresh("PRP14");
    }
    public void A12() {
      GridRefresh("PRP14");
    }
  }
}
