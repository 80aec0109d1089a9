/*
 * Loads the component codes from ka_harmsla into the "Slownik1" dictionary, filtered by the year
 * of the period chosen on the HR04V2 toolbar and by where_oddzial. A01 and A13 also refresh the
 * HR04V2BZ_cb_slownik combo after the load. A05 builds a key from the master row's id and year and
 * saves it to the "klucz" field.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry
{
    public class HR04V2BZ : AlgorBase
    {
/// <summary>
/// Załaduj słownik środków DST
/// </summary>
        public void A01()////Załaduj słownik % Zatrudnienia
        {
            // The old dictionary is dropped first so DTVSqlLoad rebuilds it from this query's
            // result.
            DTVRemove("Slownik1");
            // The year is the period's first four characters, so "2023-05" matches rok 2023; both
            // sides are compared as text.
            SqlSetCommand(" SELECT kodskl FROM ka_harmsla WHERE rok::text=substring(:okr for 4)::text and where_oddzial(oddzial::text,oddzial()::text) ");
            SqlAddParameterT("okr", GetToolStripValue("HR04V2", "HR04V2_okr_zatr"));
            SqlOpenQuery();
    
            DTVSqlLoad("Slownik1");
            ReloadComboData("HR04V2BZ_cb_slownik");
        }
        public void A13()////Załaduj słownik funkcji
        {
            DTVRemove("Slownik1");
            SqlSetCommand(" SELECT kodskl FROM ka_harmsla WHERE rok::text=substring(:okr for 4)::text  and where_oddzial(oddzial::text,oddzial()::text)");
            SqlAddParameterT("okr", GetToolStripValue("HR04V2", "HR04V2_okr_zatr"));
            SqlOpenQuery();

            DTVSqlLoad("Slownik1");
            ReloadComboData("HR04V2BZ_cb_slownik");

        }
/// <summary>
/// Wstaw klucz do pewnej zmiennej zewnętrznej.
/// </summary>
        public void A05()//// Utwórz klucz tabeli master + zmienna.klucz.
        {
            T = (object[])ReadFieldMaster(new string[] { "id", "okr_zatr" });
            // The key is id, comma and year, so id 17 with period "2023-05" gives "17,2023"; a
            // period shorter than four characters makes Substring throw.
            object factor = T[0] + "," + T[1].ToString().Substring(0, 4);
            klucz = factor.ToString();
            SaveField("klucz", klucz);
        }
/// <summary>
/// Załaduj słownik środków DST
/// </summary>
        public void A06()////Załaduj słownik %wymiaru etat
        {
            DTVRemove("Slownik1");

            // Unlike A01 and A13, this method does not reload the combo after loading.
            com = GetToolStripValue("HR04V2", "HR04V2_okr_zatr");
            SqlSetCommand(" SELECT kodskl FROM ka_harmsla WHERE rok::text=substring(:okr for 4)::text  and where_oddzial(oddzial::text,oddzial()::text)");
            SqlAddParameterT("okr", com);
            SqlOpenQuery();
            DTVSqlLoad("Slownik1");
        }
    }

}
