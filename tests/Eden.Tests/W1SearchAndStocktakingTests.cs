/*
 * Drives the W1 module form's search fields, lookups, count-sheet and stocktaking items, person
 * import and month opening through their shipped controls, then checks the panel's rows, the
 * dialogs raised or the database. Each test seeds its own rows and opens a panel with
 * W1ReportTests.Open, calling W1ReportTests.LogIn first when it needs emptied tables. Tests act on
 * the panel with Type for tool-strip fields, EdenPanels.Click for items answered with dialog
 * buttons, or a report item. Column reads a field of every row the panel shows at that moment, so
 * each assertion sees the filter left by the last value typed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// The W1 module form's register search fields, count sheet lines, stocktaking differences, persons
    /// and month opening (126_w1_panels_reports.sql), started by their shipped items and fields.
    /// </summary>
    [Collection("Eden")]
    public class W1SearchAndStocktakingTests
    {
        private static long Id(string sql, params object[] nameValuePairs)
        {
            // The SQL must be a single INSERT without its own RETURNING, and the new id is
            // returned as a long.
            return Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));
        }

        /// <summary>Types the text into the panel's tool strip field of that name, as a user does.</summary>
        private static void Type(MyControlPanel panel, string name, string text)
        {
            // Items of all tool strips are searched, and Single throws unless exactly one item has
            // that name; the Text assignment runs inside EdenPanels.WithAnswers.
            EdenPanels.WithAnswers(() => panel.ToolStrips.SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Name == name).Text = text);
        }

        private static string[] Column(MyControlPanel panel, string field)
        {
            var c = panel.ControlPanelController;
            // This reads rows 0 to Count − 1 in the controller's order, and a null cell becomes an
            // empty string through Convert.ToString.
            return Enumerable.Range(0, c.Count).Select(i => Convert.ToString(c.GetCellValue(i, field))).ToArray();
        }

        [Fact]
        public void Wr01SearchFieldsListTheChosenRegistersEntriesHeldByThePersonOrWithTheDocumentNumber()
        {
            EdenHost.Connect();
            // The truncate leaves only this test's registers, so A1 is the first register, the one
            // the register field starts at.
            EdenHost.Execute("TRUNCATE wp_dokumenty, wp_ewidencja, wp_rejestry, wp_osoby, wp_miejsca CASCADE");
            var a = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('A1', 'Biuro')");
            var b = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('B2', 'Hala')");
            var kowalski = Id("INSERT INTO wp_osoby (osoba, opis) VALUES ('JK', 'Jan Kowalski')");
            var nowak = Id("INSERT INTO wp_osoby (osoba, opis) VALUES ('AN', 'Anna Nowak')");
            var p1 = Id("INSERT INTO wp_miejsca (miejsce, opis) VALUES ('P1', 'Pokój 1')");
            // Four entries are seeded: A/1 and A/3 held by the first person, A/2 by the second,
            // and B/1 in register B2, with document numbers 7, 8, 9 and 7.
            foreach (var (rej, nr, osoba, numer, wydane) in new[] { (a, "A/1", kowalski, 7, 0m), (a, "A/2", nowak, 8, 0m), (a, "A/3", kowalski, 9, 1m), (b, "B/1", kowalski, 7, 0m) })
            {
                var e = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa) VALUES (:r, :nr, 'Krzesło')", "r", rej, "nr", nr);
                EdenHost.Execute("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, rok, mc, ilosc, numer_dok, id_wp_osoby, id_wp_miejsca) VALUES (:e, '1', 2026, 5, 1, :n, :o, :m)",
                    "e", e, "n", numer, "o", osoba, "m", p1);
                // Only A/3 gets a second document, with opera 2, for its full quantity of 1.
                if (wydane > 0)
                {
                    EdenHost.Execute("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, rok, mc, ilosc, id_wp_osoby, id_wp_miejsca) VALUES (:e, '2', 2026, 6, :il, :o, :m)",
                        "e", e, "il", wydane, "o", osoba, "m", p1);
                }
            }
            var panel = W1ReportTests.Open("edenwr01szuk", "MMW1WR01", "WR01");

            // The register field starts at the first register (A1); the person typed: A1's entries
            // that person still holds (A/3 was given back), not B2's.
            Type(panel, "WR01_uzyt", "JK");
            var byPerson = Column(panel, "nr_inw");
            // The person field is emptied before the number is typed, so the second list is
            // filtered by number and register only; number 7 matches A/1 and B/1, but B/1 is in
            // the other register.
            Type(panel, "WR01_uzyt", "");
            Type(panel, "WR01_num", "7");

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(new[] { "A/1" }, byPerson);
            Assert.Equal(new[] { "A/1" }, Column(panel, "nr_inw"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bwi02specrRenumbersTheLinesOfTheSheetOpenedFromItUnlessItsStocktakingIsClosed()
        {
            EdenHost.Connect();
            var open = Id("INSERT INTO wp_grupy_inw (grupa, rok, d_inw) VALUES ('G-O', 2026, '2026-06-30')");
            // There are two groups, and only the second has zakonczona set; each gets a sheet
            // numbered 1.
            var closed = Id("INSERT INTO wp_grupy_inw (grupa, rok, d_inw, zakonczona) VALUES ('G-C', 2026, '2026-06-30', true)");
            var sheet = Id("INSERT INTO wp_arkusze_inw (id_wp_grupy_inw, numer) VALUES (:g, 1)", "g", open);
            var locked = Id("INSERT INTO wp_arkusze_inw (id_wp_grupy_inw, numer) VALUES (:g, 1)", "g", closed);
            foreach (var (ark, lp) in new[] { (sheet, 2), (sheet, 5), (sheet, 9), (locked, 4) })
            {
                EdenHost.Execute("INSERT INTO wp_arkusze_inw_poz (id_wp_arkusze_inw, lporz, nazwa) VALUES (:a, :lp, :n)", "a", ark, "lp", lp, "n", "poz " + lp);
            }
            var master = W1ReportTests.Open("edenwi02spec", "MMW1WI02", "WI02");

            // The sheet's lines (its item Pozycje arkusza), then their renumbering item, answered Yes.
            var lines = M1Shipped.Spec(master, sheet, "TBWI02POZ", "WI02SPEC");
            Assert.Equal(new[] { "2", "5", "9" }, Column(lines, "lporz"));
            EdenHost.Dialogs.Clear();
            // Yes answers the renumbering question, so lines are numbered from 1 without gaps: 2,
            // 5, 9 become 1, 2, 3.
            EdenPanels.Click(lines, "TBWI02SPECR", "Yes");
            // string_agg orders by nazwa ('poz 2', 'poz 5', 'poz 9'), which follows the old
            // numbers, so "1,2,3" also shows that the lines kept their order.
            Assert.Equal("1,2,3", Convert.ToString(EdenHost.Scalar("SELECT string_agg(lporz::text, ',' ORDER BY nazwa) FROM wp_arkusze_inw_poz WHERE id_wp_arkusze_inw = :a", "a", sheet)));

            // A closed stocktaking's sheet: told so, its lines untouched.
            var closedLines = M1Shipped.Spec(master, locked, "TBWI02POZ", "WI02SPEC");
            EdenHost.Dialogs.Clear();
            // Only OK is supplied because the refusal is a single message, checked below to be the
            // only dialog.
            EdenPanels.Click(closedLines, "TBWI02SPECR", "OK");
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Wybrana grupa jest zablokowana - Inwentaryzacja zakończona"), string.Join(" | ", EdenHost.Dialogs));
            // The locked sheet has one line, and its lporz must still be 4.
            Assert.Equal(4, Convert.ToInt32(EdenHost.Scalar("SELECT lporz FROM wp_arkusze_inw_poz WHERE id_wp_arkusze_inw = :a", "a", locked)));
            master.MyForm.Dispose();
        }

        [Fact]
        public void Wi03FindsTheDifferencesOfTheYearWithTheItemAndWproznicePrintsThem()
        {
            W1ReportTests.LogIn();
            var rej = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('R5', 'Rejestr biurowy')");
            var szt = Id("INSERT INTO wp_jmiar (jmiar) VALUES ('szt')");
            var mie = Id("INSERT INTO wp_miejsca (miejsce, opis) VALUES ('P7', 'Pokój 7')");
            var lampa = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, id_wp_jmiar) VALUES (:r, 'L/1', 'Lampa', :j)", "r", rej, "j", szt);
            var szafa = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, id_wp_jmiar) VALUES (:r, 'S/1', 'Szafa', :j)", "r", rej, "j", szt);
            // G26 is of the year typed below, while G25 is of the year before and also lists the
            // lamp, so only the year filter leaves it out.
            var g26 = Id("INSERT INTO wp_grupy_inw (grupa, rok, d_inw, id_wp_rejestry, id_wp_miejsca) VALUES ('G26', 2026, '2026-12-31', :r, :m)", "r", rej, "m", mie);
            var g25 = Id("INSERT INTO wp_grupy_inw (grupa, rok, d_inw, id_wp_rejestry) VALUES ('G25', 2025, '2025-12-31', :r)", "r", rej);
            var r26 = Id("INSERT INTO wp_roznice_inw (id_wp_grupy_inw) VALUES (:g)", "g", g26);
            var r25 = Id("INSERT INTO wp_roznice_inw (id_wp_grupy_inw) VALUES (:g)", "g", g25);
            // Counted against book for the later year: lamp 1 against 3 (short 2) and wardrobe 2
            // against 1 (surplus 1); for the earlier year, lamp 0 against 1.
            EdenHost.Execute("INSERT INTO wp_roznice_inw_poz (id_wp_roznice_inw, id_wp_ewidencja, nazwa, cena, i_spisana, i_kartotek) VALUES " +
                "(:r26, :l, 'Lampa', 40, 1, 3), (:r26, :s, 'Szafa', 250, 2, 1), (:r25, :l, 'Lampa', 40, 0, 1)", "r26", r26, "r25", r25, "l", lampa, "s", szafa);
            var panel = W1ReportTests.Open("edenwi03", "MMW1WI03", "WI03");

            // The year and the item typed, then Enter in the search field (its rule, routine 3).
            Type(panel, "WI03_rok", "2026");
            Type(panel, "WI03_szukaj", "lamp");
            // RunAlgorCv(3, "szukaj") runs the field's routine 3, and the lambda returns true
            // because WithAnswers is given a function here.
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(3, "szukaj"); return true; });
            // Only r26 matches both the year and "lamp", and Column yields ids as strings, hence
            // ToString.
            Assert.Equal(new[] { r26.ToString() }, Column(panel, "id"));

            // The differences' print on that row: the shortage of lamps and the surplus of wardrobes.
            EdenPanels.SelectRow(panel, "id", r26);
            var printer = EdenPanels.RunReportItem(panel, "TBWI03DRU", false);
            panel.MyForm.Dispose();
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Lines naming either inventory number are kept, and their fields from the third on
            // (at most 15) are joined again, dropping the report name and key; the lamp's row must
            // come before the wardrobe's.
            var rows = printer.myImage.Spooler[1].Where(l => l.Contains("L/1") || l.Contains("S/1")).Select(l => string.Join(";", l.Split(';').Skip(2).Take(15))).ToList();
            Assert.Equal(2, rows.Count);
            Assert.Contains("L/1", rows[0]);
            Assert.Contains("S/1", rows[1]);
        }

        [Fact]
        public void OsobydodzlAddsTheBranchsContractorsNotYetAmongThePersons()
        {
            EdenHost.Connect();
            // Persons with these identity numbers are deleted first, so only this run's import
            // creates them.
            EdenHost.Execute("DELETE FROM wp_osoby WHERE pesel IN ('80010112345', '81020223456', '82030334567')");
            // The three contractors are one active and new, one active but already a person, and
            // one with zlec 'A'.
            EdenHost.Execute("INSERT INTO ka_perso (imie, nazwisko, pesel, nr_zlec, zlec) VALUES ('Ewa', 'Zlecka', '80010112345', 'Z12', 'P'), " +
                "('Adam', 'Obecny', '81020223456', 'Z13', 'P'), ('Piotr', 'Archiwalny', '82030334567', 'Z14', 'A')");
            // The second contractor is already a person with the same identity number.
            EdenHost.Execute("INSERT INTO wp_osoby (osoba, opis, pesel) VALUES ('Z13', 'Adam Obecny', '81020223456')");
            var panel = W1ReportTests.Open("edenws01", "MMW1WS01", "WS01");

            // Yes answers the confirmation and OK the closing message, which makes the two dialogs
            // asserted below.
            EdenPanels.Click(panel, "TBWS01ZL", "Yes", "OK");
            panel.MyForm.Dispose();

            // In the expected string below, concat_ws skips nulls, so the existing person prints
            // only symbol and description; the added one has zlepr Z, symbol Z followed by its
            // contract number, the full name, and the contract number as nr_prac.
            Assert.True(EdenHost.Dialogs.Count == 2 && EdenHost.Dialogs[1].Contains("Dopisanie zleceniobiorców zakończone"), string.Join(" | ", EdenHost.Dialogs));
            // The active contractor not yet there, once; the one already there and the archived one not.
            Assert.Equal("Z13;Adam Obecny|Z;ZZ12;Ewa Zlecka;Z12", Convert.ToString(EdenHost.Scalar(
                "SELECT string_agg(concat_ws(';', zlepr, osoba, opis, nr_prac), '|' ORDER BY osoba) FROM wp_osoby WHERE pesel IN ('80010112345', '81020223456', '82030334567')")));
        }

        [Fact]
        public void WpotwarcieOpensTheNextMonthOfTheModuleAndClosesItsForm()
        {
            // Open resets W1 to its starting month, so the expected result is exactly one month
            // on.
            var panel = W1ReportTests.Open("edenwpotw", "MMW1WR01", "WR01");
            var form = panel.MyForm;
            // The modules form stays open behind the module's form, as after a login.
            var moduly = EdenPanels.OpenForm("eden||1|MMMODULY");

            // The item belongs to the form rather than a panel; Yes confirms and OK closes the
            // completion message.
            EdenPanels.Click(form, "MMW1WPOTWARCIE", "Yes", "OK");
            moduly.Dispose();

            Assert.True(EdenHost.Dialogs.Count == 2 && EdenHost.Dialogs[1].Contains("Otwarcie miesiąca zakończone"), string.Join(" | ", EdenHost.Dialogs));
            // The working and calendar columns both move from month 6 to month 7 of the same year.
            Assert.Equal("2026;7;2026;7", Convert.ToString(EdenHost.Scalar("SELECT concat_ws(';', rok, mc, rok_kal, mc_kal) FROM iksys.moduly WHERE modul = 'W1'")));
            // The module form may end either disposed or hidden.
            Assert.True(form.IsDisposed || !form.Visible);
        }

        [Fact]
        public void TheRegistersNumberOpensTheCatalogueLookupWhoseNameAndNumberFieldsFindItsEntries()
        {
            EdenHost.Connect();
            // The lookup lists wp_sliw rows; SL/9 is a register entry, not a catalogue row, and
            // gives the panel a row to open the lookup from.
            EdenHost.Execute("INSERT INTO wp_sliw (nr_inw, nazwa) VALUES ('SL/1', 'Biurko narożne'), ('SL/2', 'Biurko proste'), ('XL/3', 'Biurko'), ('SL/4', 'Krzesło')");
            var entry = Id("INSERT INTO wp_ewidencja (nr_inw, nazwa) VALUES ('SL/9', 'Nowy')");
            var panel = W1ReportTests.Open("edenwpslinw", "MMW1WR01", "WR01");
            EdenPanels.SelectRow(panel, "id", entry);
            // The number's cell opens its lookup (the column's kropki_dalvofen) as its drop-down does.
            var column = panel.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(c => c.MappingName == "nr_inw") + 1;
            // The current cell moves to the grid row of the controller's current position, in that
            // column, before the drop-down opens.
            panel.Grid.CurrentCell.MoveTo(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position), column);
            EdenPanels.WithAnswers(() => { panel.Grid.CurrentCell.ShowDropDown(); return true; });
            // The lookup panel is found by name within the form's selected tab.
            var lookup = (MyControlPanel)Eden.Src.Gui.DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, "WPSLINWKROPKI");
            EdenHost.Dialogs.Clear();

            // The name typed, then the number too: both patterns, case aside, in number order.
            Type(lookup, "WPSLINWKROPKI_naz", "biurko");
            var byName = Column(lookup, "nr_inw");
            // "^SL" applies together with the name: SL/1 and SL/2 match both, XL/3 only the name,
            // and SL/4 neither.
            Type(lookup, "WPSLINWKROPKI_ind", "^SL");

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // "biurko" matches all three desks whatever their case, but not the chair.
            Assert.Equal(new[] { "SL/1", "SL/2", "XL/3" }, byName);
            Assert.Equal(new[] { "SL/1", "SL/2" }, Column(lookup, "nr_inw"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void KswyposazenieListsTheRegistersEntriesHeldAtThePlace()
        {
            EdenHost.Connect();
            EdenHost.Execute("TRUNCATE wp_dokumenty, wp_ewidencja, wp_rejestry, wp_osoby, wp_miejsca CASCADE");
            var a = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('A1', 'Biuro')");
            var b = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('B2', 'Hala')");
            var hala = Id("INSERT INTO wp_miejsca (miejsce, opis) VALUES ('H1', 'Hala montażowa')");
            var pokoj = Id("INSERT INTO wp_miejsca (miejsce, opis) VALUES ('P1', 'Pokój 1')");
            // A/1 and B/1 are in the hall and A/2 in the room; only A1's rows can be listed,
            // because the register field starts at the first register.
            foreach (var (rej, nr, miejsce) in new[] { (a, "A/1", hala), (a, "A/2", pokoj), (b, "B/1", hala) })
            {
                var e = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa) VALUES (:r, :nr, 'Wózek')", "r", rej, "nr", nr);
                EdenHost.Execute("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, rok, mc, ilosc, id_wp_miejsca) VALUES (:e, '1', 2026, 5, 1, :m)", "e", e, "m", miejsce);
            }
            var panel = W1ReportTests.Open("edenkswyp", "MMW1KSWYPOSAZENIE", "KSWYPOSAZENIE");

            // The place's description typed (a pattern): the first register's (A1) entries there.
            Type(panel, "KSWYPOSAZENIE_miej", "montaż");

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // "montaż" matches only the hall's description; B/1 is there too but belongs to B2.
            Assert.Equal(new[] { "A/1" }, Column(panel, "nr_inw"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void KswyposazenieListsTheEntriesHeldByThePersonOrAtThePlaceWhenBothAreTyped()
        {
            EdenHost.Connect();
            EdenHost.Execute("TRUNCATE wp_dokumenty, wp_ewidencja, wp_rejestry, wp_osoby, wp_miejsca CASCADE");
            var a = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('A1', 'Biuro')");
            var kowalski = Id("INSERT INTO wp_osoby (osoba, opis) VALUES ('JK', 'Jan Kowalski')");
            var nowak = Id("INSERT INTO wp_osoby (osoba, opis) VALUES ('AN', 'Anna Nowak')");
            var hala = Id("INSERT INTO wp_miejsca (miejsce, opis) VALUES ('H1', 'Hala montażowa')");
            var pokoj = Id("INSERT INTO wp_miejsca (miejsce, opis) VALUES ('P1', 'Pokój 1')");
            // There are three A1 entries: the first person's in the room, and the second person's
            // in the room and in the hall.
            foreach (var (nr, osoba, miejsce) in new[] { ("A/1", kowalski, pokoj), ("A/2", nowak, pokoj), ("A/3", nowak, hala) })
            {
                var e = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa) VALUES (:r, :nr, 'Wózek')", "r", a, "nr", nr);
                EdenHost.Execute("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, rok, mc, ilosc, id_wp_osoby, id_wp_miejsca) VALUES (:e, '1', 2026, 5, 1, :o, :m)", "e", e, "o", osoba, "m", miejsce);
            }
            var panel = W1ReportTests.Open("edenkswypboth", "MMW1KSWYPOSAZENIE", "KSWYPOSAZENIE");

            // The place typed, then the person's name: the entry in the hall and Kowalski's, not Nowak's in the room.
            Type(panel, "KSWYPOSAZENIE_miej", "montaż");
            // The typed place stays when the person is typed, and the list becomes the union: A/3
            // by place, A/1 by person, and A/2 by neither.
            Type(panel, "KSWYPOSAZENIE_uzyt", "kowalski");

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(new[] { "A/1", "A/3" }, Column(panel, "nr_inw"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Wi02specRefusesALineOnASheetOfAYearBeforeTheModules()
        {
            EdenHost.Connect();
            // The group's year is before the module's, and it has one sheet with one line, so the
            // lines panel has rows but refuses additions.
            var old = Id("INSERT INTO wp_grupy_inw (grupa, rok, d_inw) VALUES ('G-25', 2025, '2025-12-31')");
            var sheet = Id("INSERT INTO wp_arkusze_inw (id_wp_grupy_inw, numer) VALUES (:g, 1)", "g", old);
            EdenHost.Execute("INSERT INTO wp_arkusze_inw_poz (id_wp_arkusze_inw, lporz, nazwa) VALUES (:a, 1, 'Stół')", "a", sheet);
            var master = W1ReportTests.Open("edenwi02add", "MMW1WI02", "WI02");
            var lines = M1Shipped.Spec(master, sheet, "TBWI02POZ", "WI02SPEC");
            EdenHost.Dialogs.Clear();

            // The lines' add command: the group's year 2025 is before the module's 2026.
            EdenPanels.Click(lines, "TBSTDADD", "OK");

            // The refusal must be the only dialog, and IsEdit false shows no new row was left in
            // edit.
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Rok archiwalny - nie można dodawać rekordów"), string.Join(" | ", EdenHost.Dialogs));
            Assert.False(lines.ControlPanelController.IsEdit);
            master.MyForm.Dispose();
        }

        [Fact]
        public void WpwycenaValuesTheBookStockOfTheSheetsPlacesAgainstTheCount()
        {
            W1ReportTests.LogIn();
            var rej = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('RW', 'Rejestr wyceny')");
            var mag = Id("INSERT INTO wp_miejsca (miejsce, opis) VALUES ('M1', 'Magazyn')");
            // The entry's own price is 10; the receipt below has a NULL price, and the opera 7
            // document has quantity 0 and price 5.
            var taczka = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, cena) VALUES (:r, 'T/1', 'Taczka', 10)", "r", rej);
            // 3 received in May at a price of 10, raised by 5 in June (a price change, '7'); 2 counted.
            EdenHost.Execute("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, rok, mc, ilosc, cena, id_wp_miejsca) VALUES (:e, '1', 2026, 5, 3, NULL, :m), (:e, '7', 2026, 6, 0, 5, :m)",
                "e", taczka, "m", mag);
            var grupa = Id("INSERT INTO wp_grupy_inw (grupa, rok, d_inw, id_wp_rejestry, id_wp_miejsca) VALUES ('GW', 2026, '2026-11-30', :r, :m)", "r", rej, "m", mag);
            // The group and its sheet share the place M1, the place whose stock is valued.
            var sheet = Id("INSERT INTO wp_arkusze_inw (id_wp_grupy_inw, numer, id_wp_miejsca) VALUES (:g, 1, :m)", "g", grupa, "m", mag);
            // The count line records 2 at a price of 15.
            EdenHost.Execute("INSERT INTO wp_arkusze_inw_poz (id_wp_arkusze_inw, lporz, id_wp_ewidencja, nazwa, cena, ilosc_spisana) VALUES (:a, 1, :e, 'Taczka', 15, 2)", "a", sheet, "e", taczka);
            var panel = W1ReportTests.Open("edenwpwyc", "MMW1WI02", "WI02");
            EdenPanels.SelectRow(panel, "id", sheet);

            // The report runs on the selected sheet, and its first page is read after the form is
            // disposed.
            var printer = EdenPanels.RunReportItem(panel, "TBWI02WYCENA", false);
            panel.MyForm.Dispose();

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The place's book stock 3 at 15 (price and its change), counted 2: short 1, worth 15.
            var rows = printer.myImage.Spooler[1].Where(l => l.StartsWith("WPWYCENA;p03;") || l.StartsWith("WPWYCENA;p05;")).Select(l => string.Join(";", l.Split(';').Where((v, i) => i != 5))).ToArray();
            // Field index 5 is removed from each kept line before comparing. The p03 line, for
            // group GW, register RW and place M1, and the p05 total both show 3 × (10 + 5) = 45 on
            // the books, 2 × 15 = 30 counted, and a difference of −1 worth 30 − 45 = −15.
            Assert.Equal(new[] { "WPWYCENA;p03;GW;RW;M1 Magazyn;3;45;2;30;-1;-15;", "WPWYCENA;p05;;;RAZEM;3;45;2;30;-1;-15;" }, rows);
        }
    }
}
