/*
 * Builds a filter from the DP01 tool strip values, loads the matching product stock rows into the
 * grid, ordered by indek, and moves to the first record. The index and name texts go through the
 * database function valid_regular before use, and the returned values replace them. The WHERE
 * clause always requires statu = false.
 */
using System.Globalization;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
    public class DP01_ind : QualaTro.Algor.AlgorBase
    {
        public void A03()
        {

            aslin = GetToolStripValue("DP01", "DP01_id_mg_aslin");
            eto = GetToolStripValue("DP01", "DP01_eto");
            indeks = GetToolStripValue("DP01", "DP01_ind");
            nazwa = GetToolStripValue("DP01", "DP01_naz");

            SqlSetCommand(" SELECT valid_regular(:a ::text) ");
            SqlAddParameterT<string>("a", indeks);
            SqlOpenQuery();

            // The first column of the returned row replaces the raw text, so all later checks
            // apply to the function's output.
            VAL = (object[])ReadSelect();
            indeks = VAL[0];

            SqlSetCommand(" SELECT valid_regular(:a ::text) ");
            SqlAddParameterT<string>("a", nazwa);
            SqlOpenQuery();

            VAL = (object[])ReadSelect();
            nazwa = VAL[0];

            // A result that starts with a plus turns that filter off.
            if (StartsWith(indeks, "+"))
            {
                indeks = "";
            }

            if (StartsWith(nazwa, "+"))
            {
                nazwa = "";
            }

            // Single quotes are doubled so the text stays inside the quoted SQL literal.
            indeks = Replace(indeks, "'", "''");
            nazwa = Replace(nazwa, "'", "''");

            wh = " true ";
            if (Length(indeks) > 0)
            {
                if (Length(nazwa) > 0)
                {
                    // ~* is a case-insensitive regex. Index must match at the start. Spaces are
                    // removed from both name and pattern, so "AB C" matches "ABC".
                    wh = wh + " and indek ~* '^" + indeks + "' and replace(nazwa,' ','') ~* '" + Replace(nazwa, " ", "") + "' and statu = false ";
                }
                else
                {
                    wh = wh + " and indek ~* '^" + indeks + "' and statu = false ";
                }
            }
            else
            {
                if (Length(nazwa) > 0)
                {
                    wh = wh + " and replace(nazwa,' ','') ~* '" + Replace(nazwa, " ", "") + "' and statu = false  ";
                }
                else
                {
                    wh = wh + " and statu = false ";
                }
            }

            // -1 means no id_mg_aslin filter. Non-integer text adds "and false", which returns no
            // rows.
            if (ToString(aslin) != "-1")
            {
                long idAslin;
                if (long.TryParse(ToString(aslin), NumberStyles.Integer, CultureInfo.InvariantCulture, out idAslin))
                {
                    wh = wh + " and  id_mg_aslin =" + idAslin.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    wh = wh + " and false ";
                }
            }
            
            // The lateral view is used only when a text filter is set.
            if (Length(indeks) > 0 || Length(nazwa) > 0)
            {
                GridSelect("*", "produkcja.indeksy_stan_lateral", wh, "", "", "", "  indek ");
            }
            else
            {
                GridSelect("*", "produkcja.indeksy_stan", wh, "", "", "", "  indek ");
            };

            GridFirstRec();
        }

    }
}
