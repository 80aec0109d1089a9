/*
 * Calls ocynk.wz_zatwierdz with the current row's id, but only when the id is present and its
 * status is 0.
 */
namespace QualaTro.Algor.M1.OcFunkcje
{
    public class BOCR05Z : AlgorBase
    {
        public void A00()
        {
            this.T = this.ReadField("id", "status");
            // A nonzero status skips both the call and the grid refresh.
            if (!this.IsEmpty(this.T[0]) && this.T[1] == 0)
            {
                this.SqlSetCommand(@" SELECT ocynk.wz_zatwierdz(:_id_oc_wydanie :: bigint)");
                this.SqlAddParameterT<long>("_id_oc_wydanie", this.T[0]);
                this.SqlOpenQuery();
                // This refresh also passes the row id, unlike the OCR02 one.
                this.GridRefresh("OCR05", this.T[0]);
            }
        }
    }
}
