/*
 * Reads id_mg_slin and, when it is non-empty, looks up that row in mg_slin and saves its nazwa and
 * id_mg_jmiar as fields.
 */
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR02LM_id_mg_slin : AlgorBase
    {
        public void A03()
        {
            TGr = ReadField("id_mg_slin");
            if (!IsEmpty(TGr[0]))
            {
                SqlSetCommand(" SELECT nazwa, id_mg_jmiar FROM mg_slin WHERE id = :id_s ");
                SqlAddParameter("id_s", TGr[0]);
                SqlOpenQuery();
                TS = ReadSelect();
                // TS indexes follow the SELECT column order.
                SaveField("nazwa", TS[0], "id_mg_jmiar", TS[1]);
            }
        }
    }
}
