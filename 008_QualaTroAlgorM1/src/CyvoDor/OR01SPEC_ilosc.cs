/*
 * Recomputes the converted quantity when the quantity changes. A01 keeps the "ilosc" value, and
 * A03, run afterwards, compares against it and, if a conversion row is linked, saves "ilosc"
 * divided by that row's factor as "ilosc_przel".
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{
  public class OR01SPEC_ilosc : AlgorBase
  {
    public void A01()
    {
      TT1 = ReadField(new string[1] { "ilosc" });
    }

    public void A03()
    {
      TT2 = ReadField(new string[1] { "ilosc" });
      if (!Equals(TT1[0], TT2[0]))
      {
        T = ReadField2(new string[3] { "id_mg_przeliczniki", "ilosc_przel", "ilosc" });
        T9 = ReadField(new string[1] { "id_mg_przeliczniki" });
        il_prz = T[2];
        if (!IsEmpty(T9[0]))
        {
          SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ", 0);
          SqlAddParameterT<long>("id_p", T9[0]);
          SqlOpenQuery(0, null);
          TJmP = ReadSelect(0);
          if (!IsSelect)
          {
            TJmP = Tabl(0, 0);
          }
          else if (TJmP[1] != 0)
          {
            // For example, ilosc 10 with factor 3 gives 3.3333, while a zero factor skips the
            // save.
            il_prz = Round(T[2] / TJmP[1], 4);
            SaveField("ilosc_przel", il_prz);
          }
        }
      }
    }
  }
}
