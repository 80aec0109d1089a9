/*
 * On a new record whose id_mg_slin_nosny is non-empty and whose rodzaj is KW or SW, the read
 * fields go to kraty.podpowiedz_laczacy, and the first returned value is saved as
 * id_mg_slin_laczacy.
 */
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRS07M_id_mg_slin_nosny : Algor.AlgorBase
    {
        public void A03()
        {
            r = IsNewRecord();

            if (r) 
            { 
              T = ReadField(new string[] { "id_mg_slin_nosny", "oczkoy", "serratednosny", 
                                             "dlugl", "rodzaj"}); 
              T[4] = Coalesce(T[4], "");
              if(!IsEmpty(T[0]) &&(T[4]  == "KW" || T[4]  == "SW"))

              { 

                // Command slot 0 is reused by SqlOpenQuery and ReadSelect below, so the three
                // calls must use the same index.
                SqlSetCommand(" SELECT kraty.podpowiedz_laczacy(:id_nosny, :oczkoy, null, :serrn, :dlugl, false)", 0);
                SqlAddParameter("id_nosny", T[0]);
                SqlAddParameterT<decimal>("oczkoy", T[1]);
                SqlAddParameterT<bool>("serrn", T[2]);
                SqlAddParameterT<decimal>("dlugl", T[3]);

               SqlOpenQuery(0);
               TLaczacy = ReadSelect(0) ;
               SaveField("id_mg_slin_laczacy", TLaczacy[0]);
               
              }
            return ;
            }
        }
    }
}
