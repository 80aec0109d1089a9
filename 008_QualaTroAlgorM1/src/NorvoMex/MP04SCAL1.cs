/*
 * Runs the database function mg.pz_scal for the id selected in panel MP04 and discards its result.
 * It then refreshes grids MP04SCAL1 and MP04SCAL2 so they show the recalculated data.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex
{
    // --------------------------------------------
    public class MP04SCAL1 : AlgorBase
    {
        // --------------------------------------------
        public void A01()
        {
            T = ReadFieldPanel("MP04", "id");

            SqlSetCommand(" SELECT mg.pz_scal(:_id::bigint, 0::integer)", 0);  // nie chcemy informacji - tylko wykonac calcs
            SqlAddParameterT<long>("_id", T[0]);
            SqlOpenDml();

            GridRefresh("MP04SCAL1");
            GridRefresh("MP04SCAL2");
        }
        // -------------------
    }

}
