/*
 * Calls the database function ocynk.pz_zatwierdz with the current row's id as a bigint, and does
 * nothing when the id is empty.
 */
namespace QualaTro.Algor.M1.OcFunkcje
{
    public class BOCR02Z : AlgorBase
    {
        public void A00()
        {
            this.T = this.ReadField("id");
            if (!this.IsEmpty(this.T[0]))
            {
                this.SqlSetCommand(@" SELECT ocynk.pz_zatwierdz(:_id_oc_przyjecie :: bigint)");
                this.SqlAddParameterT<long>("_id_oc_przyjecie", this.T[0]);
                this.SqlOpenQuery();
                // The grid refresh runs after the query, so it can show the result.
                this.GridRefresh("OCR02");
            }

        }
    }
}
