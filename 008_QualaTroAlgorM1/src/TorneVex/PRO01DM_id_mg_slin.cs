/*
 * Reads the id_mg_slin field and, when it is positive, loads that mg_slin row and copies its
 * nazwa, id_mg_jmiar and id_sl_vat into the record.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO01DM_id_mg_slin : AlgorBase
    {
        public void A03()
        {
            TGr = (object[])ReadField2(new string[] { "id_mg_slin" });

            if (TGr[0] > 0)
            {
                SqlSetCommand(" SELECT nazwa, id_mg_jmiar, id_sl_vat FROM mg_slin WHERE id = :idd ", 0);
                SqlAddParameter("idd", TGr[0]);
                SqlOpenQuery(0);
                TNaz = (object[])ReadSelect(0);
                // TNaz indexes follow the SELECT column order, so reordering the query changes
                // which value lands in each field.
                SaveField("nazwa", TNaz[0], "id_mg_jmiar", TNaz[1], "id_sl_vat", TNaz[2]);
            }
        }
    }
}
