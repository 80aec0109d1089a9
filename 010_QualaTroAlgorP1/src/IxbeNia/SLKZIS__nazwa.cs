/*
 * Reads the symbol and name filters from the toolbar, turns them into a PostgreSQL
 * case-insensitive regex condition on ka_kzis, and loads the matching rows into the grid sorted by
 * symbol.
 */
using System;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class SLKZIS__nazwa : AlgorBase
    {
        public void A05()
        {
            _symbol = GetToolStripValue("SLKZIS", "SLKZIS__symbol");
            _nazwa = GetToolStripValue("SLKZIS", "SLKZIS__nazwa");
            // Each non-empty field adds one condition, joined with and; when both are empty the
            // condition is true, so every row is listed.
            if (Length(_nazwa) > 0)
                if (Length(_symbol) > 0)
                    wh =  " symbol::text~*'" + Quote(_symbol) + "'::text and nazwa::text~*'" + Quote(_nazwa) + "'::text ";
                else
                    wh = " nazwa::text~*'" + Quote(_nazwa) + "'::text ";
            else
                if (Length(_symbol) > 0)
                    wh =  " symbol::text~*'" + Quote(_symbol) + "'::text ";
                else
                    wh = " true\t";
            GridSelect( " * ", " ka_kzis ", wh,  "", "", "", " symbol ");
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL literal, e.g. a'b becomes a''b;
        /// null becomes an empty string.
        /// </summary>
        private static string Quote(object value)
        {
            return (Convert.ToString(value) ?? "").Replace("'", "''");
        }
    }
}
