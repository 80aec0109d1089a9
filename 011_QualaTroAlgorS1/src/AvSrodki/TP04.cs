/*
 * A00 sets a shared flag and A13 reads then clears it, so A13 refreshes the TP04 grid only when
 * A00 has not run since the last A13.
 */
using System.Data.SqlClient;

using QualaTro.Algor;

namespace QualaTro.Algor.S1.AvSrodki
{
    #region TP04
    public class TP04 : AlgorBase
    {
        public void A00() // Monitoring otwarcia tpodzrod_trmember
        {
             open_panel_tr01 = true;
        }

        public void A13() // Monitoring zamknięcia tpodzrod_trmember
        {
            // zamkniecie
            if (open_panel_tr01 == false && Combo == "CBRODZST")
            {
                GridRefresh("TP04");
            }
            // Cleared after every close, whether or not the grid was refreshed.
            open_panel_tr01 = false;
            return;
        }

    }
    #endregion
}
