/*
 * Copies nazwa and id_mg_jmiar from the mg_slin row whose id matches field id_mg_slin into the
 * fields of the same names.
 */
namespace QualaTro.Algor.M1.LanraVan {
    using System.Windows.Forms;
    
    
    public class PRR02OFERT_id_mg_slin : QualaTro.Algor.AlgorBase {
        
        public void A03() {
            TGr = ((object[])(ReadField("id_mg_slin")));
            // With no value in id_mg_slin, the query is skipped and both fields keep their current
            // values.
            if (!IsEmpty(TGr[0])) {
                SqlSetCommand(" SELECT nazwa, id_mg_jmiar FROM mg_slin WHERE id = :id_s ", ((byte)(0)));
                SqlAddParameter("id_s", TGr[0]);
                SqlOpenQuery(((byte)(0)), null);
                TS = ((object[])(ReadSelect(((byte)(0)))));
                SaveField("nazwa", TS[0], "id_mg_jmiar", TS[1]);
            }
        }
    }
}
