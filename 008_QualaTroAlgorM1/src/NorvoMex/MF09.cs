/*
 * Refreshes the MF09 grids, and the S variant also sends the panel's id to the database function
 * intrastat_valid and shows any text it returns.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex
{
    public class MF09P : AlgorBase
    {
        public void A01()
        {
            GridRefresh("MF09P");
        }
    }

    public class MF09S : AlgorBase
    {
        public void A01()
        {
            GridRefresh("MF09S");
            T = ReadFieldPanel(new string[] { "MF09", "id" });
            SqlSetCommand(@" SELECT public.intrastat_valid(:id::bigint)", 0);
            SqlAddParameterT<long>("id", T[0]);
            SqlOpenQuery(0);
            VAL = ReadSelect(0);
            // An empty first value means there is nothing to report, so no message dialog is
            // shown.
            if (VAL[0] != "")
            {
                ShowM(VAL[0], "Komunikat", 0, 2);
            }

        }
    }
}
