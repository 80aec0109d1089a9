/*
 * Asks for confirmation, then calls DeklGetUpoTest for each signed PIT1117 declaration of the
 * tool-strip year with a status from 301 to 399. It refreshes the PA09A grid and reports
 * completion.
 */
namespace QualaTro.Algor.P1.PlPit112010
{
    using System.Linq;

    public class POBPIT11TEST:AlgorBase
    {
        public void A00() {
            il = RecCount();
            if (il > 0) {
                _rok = ToInt(GetToolStripValue("PA09A", "PA09A_rok"));
                k = ShowM("Czy chcesz pobrać urzędowy protokół odbioru z serwera testowego ?", "Płace", 4, 1);
                // Any reply from ShowM other than 6 stops the method before the query runs, so
                // nothing is fetched.
                if (k != 6) return;
                SqlSetCommand(" select id from pl_pit11_2010 where rok=:_rok and kod_deklaracji='PIT1117' and podpis=true and coalesce(status,0) between 301 and 399 ");
                SqlAddParameter("_rok", _rok);
                SqlOpenQuery();
                dynamic row;
                // Rows are handled one at a time as the reader yields them.
                while (SqlRead(out row)) {
                    DeklGetUpoTest(row[0]);
                }
                GridRefresh("PA09A");
                ShowM("Pobranie urzędowego protokołu odbioru z serwera testowego zostało zakończone.", "Płace", 0, 0);
            }
        }

    }
}
