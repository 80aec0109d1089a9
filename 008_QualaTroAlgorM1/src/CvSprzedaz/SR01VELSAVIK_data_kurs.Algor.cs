/*
 * A02 zeroes kurs and nr_tabeli when the data_kurs value from ReadField differs from the one
 * ReadFieldOld returns.
 */
using System.Data.SqlClient;
using System.Dynamic;

using System.Windows.Forms;

using QualaTro.Algor;
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.CvSprzedaz {
  public class SR01VELSAVIK_data_kurs : AlgorBase {
// *******************************************************************
    // @cs
    public void A02() {
      T = (object[]) ReadField("id_ks_waluta", "data_kurs");
      K = ReadFieldOld("id_ks_waluta", "data_kurs");
      // Index 1 is data_kurs, the second name given to both reads; static Equals counts two nulls
      // as equal.
      if (!Equals(T[1], K[1])) {
        SaveField("kurs", 0d,
                  "nr_tabeli", 0d);
      }
}
  }
}
