/*
 * When the id_mg_slin field holds a value, A03 looks up that row in mg_slin and copies its nazwa
 * and id_mg_jmiar into fields of the same names.
 */
using System.Windows.Forms;


namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR072SPEC_id_mg_slin : AlgorBase
    {
        
        public PRR072SPEC_id_mg_slin()
        {
        }
        
        public void A03()
        {
            this.@TGr = this.ReadField("id_mg_slin");
            if (!this.IsEmpty(@TGr[0]))
            {
                this.SqlSetCommand(" SELECT nazwa, id_mg_jmiar FROM mg_slin WHERE id = :id_s ", 0);
                this.SqlAddParameter("id_s", @TGr[0]);
                this.SqlOpenQuery(0, null);
                this.@TS = this.ReadSelect(0);
                // Indexes into TS follow the SELECT column order.
                this.SaveField("nazwa", @TS[0], "id_mg_jmiar", @TS[1]);
            }
        }
    }
}
