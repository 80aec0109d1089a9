/*
 * On a new record, reads five fields; when the first is non-empty and the fifth is "KW" or "SW",
 * it passes four of them to a database function and saves the first returned value into
 * id_mg_slin_laczacy.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.M1.LanraVan
{
  public class PRS07W_serratednosny : AlgorBase
  {
    public void A03()
    {
      r = IsNewRecord();
      if (r)
      {
        T = ReadField("id_mg_slin_nosny", "oczkoy", "serratednosny", "dlugl", "rodzaj");
        // A null fifth field becomes an empty string, so the comparison below simply fails.
        T[4] = Coalesce(T[4], "");
        if (!IsEmpty(T[0]))
        {
          if (T[4] == "KW" || T[4] == "SW")
          {
            SqlSetCommand(@" SELECT kraty.podpowiedz_laczacy(:id_nosny, :oczkoy, null, :serrn, :dlugl, false)");
            SqlAddParameter("id_nosny", T[0]);
            // The second and fourth fields are bound as decimal, and the third as bool.
            SqlAddParameterT<decimal>("oczkoy", T[1]);
            SqlAddParameterT<bool>("serrn", T[2]);
            SqlAddParameterT<decimal>("dlugl", T[3]);
            SqlOpenQuery();
            TLaczacy = ReadSelect();
            SaveField("id_mg_slin_laczacy", TLaczacy[0]);
          }
        }
      }
    }
  }
}
