/*
 * Loads every column of temp_rezerwacja into the grid, filtered by the MR01SPECREZ_a_lokalizacja
 * tool-strip value, or unfiltered when that value is empty or unset.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn {
    public class MR01SPECREZ_a_lokalizacja : AlgorBase {
        public void A05() {
            base.wh = "";
            base._lokalizacja = true;
            base.lokalizacja = base.GetToolStripValue("MR01SPECREZ", "MR01SPECREZ_a_lokalizacja");
            base.lokalizacja = ReplaceAsci(base.lokalizacja, 92, 0);
            // A value starting with "+" becomes the default name, so it skips the filter.
            if (StartsWith(base.lokalizacja, "+")) {
                base.lokalizacja = "MR01SPECREZ_a_lokalizacja";
            }
            if (base.lokalizacja == "MR01SPECREZ_a_lokalizacja" || base.lokalizacja == "") {
                base._lokalizacja = false;
            }
            if (base._lokalizacja) {
                // ~* is PostgreSQL's case-insensitive regex match on indek_eto with its spaces
                // removed. Doubling single quotes keeps the value inside the SQL literal.
                base.wh = "  replace(indek_eto,' ','') ~*'" + Convert.ToString((object) base.lokalizacja).Replace("'", "''") + "'";
            }
            GridSelect("*", "temp_rezerwacja", base.wh, "", "", "", "");
        }
    }
}
