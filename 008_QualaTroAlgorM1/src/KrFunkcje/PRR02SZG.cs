/*
 * Fills the PRR02SZ grid with rows from the kraty.sumy_oz function, sorted by lporz, for one id
 * and five values read from the PRR02SZ tool strip.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public class PRR02SZG : AlgorBase
    {
        private Object _oczko;
        private Object _ocynk;
        private Object _nosny;
        private Object _serrated;

        public void A00()
        {
            _rodzaj = GetToolStripValue("PRR02SZ", "PRR02SZ__rodzaj");
            _oczko = GetToolStripValue("PRR02SZ", "PRR02SZ__oczko");
            _ocynk = GetToolStripValue("PRR02SZ", "PRR02SZ__ocynk");
            _nosny = GetToolStripValue("PRR02SZ", "PRR02SZ__nosny");
            _serrated = GetToolStripValue("PRR02SZ", "PRR02SZ__serrated");

            panel = PanelName();

            // When the PRR02 panel is current, the id comes from that panel; otherwise it comes
            // from the master record, and only T[0] is passed on.
            if (panel == "PRR02")
            {
                T = ReadFieldPanel(panel, "id");
            }
            else
            {
                T = (Object[])ReadFieldMaster(new string[] { "id" });
            }

            _where = (Object)" true ";
            // Each argument is cast to its SQL type, and the column list after x gives the shape
            // of the rows the function returns, all as text.
            _from = (Object)" kraty.sumy_oz('Z':: text, " + SqlLiteral(T[0])
                + "::bigint, " + SqlLiteral(_rodzaj)
                + "::boolean, " + SqlLiteral(_oczko)
                + "::boolean, " + SqlLiteral(_ocynk)
                + "::boolean, " + SqlLiteral(_nosny)
                + "::boolean, " + SqlLiteral(_serrated)
                + "::boolean ) x (rodzaj text, ilosc text, powierzchnia text, wartosc text, masa text, masa_kat text, cena_srednia_m2 text, lporz text) ";
            _sort = (Object)" lporz ";
            
            GridSelect("PRR02SZ", " * ", _from, _where, "  ", "", "", _sort);
        }

        private static string SqlLiteral(Object value)
        {
            // Null, DBNull and any text equal to "null" in any case, such as " NULL ", become SQL
            // NULL; other text is single-quoted with quotes doubled, so a'b becomes 'a''b'.
            if (value == null || value is DBNull)
            {
                return "NULL";
            }
            string s = value.ToString();
            if (s.Trim().Equals("null", StringComparison.OrdinalIgnoreCase))
            {
                return "NULL";
            }
            return "'" + s.Replace("'", "''") + "'";
        }
    }
}
