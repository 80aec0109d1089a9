/*
 * Builds a filter over index records from four DP01 tool-strip values and loads the matching rows
 * into the grid. Index and name pass through the database function valid_regular, and a result
 * starting with "+" is cleared. Non-empty values become case-insensitive regex conditions with
 * single quotes doubled. Every filter requires statu = false and adds id_mg_aslin unless that
 * value is "-1". Any search text selects produkcja.indeksy_stan_lateral; otherwise
 * produkcja.indeksy_stan is read, ordered by indek.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
    public class DP01_naz : AlgorBase
    {

        public void A03()
        {
            aslin = GetToolStripValue("DP01", "DP01_id_mg_aslin");
            eto = GetToolStripValue("DP01", "DP01_eto");
            indeks = GetToolStripValue("DP01", "DP01_ind");
            nazwa = GetToolStripValue("DP01", "DP01_naz");

            // Each value is sent as a bound parameter, and the first column of the returned row
            // replaces it.
            SqlSetCommand(" SELECT valid_regular(:a ::text) ");
            SqlAddParameterT<string>("a", indeks);
            SqlOpenQuery();
            VAL = (object[])ReadSelect();
            indeks = VAL[0];
            SqlSetCommand(" SELECT valid_regular(:a ::text) ");
            SqlAddParameterT<string>("a", nazwa);
            SqlOpenQuery();
            VAL = (object[])ReadSelect();
            nazwa = VAL[0];

            if (indeks.StartsWith("+")) indeks = "";
            if (nazwa.StartsWith("+")) nazwa = "";

            wh = " true ";

            if ( indeks.Length>0 )
            {
                if ( nazwa.Length > 0 )
                {
                    // Spaces are removed from both the column and the search text, so "ab c"
                    // matches "a bc"; the index must match from the start because of ^.
                    wh = wh + " and indek ~* '^" + indeks.Replace("'", "''") + "' and replace(nazwa,' ','') ~* '" + nazwa.Replace(" ", "").Replace("'", "''") + "' and statu = false ";
                } 
                    else
                {
                    wh = wh + " and indek ~* '^" + indeks.Replace("'", "''") + "' and statu = false ";
                }
            }
            else
            {
                if ( nazwa.Length > 0 )
                {
                    wh = wh + " and replace(nazwa,' ','') ~* '" + nazwa.Replace(" ", "").Replace("'", "''") + "' and statu = false ";
                }
                else
                {
                    wh = wh + " and statu = false ";
                }
            }

            if ( aslin.ToString() != "-1"  ) //  w trybie dodawania bierzemy wszystkie bo nie znamy jeszcze kontrahenta
            {
                wh = wh + " and  id_mg_aslin ='" + aslin.ToString().Replace("'", "''") + "'";
            }

            if ( indeks.Length > 0 || nazwa.Length > 0 )
            {
                GridSelect("*", "produkcja.indeksy_stan_lateral", wh, "", "", "", "  indek ");
            }
            else
            {
                GridSelect("*", "produkcja.indeksy_stan", wh, "", "", "", "  indek ");
            }
            GridFirstRec();
        }

    }

}
