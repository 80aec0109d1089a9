/*
 * Asks for confirmation, then runs a database routine that tallies materials for the current
 * master record and refreshes its grids, choosing routine and grids by the active panel's name.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class PRR02ILF2 : AlgorBase
    {
        public void A00()
        {
            mpn = PanelName();
            TGr = ReadFieldMaster("id");
            k = ShowM("Czy chcesz zliczyć materiały po pozycjach zlecenia ?", "Kraty", MessageBoxButtons.YesNo);
            if (k == (int)DialogResult.Yes)
            {
                ProgressStart();
                // Any other panel name runs no query but still starts and stops progress.
                if (mpn == "PRR02IL")
                {
                    SqlSetCommand(" SELECT kraty.zlec_rozl_mat(:_id :: bigint) ");
                    // The first element of the master id is bound as the bigint parameter.
                    SqlAddParameterT<long>("_id", TGr[0]);
                    SqlOpenDml();
                    // Refreshed after the routine so the grids show its results.
                    GridRefresh("PRR02ILZ");
                    GridRefresh("PRR02SPECM");
                }
                else if (mpn == "PRR01IL")
                {
                    SqlSetCommand(" SELECT kraty.zlec_rozl_mat_oferta(:_id :: bigint) ");
                    SqlAddParameterT<long>("_id", TGr[0]);
                    SqlOpenDml();
                    GridRefresh("PRR01ILZ");
                    GridRefresh("PRR01SPECM");
                }

                ProgressStop();
            }
        }


    }
}
