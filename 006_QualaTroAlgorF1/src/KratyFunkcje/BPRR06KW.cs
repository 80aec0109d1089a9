/*
 * Reads the current row's id and datawys, requires both, calls kraty.wys_klient with the id as
 * bigint, then refreshes two grids.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPRR06KW : AlgorBase
    {
        public void A00()
        {
            T = (object[])ReadField("id", "datawys");
            // An empty id returns silently, with no message and no database call.
            if (IsEmpty(T[0]))
            {
                return;
            }

            if (IsEmpty(T[1]))
            {
                ShowM("Brak daty wysyłki !!!", "Kraty");
                return;
            }

            SqlSetCommand(" SELECT kraty.wys_klient(:_id :: bigint)");
            SqlAddParameterT<long>("_id", T[0]);
            SqlOpenDml();

            // Runs only after the SQL call, so both grids reload after kraty.wys_klient has run.
            GridRefresh("PRR06K", T[0]);
            GridRefresh("PRR02");
        }
    }
}
