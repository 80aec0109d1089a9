/*
 * Reads km, weight and a percentage surcharge from the PRR01CENNIK tool strip and looks up a
 * courier price in the newest unblocked price list. It writes that price back as PRR01CENNIK_cena,
 * or 0.0 when nothing matches.
 */
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPRR01CENNIKO:AlgorBase
    {
        public void A00()
        {
            km = GetToolStripValue("PRR01CENNIK", "PRR01CENNIK_km");
            waga = GetToolStripValue("PRR01CENNIK", "PRR01CENNIK_waga");
            var PRR01CENNIK_dodatek = GetToolStripValue("PRR01CENNIK", "PRR01CENNIK_dodatek");
            // Picks the smallest tier with il_km >= km and waga >= waga. The surcharge is rounded
            // to 2 decimals and ceil then rounds up, e.g. cena 10.00 with proc 15 gives 10 + 1.50
            // = 11.50, then 12.
            s1 = @"	SELECT ceil(cena+round(cena*:proc/100.00,2))
		FROM kraty.sl_kurier_cennik_poz
		WHERE id_sl_kurier_cennik=(select id
						           from kraty.sl_kurier_cennik
						           where bloka=false
						           order by data_od desc
						           limit 1)
  		AND il_km>=:km and waga>=:waga
		ORDER BY il_km,waga LIMIT 1";
            SqlSetCommand(s1);
            SqlAddParameterT<decimal>("km", km);
            SqlAddParameterT<decimal>("waga", waga);
            SqlAddParameterT<decimal>("proc", PRR01CENNIK_dodatek);
            SqlOpenQuery();
            CENA = (object[])ReadSelect();
            // When no tier matches, the price is set to 0.0.
            if (IsSelect)
            {
                SetToolStripValue("PRR01CENNIK_cena", CENA[0]);
            }
            else
            {
                SetToolStripValue("PRR01CENNIK_cena", 0.0);
            }
        }
    }
}
