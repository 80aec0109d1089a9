/*
 * Runs the W1 module's equipment reports end to end against the database. Each test seeds
 * register, unit, person, place, document or count-sheet rows, signs a user in, opens a panel of
 * the module form through the modules form, runs a report item or report, and compares lines of
 * the first spooled page. LogIn empties the module's tables and signs in. Open sets the module's
 * month, signs in and returns the panel of a menu item, and OpenDocuments builds on Open to reach
 * a register entry's documents. PageOf and Page both return page 1 of the spooler after asserting
 * that no dialog was raised, and Rows and AssertLine pick lines from that page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 020's low-value equipment reports, started by the shipped items of the W1 module form's panels.</summary>
    [Collection("Eden")]
    public class W1ReportTests
    {
        /// <summary>Logs in a user of the W1 module, its tables emptied.</summary>
        internal static void LogIn()
        {
            EdenHost.Connect();
            EdenHost.AddUser("edenwp", "Ewa Wyposażenie", "Wyp#2026osaz");
            // The configuration row is added only when no row with a workstation count exists, so
            // repeated calls don't add another one once it is there.
            if (Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM iksys.nf_cnf WHERE workstation_count IS NOT NULL")) == 0)
            {
                EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES (:n1, :idfirm, :stanowiska)",
                    "n1", "Firma Wyposażeniowa", "idfirm", "DEM", "stanowiska", 5);
            }
            // CASCADE lets the truncate also reach tables that reference these, so a test starting
            // here sees no registers, units, persons, places, entries or documents left by earlier
            // tests.
            EdenHost.Execute("TRUNCATE wp_dokumenty, wp_ewidencja, wp_rejestry, wp_jmiar, wp_osoby, wp_miejsca CASCADE");
            // Dialogs are cleared just before the login, so the assertion's message lists only
            // what the login raised.
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn("edenwp", "Wyp#2026osaz"), string.Join(" | ", EdenHost.Dialogs));
        }

        /// <summary>
        /// The W1 module at June 2026 (iksys.moduly; the user's working month is made from it), a
        /// logged-in user, the shipped module form MMW1 opened as the modules form's entry MMMODW1 does
        /// and the tab of its menu item; the dialogs of the panel's build cleared.
        /// </summary>
        internal static MyControlPanel Open(string login, string menuItem, string panelName)
        {
            EdenHost.Connect();
            // The W1 row is replaced rather than updated, so each call starts the module at the
            // same month in both its working and calendar columns, undoing any move a
            // month-opening test made.
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'W1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal, rok, mc) VALUES ('W1', 2026, 6, 2026, 6)");
            EdenHost.AddUser(login, "Ewa Wyposażenie", "Wyp#2026osaz");
            // Unlike LogIn, this inserts a configuration row on every call.
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Firma Wyposażeniowa', 'DEM', 5)");
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn(login, "Wyp#2026osaz"), string.Join(" | ", EdenHost.Dialogs));
            // This opens the module form as the modules form's entry MMMODW1 does and switches to
            // the menu item's tab; a null panel fails the test, with the dialogs raised so far as
            // the message.
            var panel = EdenPanels.OpenModuleTab("MMMODW1", menuItem, panelName);
            Assert.True(panel != null, string.Join(" | ", EdenHost.Dialogs));
            // Dialogs from building the panel are dropped, so later checks of Dialogs.Count == 0
            // see only what the test itself triggers.
            EdenHost.Dialogs.Clear();
            return panel;
        }

        /// <summary>The documents of the register's entry, opened by the register's item as its detail (the user logged in as Open does).</summary>
        internal static MyControlPanel OpenDocuments(string login, object entry)
        {
            // This opens the register panel WR01 and then the detail its item TBWR01DOKSPEC opens
            // for the given entry, which is the register row's id.
            var documents = M1Shipped.Spec(Open(login, "MMW1WR01", "WR01"), entry, "TBWR01DOKSPEC", "WR01DOK");
            EdenHost.Dialogs.Clear();
            return documents;
        }

        /// <summary>The report the panel's shipped RapGrid item names, run on the panel's current row as its report window runs it; its first page.</summary>
        private static List<string> PageOf(MyControlPanel panel, string itemName, bool spooled = false)
        {
            // Dialogs are cleared first, so the count checked after the run covers only this run.
            EdenHost.Dialogs.Clear();
            MyPrinter printer;
            try
            {
                // RunReportItem runs the item on the panel's current row, so callers select the
                // row beforehand; spooled is passed straight through.
                printer = EdenPanels.RunReportItem(panel, itemName, spooled);
            }
            finally
            {
                // The form is disposed even when the run throws, and before the assertions, so a
                // failed check never leaves it open; the printer is read after that disposal.
                panel.MyForm.Dispose();
            }
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Spooler is keyed by page number, and key 1 is the first page, whose lines are
            // returned.
            Assert.True(printer.myImage.Spooler.ContainsKey(1), itemName + ": no page drawn");
            return printer.myImage.Spooler[1];
        }

        private static long Id(string sql, params object[] nameValuePairs)
        {
            // The SQL must be a single INSERT with no RETURNING of its own, because the clause is
            // appended here; the scalar result is the new row's id, converted to a long.
            return Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));
        }

        /// <summary>
        /// The report's first page, run as EdenHost.RunReport does with the answers of its selection form
        /// (variables). WarSelekt starts empty, as MyPrinter.cmdRapRun sets it.
        /// </summary>
        private static List<string> Page(string report, IDictionary<string, object> variables)
        {
            // Copying the dictionary leaves the caller's one untouched, and the indexer sets
            // WarSelekt to an empty string even when variables already hold a value for it.
            var all = new Dictionary<string, object>(variables) { ["WarSelekt"] = "" };
            // No panel is involved here: the report name and the selection answers go straight to
            // RunReport, and the printer's own form is disposed in finally after the page is read.
            var printer = EdenHost.RunReport(report, all);
            try
            {
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                Assert.True(printer.myImage.Spooler.ContainsKey(1), report + ": no page drawn");
                return printer.myImage.Spooler[1];
            }
            finally
            {
                printer.MyForm.Dispose();
            }
        }

        /// <summary>The report's own rows (its Rtf keys), without the letterhead and the title lines.</summary>
        private static List<string> Rows(List<string> page, params string[] keys)
        {
            // Each line is semicolon separated, with the report name first and the Rtf key second.
            // Lines whose second field is one of keys are kept in page order; for example,
            // "WP02;r01;..." has the key r01.
            return page.Where(line => keys.Contains(line.Split(';')[1])).ToList();
        }

        private static void AssertLine(List<string> page, string start)
        {
            // On failure the message prints the whole page, one line per row, so it shows what was
            // drawn instead.
            Assert.True(page.Any(line => line.StartsWith(start)), start + " not on the page:\n" + string.Join("\n", page));
        }

        [Fact]
        public void Wp02PrintsTheStockOfEachResponsiblePersonAndPlaceAtTheMonth()
        {
            LogIn();
            // Id returns each new row's id, so later inserts can point at the register, unit,
            // persons and places.
            var rej = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES (:s, :n)", "s", "R1", "n", "Rejestr biurowy");
            var jm = Id("INSERT INTO wp_jmiar (jmiar) VALUES (:j)", "j", "szt");
            var kowalski = Id("INSERT INTO wp_osoby (osoba, opis) VALUES (:o, :d)", "o", "Jan Kowalski", "d", "Dział IT");
            var nowak = Id("INSERT INTO wp_osoby (osoba, opis) VALUES (:o, :d)", "o", "Anna Nowak", "d", "Księgowość");
            var p101 = Id("INSERT INTO wp_miejsca (miejsce, opis) VALUES (:m, :d)", "m", "P101", "d", "Pokój 101");
            var p102 = Id("INSERT INTO wp_miejsca (miejsce, opis) VALUES (:m, :d)", "m", "P102", "d", "Pokój 102");
            // Both items have okres_uzytk 0, and the expected rows value them at cena_brutto:
            // 123.0 per chair and 492.0 per desk.
            var krzeslo = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, id_wp_jmiar, cena, cena_brutto, okres_uzytk) VALUES (:r, :nr, :n, :j, :c, :cb, 0)",
                "r", rej, "nr", "W/2026/001", "n", "Krzesło obrotowe", "j", jm, "c", 100m, "cb", 123m);
            var biurko = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, id_wp_jmiar, cena, cena_brutto, okres_uzytk) VALUES (:r, :nr, :n, :j, :c, :cb, 0)",
                "r", rej, "nr", "W/2026/002", "n", "Biurko", "j", jm, "c", 400m, "cb", 492m);
            // Chairs: 3 received in May, 1 issued in June, 5 received in July (after the month asked for).
            foreach (var (ewi, opera, mc, ilosc, osoba, miejsce) in new[] { (krzeslo, "1", 5, 3m, kowalski, p101), (krzeslo, "2", 6, 1m, kowalski, p101),
                (krzeslo, "1", 7, 5m, kowalski, p101), (biurko, "1", 4, 1m, nowak, p102) })
            {
                // Each document is dated the 10th of its own month, so mc and data agree.
                EdenHost.Execute("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, rok, mc, data, ilosc, id_wp_osoby, id_wp_miejsca) VALUES (:e, :op, 2026, :mc, :d, :il, :o, :m)",
                    "e", ewi, "op", opera, "mc", mc, "d", new DateTime(2026, mc, 10), "il", ilosc, "o", osoba, "m", miejsce);
            }

            // The register's item (RapGrid WP02), its selection form answered with the month.
            var panel = Open("edenwp02", "MMW1WR01", "WR01");
            // The item is read and the panel's form is disposed before the report runs, because
            // Page runs the report by name rather than through the panel.
            var item = (IEdenClickable)EdenPanels.FindItem(panel, "TBWR01WP02");
            panel.MyForm.Dispose();
            // The item must be a RapGrid item, and its ClickPar is then used as the report name.
            Assert.Equal("RapGrid", item.ClickFun);
            // roka/mca and rokKala/mcKala answer the selection form with the same month for the
            // working and calendar periods.
            var page = Page(item.ClickPar, new Dictionary<string, object> { ["roka"] = 2026, ["mca"] = 6, ["rokKala"] = 2026, ["mcKala"] = 6 });

            // Worked example: 3 chairs received less 1 issued leaves 2 at the month, the later
            // receipt of 5 is not counted, and 2 × 123.0 = 246.0. The desk gives 1 × 492.0, and
            // the register total is 3 items worth 738.0. Each person's block is a p01 header, its
            // r01 item rows and an r02 subtotal.
            Assert.Equal(new[]
            {
                "WP02;p01;R1;Dział IT - Jan Kowalski;P101 - Pokój 101;;;;;",
                "WP02;r01;W/2026/001;Krzesło obrotowe;szt;123.0;2;246.0;;",
                "WP02;r02;;Razem osoba odpowiedzialna: Dział IT - Jan Kowalski;;;2;246.0;",
                "WP02;p01;R1;Księgowość - Anna Nowak;P102 - Pokój 102;;;;;",
                "WP02;r01;W/2026/002;Biurko;szt;492.0;1;492.0;;",
                "WP02;r02;;Razem osoba odpowiedzialna: Księgowość - Anna Nowak;;;1;492.0;",
                "WP02;r02;;Razem rejestr R1;;;3;738.0;;",
            }, Rows(page, "p01", "r01", "r02"));
        }
    
        [Fact]
        public void WpAsnDruRozSettlesTheCountSheetAgainstTheBookStock()
        {
            LogIn();
            var rej = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES (:s, :n)", "s", "R2", "n", "Rejestr magazynowy");
            var jm = Id("INSERT INTO wp_jmiar (jmiar) VALUES (:j)", "j", "szt");
            var osoba = Id("INSERT INTO wp_osoby (osoba, opis) VALUES (:o, :d)", "o", "JK", "d", "Jan Kowalski");
            var miejsce = Id("INSERT INTO wp_miejsca (miejsce, opis) VALUES (:m, :d)", "m", "M1", "d", "Magazyn");
            var lampa = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, id_wp_jmiar) VALUES (:r, :nr, :n, :j)", "r", rej, "nr", "W/1", "n", "Lampa", "j", jm);
            var szafa = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, id_wp_jmiar) VALUES (:r, :nr, :n, :j)", "r", rej, "nr", "W/2", "n", "Szafa", "j", jm);
            // The group ties the stocktaking to the register, person and place, and its person
            // appears by symbol and description in the header line asserted below.
            var grupa = Id("INSERT INTO wp_grupy_inw (grupa, rok, d_inw, id_wp_rejestry, id_wp_osoby, id_wp_miejsca, rodzaj, sposob) VALUES ('G1', 2026, :d, :r, :o, :m, :rodzaj, :sposob)",
                "d", new DateTime(2026, 11, 30), "r", rej, "o", osoba, "m", miejsce, "rodzaj", "okresowa", "sposob", "spis z natury");
            // There are two sheets of the same group, and the report runs for sheet 7 only, so
            // sheet 8's lines must not reach its rows or totals.
            var arkusz = Id("INSERT INTO wp_arkusze_inw (id_wp_grupy_inw, numer) VALUES (:g, 7)", "g", grupa);
            var inny = Id("INSERT INTO wp_arkusze_inw (id_wp_grupy_inw, numer) VALUES (:g, 8)", "g", grupa);
            // Lines are inserted out of order (lp 2 before lp 1), so the expected rows also check
            // that the report sorts by lporz.
            foreach (var (ark, lp, ewi, nazwa, cena, spisana, stan) in new[] { (arkusz, 2, szafa, "Szafa", 250m, 1m, 2m), (arkusz, 1, lampa, "Lampa", 40m, 5m, 3m), (inny, 1, lampa, "Lampa", 40m, 9m, 9m) })
            {
                EdenHost.Execute("INSERT INTO wp_arkusze_inw_poz (id_wp_arkusze_inw, lporz, id_wp_ewidencja, nazwa, cena, ilosc_spisana, ilosc_stan) VALUES (:a, :lp, :e, :n, :c, :s, :st)",
                    "a", ark, "lp", lp, "e", ewi, "n", nazwa, "c", cena, "s", spisana, "st", stan);
            }

            var panel = Open("edenwpasn", "MMW1WI02", "WI02");
            // Selecting the sheet's row makes it the current row the report item runs on.
            EdenPanels.SelectRow(panel, "id", arkusz);
            var page = PageOf(panel, "TBWI02DRUROZ");

            // The title line carries the sheet's number, 7, from wp_arkusze_inw.numer.
            AssertLine(page, "WPASNDRUROZ;STR;ROZLICZENIE ARKUSZA SPISU WYPOSAŻENIA NR 7;");
            AssertLine(page, "WPASNDRUROZ;STR;Osoba odpowiedzialna: JK - Jan Kowalski;");
            // Each row holds lp, number, name, unit, price, counted, book, counted − book and that
            // difference's value. Lamp: 5 − 3 = 2, worth 2 × 40 = 80. Wardrobe: 1 − 2 = −1, worth
            // −250. The totals are 6, 5, 1 and 80 − 250 = −170.
            Assert.Equal(new[]
            {
                "WPASNDRUROZ;p03;1;W/1;Lampa;szt;40;5;3;2;80;",
                "WPASNDRUROZ;p03;2;W/2;Szafa;szt;250;1;2;-1;-250;",
                "WPASNDRUROZ;p04;;RAZEM;;;;6;5;1;-170;",
            }, Rows(page, "p03", "p04"));
        }
    
        [Fact]
        public void DruWr01PrintsTheEquipmentCardWithItsInvoiceAndHolders()
        {
            LogIn();
            var rej = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES (:s, :n)", "s", "R3", "n", "Rejestr sprzętu");
            var jm = Id("INSERT INTO wp_jmiar (jmiar) VALUES (:j)", "j", "kpl");
            var osoba = Id("INSERT INTO wp_osoby (osoba, opis) VALUES (:o, :d)", "o", "AN", "d", "Anna Nowak");
            var miejsce = Id("INSERT INTO wp_miejsca (miejsce, opis) VALUES (:m, :d)", "m", "S2", "d", "Sala 2");
            var faktura = Id("INSERT INTO ks_faz (nr_dowodu, d_dowodu, lp_fak, rok_fak) VALUES (:nr, :d, 4, 2026)", "nr", "FV/12/2026", "d", new DateTime(2026, 3, 2));
            // The entry is linked to the invoice row through id_ks_faz; its quantities are 4 in, 3
            // issued and 1 written off, with stan 0, and the card prints the available quantity as
            // 0.
            var ewi = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, id_wp_jmiar, cena, cena_brutto, data, ilosc, ilosc_wydana, ilosc_zlikw, stan, id_ks_faz) " +
                "VALUES (:r, :nr, :n, :j, 800, 984, :d, 4, 3, 1, 0, :f)", "r", rej, "nr", "W/2026/010", "n", "Projektor", "j", jm, "d", new DateTime(2026, 3, 5), "f", faktura);
            // There are two documents for the same person and place, with opera codes 1 and 4 and
            // quantities 3 and 1; the card's single holder line shows 2 for them.
            foreach (var (opera, ilosc) in new[] { ("1", 3m), ("4", 1m) })
            {
                EdenHost.Execute("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, rok, mc, data, ilosc, id_wp_osoby, id_wp_miejsca) VALUES (:e, :op, 2026, 3, :d, :il, :o, :m)",
                    "e", ewi, "op", opera, "d", new DateTime(2026, 3, 5), "il", ilosc, "o", osoba, "m", miejsce);
            }

            var panel = Open("edendruwr01", "MMW1WR01", "WR01");
            EdenPanels.SelectRow(panel, "id", ewi);
            var page = PageOf(panel, "TBWR01DRU");

            // The v02 lines are the card's label/value pairs: prices have two decimals, dates are
            // day.month.year followed by r., and the invoice line joins the invoice's number, date
            // and lp/year. The p01 line is the holder row, numbered 1, with the held quantity
            // last.
            Assert.Equal(new[]
            {
                "DRUWR01;v02;Rejestr:;R3 - Rejestr sprzętu;",
                "DRUWR01;v02;Nr inwentarzowy:;W/2026/010;",
                "DRUWR01;v02;Nazwa:;Projektor;",
                "DRUWR01;v02;J.m.:;kpl;",
                "DRUWR01;v02;Cena netto:;800.00;",
                "DRUWR01;v02;Cena brutto:;984.00;",
                "DRUWR01;v02;Ilość dostępna:;0;",
                "DRUWR01;v02;Ilość wydana:;3;",
                "DRUWR01;v02;Ilość zlikwidowana:;1;",
                "DRUWR01;v02;Data wprowadzenia:;05.03.2026 r.;",
                "DRUWR01;v02;Faktura:;Nr: FV/12/2026 z dnia 02.03.2026 (lp:4/2026);",
                "DRUWR01;p01;1;AN -Anna Nowak;S2 - Sala 2;2;",
            }, Rows(page, "v02", "p01"));
        }

        [Fact]
        public void Druwr01dokPrintsTheEquipmentsCurrentDocument()
        {
            EdenHost.Connect();
            // One statement inserts the register, unit, entry, document type, signers, person,
            // place and document through chained CTEs, each later insert reading earlier ids, and
            // returns the document's id. No LogIn runs first, so nothing is truncated beforehand.
            var document = EdenHost.Scalar(
                "WITH r AS (INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('WP', 'Wyposażenie') RETURNING id), j AS (INSERT INTO wp_jmiar (jmiar) VALUES ('szt') RETURNING id), " +
                "e AS (INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, kod_kreskowy, nazwa, id_wp_jmiar, cena) SELECT r.id, 'INW-1', '2001', 'Wiertarka', j.id, 300 FROM r, j RETURNING id), " +
                "t AS (INSERT INTO wp_typ_dokumentu (symbol, opera, typ, nazwa, i_podpisy, i_egzemplarzy, podpis1, podpis2) VALUES ('PU', '2', 'PU', 'Przekazanie do użytkowania', 2, 1, 'Wydał', 'Przyjął') RETURNING id), " +
                "p AS (INSERT INTO wp_podpisy (id_wp_rejestry, id_wp_typ_dokumentu, podpis1, podpis2) SELECT r.id, t.id, 'Anna Magazyn', 'osoba' FROM r, t), " +
                "o AS (INSERT INTO wp_osoby (osoba, opis) VALUES ('JK', 'Jan Kowalski') RETURNING id), mi AS (INSERT INTO wp_miejsca (miejsce, opis) VALUES ('H1', 'Hala 1') RETURNING id) " +
                "INSERT INTO wp_dokumenty (id_wp_ewidencja, id_wp_typ_dokumentu, id_wp_osoby, id_wp_miejsca, numer_dok, data, ilosc, opis) " +
                "SELECT e.id, t.id, o.id, mi.id, 9, '2026-05-06', 1, 'Do hali' FROM e, t, o, mi RETURNING id");
            // The entry's id is read back from the document, so the documents panel opens under
            // that document's own register entry.
            var panel = OpenDocuments("edenwr01dok", EdenHost.Scalar("SELECT id_wp_ewidencja FROM wp_dokumenty WHERE id = :d", "d", document));
            // The document becomes the current row the print item runs on.
            EdenPanels.SelectRow(panel, "id", document);

            // The documents panel's print item, run on its current row (none marked), its pages only spooled.
            var lines = PageOf(panel, "TBWR01DOKDRU", true).Select(l => l.Substring(l.IndexOf(';') + 1)).ToList();

            // The document's header, its item, and signers: the register's for this kind, "osoba" the responsible person.
            Assert.Contains("STR;PU - Przekazanie do użytkowania;Verdana;11;1;0;0;0;68.5;20;0;", lines);
            // Only lines whose key is a letter from vpPqn followed by a digit are compared, in
            // page order. The q02 lines print the type's two headings, then the register's signers
            // with "osoba" replaced by the document person's description, then a caption under
            // each.
            Assert.Equal(new[]
            {
                "v02;Data dokumentu:;06.05.2026 r.;", "v02;Numer:;9;", "v02;Rejestr:;WP - Wyposażenie;",
                "v02;Osoba odpowiedzialna:;JK - Jan Kowalski;", "v02;Miejsce użytkowania:;H1 - Hala 1;", "v02;Opis:;Do hali;",
                "n02;Nr inwentarzowy;Kod kreskowy;Nazwa;J.m.;Ilość;", "n01;;;;;;", "p01;INW-1;2001;Wiertarka;szt;1;",
                "q02;Wydał;Przyjął;", "q02;Anna Magazyn;Jan Kowalski;", "q02;Podpis i data;Podpis i data;",
            }, lines.Where(l => "vpPqn".Contains(l[0]) && char.IsDigit(l[1])));
        }
    }
}
