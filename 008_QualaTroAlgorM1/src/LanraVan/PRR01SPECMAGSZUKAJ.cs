/*
 * Reads the search fields of the PRR01SPECMAG tool strip and loads the matching rows of
 * v_kpr_przegladanie into the grid. A06 builds a fixed filter on opera, a nonzero stan and the
 * chosen warehouse id. It then adds a pattern match on indek, built from the kind, nosny, length
 * and width fields, each passed through Quote before it enters the SQL text.
 */
using System;
namespace QualaTro.Algor.M1.LanraVan {
	public class PRR01SPECMAGSZUKAJ : AlgorBase {
        public void A06()
        {

            /////////////////////////////////////////////////////////
            // Pobranie danych z tool stripa
            rodz = GetToolStripValue(
                "PRR01SPECMAG",  // okno
                "PRR01SPECMAG_arodzaj" // pole
            );

            dl = GetToolStripValue(
                "PRR01SPECMAG",  // okno
                "PRR01SPECMAG_adlugl" // pole
            );

            szer = GetToolStripValue(
                "PRR01SPECMAG",  // okno
                "PRR01SPECMAG_aszerb" // pole
            );

            nosny = GetToolStripValue(
              "PRR01SPECMAG",  // okno
              "PRR01SPECMAG_anosny" // pole
          );

            mag = GetToolStripValue(
                    "PRR01SPECMAG",  // okno
                    "PRR01SPECMAG_id_mg_magazyny" // pole
                );


            /////////////////////////////////////////////////////////
            // Wykonanie algorytmu

            wh = "(opera='1' or opera='7' or opera='4') and stan<>0 and id_mg_magazyny='" + Quote(mag) + "' AND 1=1";

            // Each filled field adds its literal text followed by .+, so at least one character
            // must lie between parts; an empty field adds only .+.
            if (Length(rodz) > 0) //parametr instancji
            {
                nazwa = "'" + Quote(rodz) + ".+"; //parametr instancji
            }
            else
            {
                nazwa = "'.+";
            }
            if (Length(nosny) > 0) //parametr instancji
            {
                nazwa = nazwa + Quote(nosny) + ".+";  //parametr instancji
            }
            else
            {
                nazwa = nazwa + ".+";
            }
            if (Length(dl) > 0) //parametr instancji
            {
                nazwa = nazwa + "L=" + Quote(dl) + ".+"; //parametr instancji
            }
            else
            {
                nazwa = nazwa + ".+";
            } 
            if (Length(szer) > 0) //parametr instancji
            {
                // Width ends the pattern and closes the quote; for example rodz=K and szer=5 give
                // 'K.+.+.+B=5'.
                nazwa = nazwa + "B=" + Quote(szer) + "'"; //parametr instancji
            }
            else
            {
                nazwa = nazwa + "'";
            } 
            // With all four fields empty the pattern is '.+.+.+', which is replaced by true, so no
            // indek filter applies.
            if (nazwa != "'.+.+.+'") //parametr instancji
            {
                nazwa = "indek ~" + nazwa; //parametr instancji
            }
            else
            {
                nazwa = "true";
            }
            wh = Replace(wh, "1=1", nazwa); // parametr instancji
            sel = "*";
            GridSelect(sel, "v_kpr_przegladanie", wh, "", "", "", "");

        } //A06()

        /// <summary>
        /// Doubles single quotes so a value can sit inside a SQL string literal; a null value gives
        /// an empty string through Convert.ToString.
        /// </summary>
        private static string Quote(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

    } //subs PRR01SPECMAGSZUKAJ
} //namespace
