/*
 * Recomputes and saves cena0w only when p_cena0w differs between the A01 snapshot in TT1 and the
 * A03 read, so A01 must run first.
 */
using QualaTro.Algor;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CyvoDor {
  public class OR01SPEC_p_cena0w : AlgorBase {
    public void A01() {
      TT1 = ReadField("p_cena0w");
      }
    public void A03() {
      TT2 = ReadField("p_cena0w");
      if (!Equals(TT1[0], TT2[0])) {
        T = ReadField2("id_mg_przeliczniki", "ilosc_przel", "ilosc", "p_cena0w");
        if (!IsEmpty(T[0])) {
          // For example, T[3] = 10 and T[2] = 3 give w = 30; with T[1] = 4, cena0w becomes 7.5,
          // and T[1] = 0 saves nothing.
          w = Round(T[3] * T[2], 2);
          if (T[1] != 0) {
            cena0w = Round(w / T[1], 4);
            SaveField("cena0w", cena0w);
            }
          }
        }
      }
    }
  }
