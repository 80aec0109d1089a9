/*
 * Looks up the mg_slin row chosen in id_mg_slin and copies its nazwa and id_mg_jmiar into fields;
 * an empty choice leaves them unchanged.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01Z_id_mg_slin: AlgorBase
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

                // TS indices follow the SELECT column order.
                SaveField("nazwa", TS[0], "id_mg_jmiar", TS[1]);
            }
        }
    }
}
