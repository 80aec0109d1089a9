/*
 * Builds a filter from two toolbar values and loads the matching rows of produkcja.v_lista_ciec
 * into the grid, ordered by numer and lporz.
 */
using System;
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO13_projektw:AlgorBase
    {
        public void A03()
        {
            find = GetToolStripValue("PRO13", "PRO13_projektw");
            find_lista = GetToolStripValue("PRO13", "PRO13_nrlisty");
            // find is spliced into a regex below, so a lone +, *, ( or ) ends the method without
            // refreshing the grid.
            if ((find == "+") || (find == "*") || (find == "(") || (find == ")"))
                return;
            wh = " true ";
            if (Length(find) > 0)
            {
                where = "id_projekt=(select p.id from produkcja.projekt p left join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr where rok_kal||'/'||r.rejestr||'/'||nr_projekt||'.'||nr_projekt2~*E'^" + EscapeLiteral(find) + "$' limit 1)";
                wh = wh + " and " + where;
            }
            if (Length(find_lista) > 0)
                wh = wh + " and numer||'/'||rok_kal=E'" + EscapeLiteral(find_lista) + "'";
            if ((Length(find_lista) == 0) && (Length(find) == 0))
                wh = "false";
            _select = " * ";
            GridSelect(this, _select, " produkcja.v_lista_ciec ", wh, "", "", "", "numer,lporz");
        }

        private static string EscapeLiteral(string value)
        {
            // Doubling backslashes and quotes keeps the value inside the E'…' literal.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

    }
}
