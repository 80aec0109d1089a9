/*
 * Fills a grid with the non-cancelled v_zaliczka rows, ordered by nr_zal, that match the toolbar's
 * year and rodz and the master-master record's person and ksiegi.
 */
namespace QualaTro.Algor.F1.ZaFunkcje
{
    public class KSZAL_ZEROP : AlgorBase
    {
        public void A00()
        {
            _r = GetToolStripValue("KSZALICZKI", "KSZALICZKI_rok");
            T = ReadFieldMasterMaster("id_kontr_perso", "rok", "ksiegi");
            TR = ReadField("rodz");
            id_kontr_perso_zal = T[0];
            _rok = ToInt(_r);
            ksiegi = T[2];
            rodz = GetToolStripValue("KSZALICZKI", "KSZALICZKI_rodz");
            // With an empty person id no query is built and GridSelect is not called.
            if (!IsEmpty(T[0]))
            {
                // rodz is compared with PostgreSQL's case-insensitive regex operator ~*, so it
                // works as a pattern rather than an exact value.
                wh = ("rok='" + ToString(_rok) + "' and ksiegi='" + Quote(ksiegi) + "' and rodz::text~*'" + Quote(rodz) + "' and v_zaliczka.id_kontr_perso = '" + Quote(id_kontr_perso_zal) + "' and anul=false");
                GridSelect("*", "v_zaliczka", wh, "", "", "", "nr_zal");
            }
        }

        /// <summary>
        /// Doubles single quotes so a value fits inside a SQL literal, e.g. a'b becomes a''b.
        /// </summary>
        private static string Quote(object value)
        {
            return System.Convert.ToString(value).Replace("'", "''");
        }
    }
}
