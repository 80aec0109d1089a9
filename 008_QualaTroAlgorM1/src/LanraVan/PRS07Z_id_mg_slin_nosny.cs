/*
 * For a new record with a carrier id set, reads the carrier's fields and, for kind KW or SW, asks
 * the database function kraty.podpowiedz_laczacy for a matching connecting rope, saving its answer
 * into id_mg_slin_laczacy.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan {
  /// <summary>
  /// Wyza funkcja wyszukiwania sznurów łączących dla nosnego
  /// </summary>
  public class PRS07Z_id_mg_slin_nosny : AlgorBase {
    /// <summary>
    /// automatyczna lista sznurów dla 1 oczka
    /// </summary>
    public void A03() {
      // Nothing happens for an existing record, so its connecting rope is never replaced here.
      r = IsNewRecord();
      if (r)
        {
            T = ReadField("id_mg_slin_nosny", "oczkoy", "serratednosny", "dlugl", "rodzaj");
            T[4] = Coalesce(T[4], "");
            if (!IsEmpty(T[0]))
            {
                // Any other kind, including an empty one, leaves the connecting rope unchanged.
                if (T[4] == "KW" || T[4] == "SW")
                {
                    // pokaż pasujące
                    SqlSetCommand(" SELECT kraty.podpowiedz_laczacy(:id_nosny, :oczkoy, null, :serrn, :dlugl, false)");
                    SqlAddParameter("id_nosny", T[0]);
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
