/*
 * Looks up the mg_slin row whose id is in field id_mg_slin and copies its nazwa and its joined
 * mg_jmiar jmiar into f_nazwa and f_jmiar.
 */
namespace QualaTro.Algor.M1.CvMagazyn
{
    using QualaTro.Algor;

    public class MI02SPEC_id_mg_slin : AlgorBase
    {
        public void A03()
        {
            this.TGr = (object[]) this.ReadField("id_mg_slin");
            // With no id set, the query is skipped and f_nazwa and f_jmiar keep their values.
            if (!IsEmpty(this.TGr[0]))
            {
                this.SqlSetCommand(" SELECT s.nazwa, j.jmiar FROM mg_slin s JOIN mg_jmiar j on j.id = s.id_mg_jmiar WHERE s.id = :id_s ", 0);
                SqlAddParameter("id_s", this.TGr[0]);
                this.SqlOpenQuery(0, null);
                this.TSl = (object[]) this.ReadSelect(0);
                SaveField("f_nazwa", this.TSl[0], "f_jmiar", this.TSl[1]);
            }
        }
    }
}
