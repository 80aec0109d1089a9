/*
 * When the id_mg_slin field holds a value, reads that row's nazwa, id_mg_jmiar and id_sl_vat from
 * mg_slin and saves them into fields of the same names.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR06KSPECD_id_mg_slin : AlgorBase
    {
        public void A03()
        {
            TGr = (object[])ReadField2("id_mg_slin");
            if (!IsEmpty(TGr[0]))
            {
                SqlSetCommand(" SELECT nazwa, id_mg_jmiar, id_sl_vat FROM mg_slin WHERE id = :idd ");

                SqlAddParameter("idd", TGr[0]);

                SqlOpenQuery();
                TNaz = (object[])ReadSelect();
                // TNaz holds the columns in SELECT order, so indexes 0 to 2 map to nazwa,
                // id_mg_jmiar and id_sl_vat.
                SaveField("nazwa", TNaz[0], "id_mg_jmiar", TNaz[1], "id_sl_vat", TNaz[2]);
            }
        }
    }
}
