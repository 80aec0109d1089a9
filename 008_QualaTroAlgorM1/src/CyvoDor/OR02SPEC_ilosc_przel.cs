/*
 * Recomputes ilosc from ilosc_przel when that value changes, multiplying it by the conversion
 * factor of the linked mg_przeliczniki row when that factor is nonzero.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor {
  public class OR02SPEC_ilosc_przel: AlgorBase {
    public void A01() {                              // TYLKO DOPISYWANIE
      TT1 = ReadField("ilosc_przel");// dopisywanie
    }

    public void A03() {                              // nowy rekord i wstawianie
      TT2 = ReadField("ilosc_przel","opera");
      // ilosc is rewritten only when the value differs from TT1, so A01 must run first to set TT1.
      if( !Equals(TT1[0],TT2[0]) ) {
        T = ReadField2("id_mg_przeliczniki","ilosc_przel","ilosc");
        T9 = ReadField("id_mg_przeliczniki","ilosc_przel","ilosc"); // wszystkie tak samo oznaczone
        // The unscaled value is kept when no converter is linked, no row is found, or the factor
        // is zero (null becomes 0).
        il_prz = T[1];
        if( !IsEmpty(T9[0]) ) {
          SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
          SqlAddParameterT<long>("id_p",T9[0]);
          SqlOpenQuery();
          TJmP = ReadSelect();
          if( !IsSelect )
            TJmP = Tabl(0,0);
          else if (TJmP[1] != 0)
            il_prz = Round(T[1]*TJmP[1],4);
        }
        SaveField("ilosc",il_prz);
      }
    }
  }
}
