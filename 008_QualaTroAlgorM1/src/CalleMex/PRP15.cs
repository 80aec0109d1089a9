/*
 * A00 runs kraty.create_temp_zlec(1) as a DML statement, and only then refreshes the PRP15 grid.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex {
  public class PRP15 : AlgorBase {

    public void A00() {
      SqlSetCommand(" SELECT kraty.create_temp_zlec(1::integer) ", 0);
      SqlOpenDml();
      GridRefresh("PRP15");
    }
  }
}
