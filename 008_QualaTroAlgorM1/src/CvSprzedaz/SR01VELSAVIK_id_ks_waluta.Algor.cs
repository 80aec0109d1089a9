/*
 * A02 zeroes kurs and nr_tabeli when id_ks_waluta from ReadField differs from ReadFieldOld's
 * value; a change to data_kurs alone does not.
 */
using System.Data.SqlClient;
using System.Dynamic;

using System.Windows.Forms;

using QualaTro.Algor;
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.CvSprzedaz {
  public class SR01VELSAVIK_id_ks_waluta : AlgorBase {
// *******************************************************************
    // @cs
    public void A02() {
      T = (object[]) ReadField("id_ks_waluta", "data_kurs");
      K = ReadFieldOld("id_ks_waluta", "data_kurs");
      // Index 0 is id_ks_waluta, the first name given to both reads; null against null counts as
      // unchanged.
      if (!Equals(T[0], K[0])) {
        SaveField("kurs", 0d,
                  "nr_tabeli", 0d);
      }
}
  }
}
