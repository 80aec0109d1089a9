/*
 * Reads the OCP08 toolbar text, builds a search over ocynk.klienci from it and loads the rows into
 * the OCP08 grid, ordered by nr_kontr.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.PrilaTro {
    public class OCP08_klient : AlgorBase {
        
        public void A05() {
            nazwa = GetToolStripValue("OCP08", "OCP08_klient");
            nazwa = Replace(nazwa, "+", "");
            // Doubling single quotes keeps the typed text inside the SQL string literal.
            nazwa = Replace(nazwa, "'", "''");
            nazwa = Upper(nazwa);

            _select = " * ";
            _from = " ocynk.klienci ";
            if (Length(nazwa) > 0) {
                // In PostgreSQL, the ***= prefix makes ~ match the rest literally as a substring,
                // so O'NEIL becomes '***=O''NEIL'.
                _where = " skrot ~ '***=" + nazwa + "' or upper(nazwa1)  ~ '***=" + nazwa + "' or nr_kontr ~ '***=" + nazwa + "'";
            }
            else {
                // An empty search lists every client.
                _where = " true";
            }
            _order = " nr_kontr";

            GridSelect("OCP08", _select, _from, _where, "", "", "", _order);
        }
    }
}
