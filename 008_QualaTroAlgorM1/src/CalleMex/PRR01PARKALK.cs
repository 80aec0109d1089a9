/*
 * Passes the master row's id to kraty.kalkulacja_oferta, then refreshes two grids.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR01PARKALK : AlgorBase
    {
        public void A10()
        {
            T = ReadFieldMaster("id");
            SqlSetCommand(" SELECT kraty.kalkulacja_oferta(:_id_spec::bigint) ");
            SqlAddParameterT<long>("_id_spec", T[0]);
            SqlOpenDml();
            // Grids reload only after the call runs, so they show its effects.
            GridRefreshMyForm("PRR01SPEC2");
            GridRefresh("PRR01PARKALK");
        }
    }
}
