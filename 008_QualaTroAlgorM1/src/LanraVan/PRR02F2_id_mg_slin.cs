/*
 * When id_mg_slin holds a value, copies that mg_slin row's nazwa, id_mg_jmiar, id_sl_vat and pkwiu
 * into the current fields.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR02F2_id_mg_slin : AlgorBase
    {

        public void A03() 
        {
            TGr = ReadField2("id_mg_slin");
            // An empty id skips the lookup, leaving the target fields unchanged.
            if (!IsEmpty(TGr[0]))
            { 
             SqlSetCommand(" SELECT nazwa, id_mg_jmiar, id_sl_vat,pkwiu FROM mg_slin WHERE id = :idd ");
             SqlAddParameter("idd", TGr[0]);
             SqlOpenQuery();
             TNaz=ReadSelect();
             // TNaz indexes follow the SELECT column order, so reordering the columns would
             // misassign fields.
             SaveField("nazwa2",TNaz[0],"id_mg_jmiar",TNaz[1],"id_sl_vat",TNaz[2],"pkwiu",TNaz[3]);
            } 
        }
    }
}
