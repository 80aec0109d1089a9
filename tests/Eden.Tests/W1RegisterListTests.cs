/*
 * Tests that seed W1 tables through EdenHost, open a shipped panel with W1ReportTests.Open or
 * OpenDocuments, run a toolbar item through EdenPanels, then compare printed spool lines or
 * re-read database values. Report tests dispose the form before asserting, because the returned
 * printer already holds the spooled pages. Rows checks that no dialog was raised, then keeps the
 * page's lines by their row kind. Being in the "Eden" xUnit collection, these tests do not run in
 * parallel with the other classes of that collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// The W1 register's stocktaking block, the registers' list and the documents' list of the months
    /// (126_w1_panels_reports.sql), started by their shipped items.
    /// </summary>
    [Collection("Eden")]
    public class W1RegisterListTests
    {
        /// <summary>
        /// Appends " RETURNING id", so the SQL must be a single INSERT with no RETURNING clause of
        /// its own; nameValuePairs alternates parameter names and values, as in ("r", rej).
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs)
        {
            return Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));
        }

        /// <summary>
        /// Checks dialogs first, so a report that stopped on a message fails showing that message
        /// rather than as a mismatch of rows; the second ';' field is the row kind, e.g. "p01" in
        /// "WA01DRU;p01;1;R1;Biuro;", and spool order is kept.
        /// </summary>
        private static List<string> Rows(Eden.Src.Gui.Controls.MyPrinter printer, params string[] keys)
        {
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            return printer.myImage.Spooler[1].Where(l => keys.Contains(l.Split(';')[1])).ToList();
        }

        /// <summary>
        /// The entry starts with 2025 blocked; the working year added or removed is 2026, as the
        /// expected values show.
        /// </summary>
        [Fact]
        public void Bwr01biBlocksTheWorkingYearsStocktakingOfTheEntryUnblocksItOrLeavesIt()
        {
            EdenHost.Connect();
            var entry = Id("INSERT INTO wp_ewidencja (nr_inw, nazwa, blok_inwent) VALUES ('BI/1', 'Regał', '2025')");
            var panel = W1ReportTests.Open("edenwr01bi", "MMW1WR01", "WR01");
            EdenPanels.SelectRow(panel, "id", entry);
            // Reads the column afresh from the database each time, so each assertion sees what the
            // click committed rather than the panel's cached row.
            Func<string> blok = () => Convert.ToString(EdenHost.Scalar("SELECT blok_inwent FROM wp_ewidencja WHERE id = :id", "id", entry));

            // Yes blocks the working year (2026), No unblocks it, Cancel changes nothing.
            EdenPanels.Click(panel, "TBWR01BI", "Yes");
            // Yes appends 2026 to the existing list, giving "2025,2026".
            Assert.Equal("2025,2026", blok());
            EdenPanels.Click(panel, "TBWR01BI", "Cancel");
            Assert.Equal("2025,2026", blok());
            EdenPanels.Click(panel, "TBWR01BI", "No");
            Assert.Equal("2025", blok());
            // One dialog per click, three in all, each naming the working year 2026.
            Assert.True(EdenHost.Dialogs.Count == 3 && EdenHost.Dialogs.All(d => d.Contains("Blokowanie/Odblokowanie inwentaryzacji za roku 2026")), string.Join(" | ", EdenHost.Dialogs));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Wa01druListsTheRegistersOfItsPanelInSymbolOrder()
        {
            W1ReportTests.LogIn();
            // R2 is inserted before R1, so the expected order shows sorting by symbol rather than
            // by insertion; the third field is the printed ordinal.
            EdenHost.Execute("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('R2', 'Hala'), ('R1', 'Biuro')");
            var panel = W1ReportTests.Open("edenwa01", "MMW1WA01", "WA01");

            // Disposing the form next does not lose the output, which is read from the returned
            // printer.
            var printer = EdenPanels.RunReportItem(panel, "TBWA01DRU", false);
            panel.MyForm.Dispose();

            Assert.Equal(new[] { "WA01DRU;p01;1;R1;Biuro;", "WA01DRU;p01;2;R2;Hala;" }, Rows(printer, "p01"));
        }

        [Fact]
        public void WpdokumentyListsTheDocumentsAndTheEntriesOfTheMonthsByRegisterWithTheirValues()
        {
            W1ReportTests.LogIn();
            var rej = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('R7', 'Biuro')");
            var pu = Id("INSERT INTO wp_typ_dokumentu (symbol, opera, typ) VALUES ('PU', '2', 'PU')");
            var entry = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, ilosc, cena, data, rok_kal, mc_kal) VALUES (:r, 'K/1', 'Krzesło', 3, 100, '2026-05-04', 2026, 5)", "r", rej);
            // PU 4 is dated in May 2026 and PU 5 in July, so only the first falls inside the
            // chosen months.
            EdenHost.Execute("INSERT INTO wp_dokumenty (id_wp_ewidencja, id_wp_typ_dokumentu, numer_dok, data, ilosc, rok_kal, mc_kal) VALUES " +
                "(:e, :t, 4, '2026-05-20', 2, 2026, 5), (:e, :t, 5, '2026-07-01', 1, 2026, 7)", "e", entry, "t", pu);
            var panel = W1ReportTests.OpenDocuments("edenwpdok", entry);

            // May 2026 only: the entry's receipt (OT) and the issue PU 4; July's PU 5 is left out.
            var printer = EdenPanels.RunReportItem(panel, "TBWR01DOKWPDOK", false,
                new Dictionary<string, object> { ["WarSelekt"] = "", ["rokKala"] = 2026, ["mcKala"] = 5, ["rokKalb"] = 2026, ["mcKalb"] = 5 });
            panel.MyForm.Dispose();

            // Skip(2) drops the report name and row kind, Take(10) keeps the next ten fields, and
            // the Where drops the fifth of those, so that field is never compared.
            var rows = Rows(printer, "p01").Select(l => string.Join(";", l.Split(';').Skip(2).Take(10).Where((v, i) => i != 4))).ToList();
            // Removing ".00" makes "100.00" match "100"; the entry's own receipt is listed as OT
            // with number 0 and value 3 × 100 = 300, and PU 4 gives 2 × 100 = 200.
            Assert.Equal(new[] { "2026;5;OT;0;K/1;Krzesło;3;100;300", "2026;5;PU;4;K/1;Krzesło;2;100;200" }, rows.Select(r => r.Replace(".00", "")).ToArray());
        }

        [Fact]
        public void Bws02dru1ListsWhatThePlaceHoldsAtTheWorkingMonth()
        {
            W1ReportTests.LogIn();
            // The unit is printed beside the quantity, as "3 (szt)".
            var szt = Id("INSERT INTO wp_jmiar (jmiar) VALUES ('szt')");
            var pokoj = Id("INSERT INTO wp_miejsca (miejsce, opis) VALUES ('P12', 'Pokój 12')");
            var inny = Id("INSERT INTO wp_miejsca (miejsce, opis) VALUES ('P13', 'Pokój 13')");
            var biurko = Id("INSERT INTO wp_ewidencja (nr_inw, nazwa, id_wp_jmiar) VALUES ('B/1', 'Biurko', :j)", "j", szt);
            var krzeslo = Id("INSERT INTO wp_ewidencja (nr_inw, nazwa, id_wp_jmiar) VALUES ('K/1', 'Krzesło', :j)", "j", szt);
            // Chairs: 4 in, 1 out in June, 2 more in July (after the working month); the desk elsewhere.
            foreach (var (e, opera, mc, il, m) in new[] { (krzeslo, "1", 5, 4m, pokoj), (krzeslo, "2", 6, 1m, pokoj), (krzeslo, "1", 7, 2m, pokoj), (biurko, "1", 5, 1m, inny) })
            {
                EdenHost.Execute("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, rok, mc, ilosc, id_wp_miejsca) VALUES (:e, :o, 2026, :mc, :il, :m)", "e", e, "o", opera, "mc", mc, "il", il, "m", m);
            }
            var panel = W1ReportTests.Open("edenws02", "MMW1WS02", "WS02");
            EdenPanels.SelectRow(panel, "id", pokoj);

            var printer = EdenPanels.RunReportItem(panel, "TBWS02DRU1", false);
            panel.MyForm.Dispose();

            // Only one p03 line is expected, so nothing from July and nothing from the other place
            // may appear.
            Assert.Equal(new[] { "BWS02DRU1;p03;1;K/1;3 (szt);Krzesło;;" }, Rows(printer, "p03"));
        }

        [Fact]
        public void Wp03ListsTheRegistersEntriesWithTheirQuantities()
        {
            W1ReportTests.LogIn();
            var rej = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('R3', 'Magazyn')");
            // M/2 is inserted before M/1, so the expected order shows listing by inventory number.
            EdenHost.Execute("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, ilosc, ilosc_wydana, ilosc_zlikw, stan, cena, data, okres_uzytk) VALUES " +
                "(:r, 'M/2', 'Wiertarka', 2, 1, 0, 1, 300, '2026-04-01', 24), (:r, 'M/1', 'Szlifierka', 1, 0, 1, 0, 500, '2026-03-01', 36)", "r", rej);
            // An entry with no register, which must not appear in the output.
            EdenHost.Execute("INSERT INTO wp_ewidencja (nr_inw, nazwa) VALUES ('X/1', 'Bez rejestru')");
            var panel = W1ReportTests.Open("edenwp03", "MMW1WR01", "WR01");

            var printer = EdenPanels.RunReportItem(panel, "TBWR01WP03", false, new Dictionary<string, object> { ["WarSelekt"] = "" });
            panel.MyForm.Dispose();

            // Matches by ";M/" instead of using Rows, because the row kind of these lines is not
            // asserted; the dialog check is therefore done separately.
            var lines = printer.myImage.Spooler[1].Where(l => l.Contains(";M/")).ToList();
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(2, lines.Count);
            // On failure the whole page is shown, to make the actual order visible.
            Assert.True(lines[0].Contains(";M/1;") && lines[0].Contains("Szlifierka") && lines[1].Contains(";M/2;") && lines[1].Contains("Wiertarka"), string.Join("\n", printer.myImage.Spooler[1]));
            Assert.DoesNotContain(printer.myImage.Spooler[1], l => l.Contains("X/1"));
        }

        [Fact]
        public void Bwp07dru1PrintsTheDocumentsHandedToThePersonOnItsDate()
        {
            W1ReportTests.LogIn();
            var szt = Id("INSERT INTO wp_jmiar (jmiar) VALUES ('szt')");
            var mm = Id("INSERT INTO wp_typ_dokumentu (symbol, opera, typ) VALUES ('MM', '4', 'MM-')");
            var jk = Id("INSERT INTO wp_osoby (osoba, opis) VALUES ('JK', 'Jan Kowalski')");
            var an = Id("INSERT INTO wp_osoby (osoba, opis) VALUES ('AN', 'Anna Nowak')");
            var lampa = Id("INSERT INTO wp_ewidencja (nr_inw, nazwa, id_wp_jmiar) VALUES ('L/7', 'Lampa', :j)", "j", szt);
            EdenHost.Execute("INSERT INTO wp_dokumenty (id_wp_ewidencja, id_wp_typ_dokumentu, numer, numer_dok, data, id_wp_osoby) VALUES (:e, :t, 1, 3, '2026-05-02', :o)",
                "e", lampa, "t", mm, "o", jk);
            // The later of the two MM documents; its person is the new holder, and the earlier
            // document's person is the holder before it.
            var handed = Id("INSERT INTO wp_dokumenty (id_wp_ewidencja, id_wp_typ_dokumentu, numer, numer_dok, data, id_wp_osoby) VALUES (:e, :t, 2, 8, '2026-06-10', :o)",
                "e", lampa, "t", mm, "o", an);
            var panel = W1ReportTests.Open("edenwp07", "MMW1WP07", "WP07");
            EdenPanels.SelectRow(panel, "id", handed);

            var printer = EdenPanels.RunReportItem(panel, "TBWP07DRU1", false);
            panel.MyForm.Dispose();

            // The document's item, its number and type, and its holder before (the earlier document's: Jan Kowalski).
            Assert.Equal(new[] { "BWP07DRU1;p03;1;L/7;szt;Lampa;8 /MM-;Jan Kowalski;" }, Rows(printer, "p03"));
            // The selected document's person appears in a page-header STR line, not in the p03
            // row.
            Assert.Contains(printer.myImage.Spooler[1], l => l.Contains("Anna Nowak") && l.StartsWith("BWP07DRU1;STR"));
        }

        [Fact]
        public void WpstanyPrintsTheEntriesStockByHolderAtTheMonth()
        {
            W1ReportTests.LogIn();
            var rej = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('R4', 'Biuro')");
            var jk = Id("INSERT INTO wp_osoby (osoba, opis) VALUES ('JK', 'Jan Kowalski')");
            var e = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, ilosc, cena, cena_brutto) VALUES (:r, 'S/1', 'Sejf', 2, 100, 123)", "r", rej);
            // Receipt of 2 in May and issue of 1 in July; at month 6 only the receipt counts.
            EdenHost.Execute("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, rok, mc, ilosc, id_wp_osoby) VALUES (:e, '1', 2026, 5, 2, :o), (:e, '2', 2026, 7, 1, :o)", "e", e, "o", jk);
            var panel = W1ReportTests.Open("edenwpstany", "MMW1WR01", "WR01");

            // With netto false the line is priced at cena_brutto: 2 × 123 = 246, rather than 2 ×
            // 100.
            var printer = EdenPanels.RunReportItem(panel, "TBWR01WPSTANY", false, new Dictionary<string, object> { ["WarSelekt"] = "", ["roka"] = 2026, ["mca"] = 6, ["netto"] = false, ["druk_rej"] = false });
            panel.MyForm.Dispose();

            // June: the 2 received in May (July's issue comes later), at the gross price, with their holder.
            Assert.Equal(new[] { "WPSTANY;p01;R4;S/1;Sejf;;123.0;2;246.0;JK Jan Kowalski;;;", "WPSTANY;p02;;Razem rejestr R4;;;;2;246.0;;;" }, Rows(printer, "p01", "p02"));
        }

        [Fact]
        public void WpstanyPricesAnEntryWithNoGrossPriceAtItsNetPrice()
        {
            W1ReportTests.LogIn();
            var rej = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('R5', 'Archiwum')");
            // cena_brutto is left unset, so with netto false the price falls back to cena: 1 × 100
            // = 100.0, and with no person the holder fields stay empty.
            var e = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, ilosc, cena) VALUES (:r, 'A/1', 'Szafa', 1, 100)", "r", rej);
            EdenHost.Execute("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, rok, mc, ilosc) VALUES (:e, '1', 2026, 5, 1)", "e", e);
            var panel = W1ReportTests.Open("edenwpstany", "MMW1WR01", "WR01");

            var printer = EdenPanels.RunReportItem(panel, "TBWR01WPSTANY", false, new Dictionary<string, object> { ["WarSelekt"] = "", ["roka"] = 2026, ["mca"] = 6, ["netto"] = false, ["druk_rej"] = false });
            panel.MyForm.Dispose();

            Assert.Equal(new[] { "WPSTANY;p01;R5;A/1;Szafa;;100.0;1;100.0;;;;" }, Rows(printer, "p01"));
        }

        [Fact]
        public void WpfazListsTheEntriesInvoiceLinesWithTheirHolder()
        {
            W1ReportTests.LogIn();
            var rej = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('RF', 'Flota')");
            var e = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa) VALUES (:r, 'F/1', 'Kosiarka')", "r", rej);
            // The printed line takes its date from d_dowodu and its numbers from ndowo (17) and
            // nr_dowodu (FV/9).
            var f = Id("INSERT INTO ks_faz (nr_dowodu, d_dowodu, ndowo) VALUES ('FV/9', '2026-05-10', 17)");
            // k_netto and ilosc print with two and three decimals, as "80.00" and "12.000".
            EdenHost.Execute("INSERT INTO ks_faz_poz (id_ks_faz, id_wp_ewidencja, opis, k_netto, ilosc) VALUES (:f, :e, 'Paliwo', 80, 12)", "f", f, "e", e);
            var panel = W1ReportTests.Open("edenwpfaz", "MMW1WR01", "WR01");

            var printer = EdenPanels.RunReportItem(panel, "TBWR01WPFAZ", false, new Dictionary<string, object> { ["WarSelekt"] = "", ["druk"] = false });
            panel.MyForm.Dispose();

            // The invoice line of the entry: its register, number, invoice date, description, value, fuel, document and invoice numbers.
            Assert.Equal(new[] { "WPFAZ;p01;RF;F/1;2026-05-10 00:00:00;Paliwo;80.00;12.000;;17;;;FV/9;;" }, Rows(printer, "p01"));
        }

        [Fact]
        public void Bwp07druPrintsTheHandoverOfTheChosenKindWithThePreviousAndNewHolders()
        {
            W1ReportTests.LogIn();
            var szt = Id("INSERT INTO wp_jmiar (jmiar) VALUES ('szt')");
            var minus = Id("INSERT INTO wp_typ_dokumentu (symbol, opera, typ, nazwa) VALUES ('MM-', '4', 'MM-', 'Przesunięcie rozchód')");
            var plus = Id("INSERT INTO wp_typ_dokumentu (symbol, opera, typ, nazwa) VALUES ('MM+', '5', 'MM+', 'Przesunięcie przychód')");
            var jk = Id("INSERT INTO wp_osoby (osoba, opis) VALUES ('JK', 'Jan Kowalski')");
            var an = Id("INSERT INTO wp_osoby (osoba, opis) VALUES ('AN', 'Anna Nowak')");
            var e = Id("INSERT INTO wp_ewidencja (nr_inw, nazwa, id_wp_jmiar) VALUES ('D/3', 'Drabina', :j)", "j", szt);
            // The MM- (opera 4) carries the old holder; the MM+ (opera 5) on the same date carries
            // the new one.
            var out_ = Id("INSERT INTO wp_dokumenty (id_wp_ewidencja, id_wp_typ_dokumentu, numer, numer_dok, data, ilosc, id_wp_osoby) VALUES (:e, :t, 1, 5, '2026-06-03', 1, :o)", "e", e, "t", minus, "o", jk);
            EdenHost.Execute("INSERT INTO wp_dokumenty (id_wp_ewidencja, id_wp_typ_dokumentu, numer, numer_dok, data, ilosc, id_wp_osoby) VALUES (:e, :t, 2, 6, '2026-06-03', 1, :o)", "e", e, "t", plus, "o", an);
            var panel = W1ReportTests.Open("edenwp07a", "MMW1WP07", "WP07");
            EdenPanels.SelectRow(panel, "id", out_);

            // The kind chosen: the change of the responsible person (A).
            var printer = EdenPanels.RunReportItem(panel, "TBWP07DRU", false, "A");
            panel.MyForm.Dispose();

            // The kind prompt is the only dialog expected.
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Wybierz rodzaj raportu"), string.Join(" | ", EdenHost.Dialogs));
            // Must be cleared before Rows, whose no-dialog check would otherwise fail because of
            // the kind prompt.
            EdenHost.Dialogs.Clear();
            var page = printer.myImage.Spooler[1];
            // From Jan Kowalski (the MM-'s person) to Anna Nowak (the person of the MM+ that follows it).
            Assert.Contains(page, l => l.StartsWith("BWP07DRU;STR;Zmiana osoby odpowiedzialnej;"));
            Assert.Contains(page, l => l.StartsWith("BWP07DRU;STR;Jan Kowalski;"));
            // The row shows quantity 1, the MM-'s number "5 /MM-", and the new holder taken from
            // the following MM+.
            Assert.Equal(new[] { "BWP07DRU;p03;1;D/3;Drabina;szt;1;5 /MM-;Anna Nowak;;;" }, Rows(printer, "p03").ToArray());
        }

        [Fact]
        public void Bwp07druNamesTheHolderOfTheMmPlusFollowingTheHandoverNotOfALaterOne()
        {
            W1ReportTests.LogIn();
            var minus = Id("INSERT INTO wp_typ_dokumentu (symbol, opera, typ, nazwa) VALUES ('MM-', '4', 'MM-', 'Przesunięcie rozchód')");
            var plus = Id("INSERT INTO wp_typ_dokumentu (symbol, opera, typ, nazwa) VALUES ('MM+', '5', 'MM+', 'Przesunięcie przychód')");
            var jk = Id("INSERT INTO wp_osoby (osoba, opis) VALUES ('JK', 'Jan Kowalski')");
            var an = Id("INSERT INTO wp_osoby (osoba, opis) VALUES ('AN', 'Anna Nowak')");
            var pz = Id("INSERT INTO wp_osoby (osoba, opis) VALUES ('PZ', 'Piotr Zieliński')");
            var e = Id("INSERT INTO wp_ewidencja (nr_inw, nazwa) VALUES ('D/4', 'Drabina')");
            var out_ = Id("INSERT INTO wp_dokumenty (id_wp_ewidencja, id_wp_typ_dokumentu, numer, numer_dok, data, ilosc, id_wp_osoby) VALUES (:e, :t, 1, 5, '2026-06-03', 1, :o)", "e", e, "t", minus, "o", jk);
            // Two MM+ documents follow the handover: one on the same day and one on 20 June; only
            // the first may supply the new holder.
            EdenHost.Execute("INSERT INTO wp_dokumenty (id_wp_ewidencja, id_wp_typ_dokumentu, numer, numer_dok, data, ilosc, id_wp_osoby) VALUES (:e, :t, 2, 6, '2026-06-03', 1, :o), (:e, :t, 3, 7, '2026-06-20', 1, :p)",
                "e", e, "t", plus, "o", an, "p", pz);
            var panel = W1ReportTests.Open("edenwp07b", "MMW1WP07", "WP07");
            EdenPanels.SelectRow(panel, "id", out_);

            var printer = EdenPanels.RunReportItem(panel, "TBWP07DRU", false, "A");
            panel.MyForm.Dispose();

            // Clears the kind prompt so the dialog check in Rows passes.
            EdenHost.Dialogs.Clear();
            // The entry has no unit, so that field is empty.
            Assert.Equal(new[] { "BWP07DRU;p03;1;D/4;Drabina;;1;5 /MM-;Anna Nowak;;;" }, Rows(printer, "p03").ToArray());
        }

        [Fact]
        public void Wp04ListsTheEntriesByThePlaceHoldingThemAtTheMonth()
        {
            W1ReportTests.LogIn();
            var rej = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('R6', 'Szkoła')");
            var sala = Id("INSERT INTO wp_miejsca (miejsce, opis) VALUES ('S1', 'Sala 1')");
            // Only cena_obecna is set, and it is the price printed.
            var e = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, ilosc, cena_obecna, okres_uzytk) VALUES (:r, 'T/4', 'Tablica', 1, 700, 12)", "r", rej);
            EdenHost.Execute("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, rok, mc, data, ilosc, id_wp_miejsca) VALUES (:e, '1', 2026, 3, '2026-03-15', 1, :m)", "e", e, "m", sala);
            var panel = W1ReportTests.Open("edenwp04", "MMW1WR01", "WR01");

            // Month 6 of 2026 includes March's receipt; opisy_miejsc is passed false.
            var printer = EdenPanels.RunReportItem(panel, "TBWR01WP04", false,
                new Dictionary<string, object> { ["WarSelekt"] = "", ["roka"] = 2026, ["mca"] = 6, ["opisy_miejsc"] = false });
            panel.MyForm.Dispose();

            // March's receipt at Sala 1, at the present price, with the place's and the register's totals.
            Assert.Equal(new[] { "WP04;p01;R6;T/4;;Tablica;S1;Sala 1;2026-03-15 00:00:00;700;1;700;", "WP04;p02;;;Razem miejsce;;S1-Sala 1;;;;1.0;700.0;",
                "WP04;p02;;;Razem rejestr  R6;;;;;;1.0;700.0;" }, Rows(printer, "p01", "p02"));
        }
    }
}
