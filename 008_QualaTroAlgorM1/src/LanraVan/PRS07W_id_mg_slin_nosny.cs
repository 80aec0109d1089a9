/*
 * On a new record with a non-empty first field and rodzaj KW or SW, passes the record's fields to
 * kraty.podpowiedz_laczacy and stores the result in id_mg_slin_laczacy.
 */
namespace QualaTro.Algor.M1.LanraVan
{
   public class PRS07W_id_mg_slin_nosny : AlgorBase
   {
      public void A03()
      {
         r = IsNewRecord();
         if (r)
         {
            T = ReadField(new string[] { "id_mg_slin_nosny", "oczkoy", "serratednosny", "dlugl", "rodzaj" });
            // A null rodzaj becomes an empty string, so it matches neither KW nor SW and no query
            // runs.
            T[4] = Coalesce(T[4], "");
            if (!IsEmpty(T[0]))
            {
               if (T[4] == "KW" || T[4] == "SW")
               {
                  SqlSetCommand(" SELECT kraty.podpowiedz_laczacy(:id_nosny, :oczkoy, null, :serrn, :dlugl, false)", 0);
                  SqlAddParameter("id_nosny", T[0]);
                  SqlAddParameterT<decimal>("oczkoy", T[1]);
                  SqlAddParameterT<bool>("serrn", T[2]);
                  SqlAddParameterT<decimal>("dlugl", T[3]);
                  SqlOpenQuery();
                  TLaczacy = ReadSelect();

                  // Only the first column of the returned row is saved.
                  SaveField("id_mg_slin_laczacy", TLaczacy[0]);
               }
            }
         }
         
      }
   }
}
