/*
 * Loads rows of kraty.paczki_do_ocynkowni into the grid, keeping only those whose zlecenie starts
 * with the toolbar search text, with dots and underscores treated alike.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan {
	public class PRR06SPECAN_find : AlgorBase {

        public void A05( ) {

            find = GetToolStripValue("PRR06SPECAN", "PRR06SPECAN_find");

            // A lone regex metacharacter ends the method without refreshing the grid.
            if(find == ("+") || find == ("*") || find == ("(") || find == (")")) {
                return;
            }

            // Always-true base lets the filter be appended with AND; empty text selects every row.
            wh = " true ";

            // С точкой или с подчёркиванием - ищем zlecenie с точкой или с подчёркиванием 
            if( Length(find) > 0 ) {
                find = Replace(find, ".", "_");
                // Doubling backslashes keeps them literal inside the E'' string.
                find = Replace(find, "\\", "\\\\");
                find = Replace(find, "'", "''");
                // PostgreSQL ~ does an anchored regex match, so "12.3" becomes "12_3" and matches
                // "12_34".
                wh = wh + " AND replace(zlecenie::text,'.','_')::text~E'^" + find + "'";
            }

            GridSelect("*", "kraty.paczki_do_ocynkowni", wh ,"","","","sort");

        } // Конец метода A05
    }
}
