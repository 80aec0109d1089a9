/*
 * Reads the hanging id from the master panel, fetches its customer requirements text from the
 * database and shows it as HTML when not empty.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.OcFunkcje
{
    /// <summary>
    /// Przycisk, ktory pokazuje wymagania klienta przypisane do podanego podwieszania.
    /// </summary>
    public class BOC_WYMAGANIA : AlgorBase
    {
        public void A00()
        {
            pn = MasterPanelName();
            T = ReadField(new string[] { "id_oc_podwieszanie" });
            // The :: bigint cast makes PostgreSQL read the bound value as a 64-bit integer,
            // matching the long type used below.
            SqlSetCommand(" SELECT ocynk.trawersa_monit( :_id_oc_podwieszanie :: bigint) ");
            SqlAddParameterT<long>("_id_oc_podwieszanie", T[0]);
            SqlOpenQuery();
            KOM = ReadSelect();
            if (KOM[0] != "")
                ShowHtml(800, 600, "Wymagania klienta", KOM[0]);
        }
    }
}
