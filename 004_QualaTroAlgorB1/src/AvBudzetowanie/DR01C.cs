
/*
 * Reads the version and year selected on the DR01C toolbar, looks up that version's display flags
 * in pr_deklaracja, and hides tabs and columns to match. Each query result column is the negation
 * of a show_ flag, with null treated as false, so an unset flag yields true just like an explicit
 * false. A00 and A13 run the same steps, except that only A00 runs COMBOSUB first. Both set the
 * shared _wersja field and then run MIHIDE last.
 */
namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public class DR01C : AlgorBase
    {
        /// <summary>
        /// Sets my_modul, Wersja_RK and subGrid before RunAlgor("COMBOSUB") so those shared fields
        /// already hold this screen's values when that routine runs.
        /// </summary>
        public void A00()
        {
            my_modul = "P";

            // Tabl combines the toolbar version and year, and element 0 of the result is later
            // bound as the short _wersja parameter in the query.
            Wersja_RK = Tabl(GetToolStripValue("DR01C", "DR01C_wersja"),
                             GetToolStripValue("DR01C", "DR01C_rok"), 0);
            subGrid = true;

            RunAlgor("COMBOSUB", 0);

            // Pobranie ustawień widoczności z pr_deklaracja
            wer = " SELECT\r\n" +
                  "                              not coalesce(show_limity,false),\r\n" +
                  "                              not coalesce(show_robocizna,false),\r\n" +
                  "                              not coalesce(show_materialy,false),\r\n" +
                  "            \t              not coalesce(show_sprzet,false),\r\n" +
                  "                              not coalesce(show_podwykonawstwo,false),\r\n" +
                  "            \t              not coalesce(show_koszty,false),\r\n" +
                  "                              not coalesce(show_sprzedaz,false),\r\n" +
                  "            \t              not coalesce(show_konto,false),\r\n" +
                  "            \t              not coalesce(show_obiekt,false),\r\n" +
                  "            \t              not coalesce(show_kw_plan_zycz,false),\r\n" +
                  "                              not coalesce(show_kw_sprzedaz,false),\r\n" +
                  "            \t\t\t      not coalesce(show_kosztyo,false)\r\n" +
                  "                       FROM pr_deklaracja\r\n" +
                  "                       WHERE wersja=:_wersja\r\n" +
                  "            \t    ";
            SqlSetCommand(wer);
            // Wersja_RK[0] is bound as a short, so it must convert to the type of the wersja
            // column.
            SqlAddParameterT<short>("_wersja", Wersja_RK[0]);

            SqlOpenQuery();
            // The select lists twelve flags, so Tabs holds indexes 0 to 11 in the same order as
            // the SQL columns. For example, a null show_limity gives coalesce false, negated to
            // true, in Tabs[0].
            Tabs = (object[])ReadSelect();

            // Ukrywanie zakładek według ustawień deklaracji
            HideTabs("DR01BSL", Tabs[0]);
            // Indexes 1 to 6 match show_robocizna through show_sprzedaz in select order, one tab
            // per flag.
            HideTabs("DR01BSR", Tabs[1]);
            HideTabs("DR01BSM", Tabs[2]);
            HideTabs("DR01BSS", Tabs[3]);
            HideTabs("DR01BSP", Tabs[4]);
            HideTabs("DR01PRIROLIO", Tabs[5]);
            HideTabs("DR01ZALVITRO", Tabs[6]);
            // Index 11 is the last selected column, show_kosztyo.
            HideTabs("DR01BSO", Tabs[11]);

            // Ukrywanie kolumn konta i obiektu
            HideColumn("konto", Tabs[7]);
            // Indexes 7 and 8 are show_konto and show_obiekt, which control grid columns rather
            // than tabs.
            HideColumn("id_sl_obiekt", Tabs[8]);

            // The version is copied into _wersja just before MIHIDE, so that shared field holds
            // the queried version when MIHIDE runs.
            _wersja = Wersja_RK[0];
            RunAlgor("MIHIDE", 0);
        }

        /// <summary>
        /// Repeats A00's lookup and hiding without calling COMBOSUB.
        /// </summary>
        public void A13()
        {
            my_modul = "P";

            Wersja_RK = Tabl(GetToolStripValue("DR01C", "DR01C_wersja"),
                             GetToolStripValue("DR01C", "DR01C_rok"), 0);
            subGrid = true;

            // Pobranie ustawień widoczności z pr_deklaracja
            wer = " SELECT\r\n" +
                  "                              not coalesce(show_limity,false),\r\n" +
                  "                              not coalesce(show_robocizna,false),\r\n" +
                  "                              not coalesce(show_materialy,false),\r\n" +
                  "            \t              not coalesce(show_sprzet,false),\r\n" +
                  "                              not coalesce(show_podwykonawstwo,false),\r\n" +
                  "            \t              not coalesce(show_koszty,false),\r\n" +
                  "                              not coalesce(show_sprzedaz,false),\r\n" +
                  "            \t              not coalesce(show_konto,false),\r\n" +
                  "            \t              not coalesce(show_obiekt,false),\r\n" +
                  "            \t              not coalesce(show_kw_plan_zycz,false),\r\n" +
                  "                              not coalesce(show_kw_sprzedaz,false)\t,\r\n" +
                  "            \t\t\t      not coalesce(show_kosztyo,false)\r\n" +
                  "                       FROM pr_deklaracja\r\n" +
                  "                       WHERE wersja=:_wersja\r\n" +
                  "            \t    ";
            SqlSetCommand(wer);
            SqlAddParameterT<short>("_wersja", Wersja_RK[0]);

            SqlOpenQuery();
            // This query selects the same twelve flags in the same order as A00's, so the Tabs
            // indexes below mean the same columns.
            Tabs = (object[])ReadSelect();

            // Ukrywanie zakładek według ustawień deklaracji
            HideTabs("DR01BSL", Tabs[0]);
            HideTabs("DR01BSR", Tabs[1]);
            HideTabs("DR01BSM", Tabs[2]);
            HideTabs("DR01BSS", Tabs[3]);
            HideTabs("DR01BSP", Tabs[4]);
            HideTabs("DR01PRIROLIO", Tabs[5]);
            HideTabs("DR01ZALVITRO", Tabs[6]);
            HideTabs("DR01BSO", Tabs[11]);

            // Ukrywanie kolumn konta i obiektu
            HideColumn("konto", Tabs[7]);
            HideColumn("id_sl_obiekt", Tabs[8]);

            _wersja = Wersja_RK[0];
            // This runs last, after every tab and column update above.
            RunAlgor("MIHIDE", 0);
        }
    }
}
