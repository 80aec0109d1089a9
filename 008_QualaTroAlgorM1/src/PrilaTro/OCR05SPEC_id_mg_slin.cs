using System.Windows.Forms;

namespace QualaTro.Algor.M1.PrilaTro
{
    /// <summary> Dodawanie odsyłaczy związanych z wartością pola. </summary>
    public class OCR05SPEC_id_mg_slin : AlgorBase
    {
        /// <summary> Dodawanie odsyłaczy związanych z wartością pola. </summary>
        public void A03()
        {
            TGr =  ReadField("id_mg_slin");
            // While the id is empty, no query runs and the fields are left as they are.
            if (!IsEmpty(TGr[0]))
            {
                // Uses the id as the key into mg_slin; the query selects nazwa first and
                // id_mg_jmiar second, and the SaveField pairing below relies on that column order.
                SqlSetCommand(@" SELECT nazwa, id_mg_jmiar FROM mg_slin WHERE id = :id_s ");
                SqlAddParameterT<long>("id_s", TGr[0]);
                SqlOpenQuery();
                TSl = ReadSelect();
                SaveField("nazwa", TSl[0], "id_mg_jmiar", TSl[1]);
            }
        }
    }
}
