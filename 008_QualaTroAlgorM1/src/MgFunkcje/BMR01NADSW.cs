/*
 * Passes the current record id and the MR01 panel id to mg.velsavik_nadruki_opisy_wstaw, then
 * refreshes the MR01NAD grid to show the result.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje
{
    // Funkcje/BMR01NADSW
    public class BMR01NADSW : AlgorBase
    {
        public void A00() // Wstaw nadruki/opisy do operacji
        {
            T = ReadField("id");
			TMM = ReadFieldPanel("MR01","id");
			SqlSetCommand(" SELECT mg.velsavik_nadruki_opisy_wstaw( :_id::bigint,:_id_mg_velsavik::bigint) ");
			// Both ids are bound as long and cast to bigint in the SQL.
			SqlAddParameterT<long>("_id",T[0]);
			SqlAddParameterT<long>("_id_mg_velsavik",TMM[0]);
			SqlOpenDml();
			GridRefreshMyForm("MR01NAD");
        }
    }
}
