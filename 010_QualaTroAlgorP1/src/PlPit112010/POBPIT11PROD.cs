/*
 * Asks for confirmation, then finds the signed PIT1117 declarations of the year chosen in the
 * PA09A tool strip whose status lies between 301 and 399. It calls DeklGetUpo once for each id
 * found, refreshes the PA09A grid and shows a completion message.
 */
namespace QualaTro.Algor.P1.PlPit112010
{
    using System.Linq;

    public class POBPIT11PROD:AlgorBase
    {
        public void A00() {
            il = RecCount();
            // When RecCount returns zero or less, the method does nothing at all.
            if (il > 0) {
                _rok = ToInt(GetToolStripValue("PA09A", "PA09A_rok"));
                k = ShowM("Czy chcesz pobrać urzędowy protokół odbioru ?", "Płace", 4, 1);
                if (k != 6) return;
                SqlSetCommand(" select id from pl_pit11_2010 where rok=:_rok and kod_deklaracji='PIT1117' and podpis=true and coalesce(status,0) between 301 and 399 ");
                SqlAddParameter("_rok", _rok);
                SqlOpenQuery();
                dynamic row;
                while (SqlRead(out row)) {
                    DeklGetUpo(row[0]);
                }
                GridRefresh("PA09A");
                ShowM("Pobranie urzędowego protokołu odbioru zostało zakończone.", "Płace", 0, 0);
            }
        }

    }
}
