/*
 * Tests that drive the B1 budgeting panels through the GUI host. Each test seeds rows with SQL
 * through EdenHost, opens a panel with Open, selects rows and clicks strip items with scripted
 * dialog answers, then checks the recorded dialogs, grid state, spooler lines or database rows.
 * EdenHost.Dialogs is shared state, so it is cleared just before the action under test. Every form
 * is disposed at the end, and the xUnit "Eden" collection keeps these tests from running in
 * parallel with the rest of that collection.
 */
using System;
using System.Linq;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 004's panel-bound budgeting jobs, run on a panel of an opened form (EdenPanels).</summary>
    [Collection("Eden")]
    public class B1PanelTests
    {
        /// <summary>Logs in a new user whose B1 working month is 2026/mc and opens the module's shipped tab of the menu item.</summary>
        internal static Eden.Src.Gui.Controls.MyControlPanel Open(string login, string menuItem, string panelName, int mc = 3)
        {
            // The users_mc row is inserted after the login and before OpenModuleTab, so the new
            // user's B1 month, calendar month and books '1' are in place when the tab opens.
            EdenHost.LogInNewUser(login, "Beata Budżet", "Bud#2026zetB1", "Firma Budżetowa", "Nowy Sącz", "DEM", 1);
            EdenHost.Execute("INSERT INTO iksys.users_mc (user_name, modul, rok, mc, rok_kal, mc_kal, ksiegi) VALUES (:u, 'B1', 2026, :mc, 2026, :mc, '1')", "u", login, "mc", mc);
            var panel = EdenPanels.OpenModuleTab("MMMODB1", menuItem, panelName);
            // The failure message joins the recorded dialogs, so a tab that fails to open shows
            // what the host reported.
            Assert.True(panel != null, string.Join(" | ", EdenHost.Dialogs));
            return panel;
        }

        [Fact]
        public void Bdr01bcopyCopiesTheChosenPlanDocumentsToTheNextMonth()
        {
            EdenHost.Connect();
            var chosen = EdenHost.Scalar("INSERT INTO budzet.plan_dok (rok, mc, tytul, kwota) VALUES (2026, 6, 'Plan czerwiec', 150.50) RETURNING id");
            EdenHost.Execute("INSERT INTO budzet.plan_dok (rok, mc, tytul, kwota) VALUES (2026, 6, 'Inny plan', 80)");
            // The user's month is set to 6, matching the seeded documents.
            var panel = Open("edenbdrb1", "MMB1DR01B", "DR01B", 6);
            EdenPanels.SelectRow(panel, "id", chosen);
            // The row chosen as a click on its row header chooses it.
            panel.Grid.Selections.SelectRange(GridRangeInfo.Row(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position)), true);
            // Clearing here leaves only the copy's question and result in the dialog list.
            EdenHost.Dialogs.Clear();

            // Yes to the question; the proposed year and month (2026, 7) kept; the message closed.
            EdenPanels.Click(panel, "B1BDR01BCOPY", "Yes", "", "", "OK");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Czy przekopiować wybrane dokumenty planu ?") && dialogs.Contains("Przekopiowano dokumentów: 1"), dialogs);
            // Rows of 2026/6 are excluded, so only copies are counted: one row, dated 2026/7 and
            // keeping the amount 150.50, means "Inny plan" was not copied.
            Assert.Equal("2026/7 Plan czerwiec 150.50", EdenHost.Scalar("SELECT string_agg(rok || '/' || mc || ' ' || tytul || ' ' || kwota, ' | ') FROM budzet.plan_dok WHERE (rok, mc) <> (2026, 6) AND tytul IN ('Plan czerwiec', 'Inny plan')"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ds06RefusesToDeleteABudgetObjectThatPlanDocumentLinesStillUse()
        {
            EdenHost.Connect();
            // The ks_plandow_poz line referencing the object is what the delete rule must detect.
            var used = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, wersja, pozycja, nazwa, blokada) VALUES (2026, 3, 1, 'Hala', false) RETURNING id");
            EdenHost.Execute("INSERT INTO ks_plandow_poz (id_sl_obiekt) VALUES (:id)", "id", used);
            var panel = Open("edends06b1", "MMB1DS06", "DS06");
            EdenPanels.SelectRow(panel, "id", used);
            EdenHost.Dialogs.Clear();

            // The delete item: its rule (A11) runs before the question.
            EdenPanels.Click(panel, "TBSTDDELETE");

            // The delete is refused (result false) with the plan documents' reason, not the plan's or the reports'.
            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            // The message must name the plan documents and must not mention RMPK, so the refusal
            // is shown to come from the plan-document check.
            Assert.True(dialogs.Contains("pozycje w") && dialogs.Contains("dokumentach planu z tym obiektem") && !dialogs.Contains("RMPK"), dialogs);
            // The runtime's Result is false when the rule refuses the delete.
            Assert.False(((Eden.Src.AlgorRuntime.AlgorRuntime)panel.ControlPanelController.Algor).Result);
            // The object still exists after the refused delete.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM sl_obiekt WHERE id = :id", "id", used)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ds06VersionShowsTheSubColumnsItsVariantTitlesAndCostSettingsAndCopiesLastYearsObjects()
        {
            var panel = Open("edencombob1", "MMB1DS06", "DS06");
            EdenHost.Execute("INSERT INTO ks_wariant_kont (rok, modul, wariant, mapping_name, nazwa, analityki, opis, lp) VALUES " +
                "(2026, 'P', '7', 'sub1', 'Wydział', 'WYD', NULL, 1), (2026, 'P', '7', 'sub2', 'Nieużywana', NULL, NULL, 2), (2026, 'P', '7', 'sub3', 'Zadanie', 'ZAD', NULL, 3)");
            EdenHost.Execute(
                "INSERT INTO pr_deklaracja (wersja, tytul, mag_materialy, mag_sprzet, mag_koszty, rodz_robocizna, rodz_sprzet, rodz_sprzedaz, mag_kosztyo) VALUES " +
                "(7, 'Plan 2026', 'M1', NULL, 'K1', 'R', NULL, 'E', 'KO'), (8, 'Inna wersja', NULL, 'S1', NULL, NULL, 'S', NULL, NULL)");
            W1RegisterStocktakingTests.Type(panel, "wersja", "7");
            W1RegisterStocktakingTests.Type(panel, "rok", "2026");
            EdenHost.Dialogs.Clear();

            // The version's item (DS06 A13) runs COMBOSUB for the sub-columns and MIHIDE for the flags in the form's view.
            EdenPanels.Click(panel, "B1DS06WERSJA");

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var hidden = panel.Grid.Model.HideCols;
            Assert.Equal(new[] { "sub1:False", "sub2:True", "sub3:False", "sub4:True" }, new[] { "sub1", "sub2", "sub3", "sub4" }.Select(c => c + ":" + hidden[c]));
            Assert.Equal("Wydział Zadanie", panel.Grid.GridBoundColumns["sub1"].HeaderText + " " + panel.Grid.GridBoundColumns["sub3"].HeaderText);
            // "unset" is the fallback, so a key that is absent from the view fails the comparison
            // instead of reading as false.
            var flags = new[] { ":mag_r", ":mag_m", ":mag_s", ":mag_p", ":mag_k", ":mag_e", ":mag_o", ":rodz_r", ":rodz_m", ":rodz_s", ":rodz_p", ":rodz_k", ":rodz_e", ":rodz_o" }
                .Select(key => key + "=" + panel.MyForm.ReadView(key, "unset"));
            Assert.Equal(new[]
            {
                ":mag_r=True", ":mag_m=False", ":mag_s=True", ":mag_p=True", ":mag_k=False", ":mag_e=True", ":mag_o=False",
                ":rodz_r=False", ":rodz_m=True", ":rodz_s=True", ":rodz_p=True", ":rodz_k=True", ":rodz_e=False", ":rodz_o=True",
            }, flags);

            // The copy from the previous year (BDS06A), positions 5-8 of the version: Hala under its account and pointing
            // to last year's, Magazyn kept as the year has it.
            var hala = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, wersja, pozycja, nazwa, konto, sub1) VALUES (2025, 7, 5, 'Hala', '401-05', 'W5') RETURNING id");
            // Biuro at position 9 lies outside the range 5-8, and 2026 already has position 6. So
            // only Hala is copied and "Magazyn nowy" stays as it is.
            EdenHost.Execute("INSERT INTO sl_obiekt (rok, wersja, pozycja, nazwa) VALUES (2025, 7, 6, 'Magazyn'), (2025, 7, 9, 'Biuro'), (2026, 7, 6, 'Magazyn nowy')");
            EdenHost.Dialogs.Clear();
            // "5-8" answers the position-range prompt.
            EdenPanels.Click(panel, "BDS06A", "5-8", "OK");

            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Przepisano obiektów: 1"));
            // Hala keeps konto 401-05 and W5, and its id_sl_obiekt0 points back to the 2025 row.
            // Position 6 has no konto, so coalesce gives an empty tail, giving "6 Magazyn nowy ".
            Assert.Equal("5 Hala 401-05 W5 " + hala + ";6 Magazyn nowy ", EdenHost.Scalar("SELECT string_agg(pozycja || ' ' || nazwa || ' ' || " +
                "coalesce(konto || ' ' || sub1 || ' ' || id_sl_obiekt0, ''), ';' ORDER BY pozycja) FROM sl_obiekt WHERE rok = 2026 AND wersja = 7"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Dr01bsmQuantityRuleSetsTheLinesValueToPriceTimesQuantityRounded()
        {
            EdenHost.Connect();
            var obj = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, wersja, pozycja, nazwa) VALUES (2026, 1, 11, 'Hala B') RETURNING id");
            var line = EdenHost.Scalar("INSERT INTO ks_plan_b (id_sl_obiekt, zrodlo, cena, ilosc, wartosc) VALUES (:o, 'M', 12.345, 3, 0) RETURNING id", "o", obj);
            var panel = B1PlanPanelTests.KindTab("edendr01b1", "DR01BSM", obj);
            EdenPanels.SelectRow(panel, "id", line);
            EdenHost.Dialogs.Clear();
            // BeginEdit runs inside WithAnswers so that any question it raises is answered, and
            // the row is in edit mode before the rule runs.
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; });

            // The material tab's quantity field changed: its column's rule (DR01BSM_ilosc) passes to DR01BSR_ilosc.
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(3, "ilosc"); return true; });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(37.04m, Convert.ToDecimal(panel.ControlPanelController.GetCellValue("wartosc")));
            // Cancelling discards the computed value, so the seeded row is never saved.
            panel.ControlPanelController.CancelEdit();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void KprzegmaszPrintsTheInspectionCardOfTheChosenInspectionWithItsChecksInOrder()
        {
            EdenHost.Connect();
            var device = EdenHost.Scalar("INSERT INTO zallelor_slurz (nr_rejestracyjny, opis) VALUES ('WX 1234', 'Koparka JCB') RETURNING id");
            var chosen = EdenHost.Scalar("INSERT INTO zallelor_ubezpieczenia (id_zallelor_slurz, rodzaj, data_od) VALUES (:d, 'S', '2024-05-04') RETURNING id", "d", device);
            // The 2023 inspection belongs to the same device. Its check "Stary przegląd" must not
            // reach the chosen inspection's card.
            var other = EdenHost.Scalar("INSERT INTO zallelor_ubezpieczenia (id_zallelor_slurz, rodzaj, data_od) VALUES (:d, 'S', '2023-05-04') RETURNING id", "d", device);
            EdenHost.Execute("INSERT INTO zallelor_ubezpieczenia_spec (id_zallelor_ubezpieczenia, lporz, parametry, opis, data_b, osoba_b) VALUES " +
                "(:c, 2, 'Hamulce sprawne', 'Sprawne', '2024-05-04', 'Jan Mechanik'), (:c, 1, 'Ciśnienie 200 bar', '195 bar', '2024-05-04', 'Jan Mechanik'), (:o, 1, 'Stary przegląd', 'x', '2023-05-04', 'Ktoś')",
                "c", chosen, "o", other);
            // Inspections of past years (LORVODEX01's test carries 2026's over).
            var panel = Open("edensitb1", "MMB1SIT", "SIT");
            EdenPanels.SelectRow(panel, "id", chosen);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "B1KPRZEGMASZ", false);

            // AllLines gathers the printer's spooled lines, which the asserts below match by
            // prefix.
            var lines = S1ReportTests.AllLines(printer);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("KPRZEGMASZ;STR;Koparka JCB;Verdana;12;1;0;0;0;60;45;0;", lines);
            Assert.Contains(lines, line => line.StartsWith("KPRZEGMASZ;STR;WX 1234;"));
            Assert.Contains("KPRZEGMASZ;p21;Lp.;Parametry zgodnie z;Parametry stwierdzone;Data;Osoba;", lines);
            // The chosen inspection's checks only, in lporz order (lporz, parameters, found, person).
            Assert.Equal(new[] { "1;Ciśnienie 200 bar;195 bar;Jan Mechanik", "2;Hamulce sprawne;Sprawne;Jan Mechanik" },
                lines.Where(line => line.StartsWith("KPRZEGMASZ;p01;")).Select(line => line.Split(';')).Select(f => string.Join(";", f[2], f[3], f[4], f[6])));
            Assert.All(lines.Where(line => line.StartsWith("KPRZEGMASZ;p01;")), line => Assert.Contains("2024-05-04", line));
            printer.MyForm.Dispose();
        }

        /// <summary>
        /// A budget object entered on DS06 as a user enters it: the strip's version and year typed, Dodaj, its position and
        /// name typed, Zapisz; it is stored under the strip's year and version and the module's books, and the next year's
        /// copy of last year's objects (BDS06A), which selects them by year and version, finds it.
        /// </summary>
        [Fact]
        public void Ds06StoresANewObjectUnderTheStripsYearAndVersionWhereTheCopyOfLastYearsFindsIt()
        {
            // Year 2031 and version 17 are used by no other test in this file, so the lookup by
            // name and year finds only this row.
            var panel = Open("edends06add", "MMB1DS06", "DS06");
            try
            {
                W1RegisterStocktakingTests.Type(panel, "wersja", "17");
                W1RegisterStocktakingTests.Type(panel, "rok", "2031");
                EdenHost.Dialogs.Clear();
                // With its form active and the grid focused, the add and save items act on this
                // panel. The finally block resets the active window.
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                panel.Grid.Focus();
                EdenPanels.Click(panel, "TBSTDADD");
                EdenPanels.ChangeCell(panel, "pozycja", 3);
                EdenPanels.ChangeCell(panel, "nazwa", "Obiekt A");
                // "OK" answers the message shown on save.
                EdenPanels.Click(panel, "TBSTDSAVE", "OK");

                Assert.True(!panel.ControlPanelController.IsEdit && EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // ksiegi 1 comes from the books Open stored for the user, and blokada is stored
                // false.
                Assert.Equal("2031 17 1 false", EdenHost.Scalar("SELECT rok || ' ' || wersja || ' ' || ksiegi || ' ' || blokada FROM sl_obiekt WHERE nazwa = 'Obiekt A'"));
                // Moving the strip to 2032 makes 2031 the previous year that the copy reads. The
                // range "3-3" selects only position 3.
                W1RegisterStocktakingTests.Type(panel, "rok", "2032");
                EdenPanels.Click(panel, "BDS06A", "3-3", "OK");
                Assert.Contains(EdenHost.Dialogs, d => d.Contains("Przepisano obiektów: 1"));
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM sl_obiekt WHERE (rok, wersja, pozycja, nazwa) = (2032, 17, 3, 'Obiekt A')"));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                panel.MyForm.Dispose();
                // The delete by name removes both the 2031 row and its 2032 copy, even when an
                // assert has failed.
                EdenHost.Execute("DELETE FROM sl_obiekt WHERE nazwa = 'Obiekt A'");
            }
        }
    }
}
