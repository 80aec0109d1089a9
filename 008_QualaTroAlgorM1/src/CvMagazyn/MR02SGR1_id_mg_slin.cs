/*
 * Looks up the mg_slin row whose id is in the id_mg_slin field and copies its nazwa, id_mg_jmiar
 * and id_sl_vat into fields of the same names.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR02SGR1_id_mg_slin : AlgorBase
    {
        public void A03()
        {
            TGr = ReadField(
                "id_mg_slin"
            );
            // An empty id skips the query and saves nothing.
            if (!(IsEmpty(TGr[0])))
            {
                SqlSetCommand(@" SELECT nazwa, id_mg_jmiar, id_sl_vat FROM mg_slin WHERE id = :id_s ");
                SqlAddParameter("id_s", TGr[0]);
                SqlOpenQuery();
                TSl = ReadSelect();
                // TSl indexes 0 to 2 follow the SELECT column order.
                SaveField(
                    "nazwa", TSl[0],
                    "id_mg_jmiar", TSl[1],
                    "id_sl_vat", TSl[2]
                );
            }
        }
    }
}
