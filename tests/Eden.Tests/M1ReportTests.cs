/*
 * Seeds database rows with chained SQL statements, runs a report from an item on a shipped panel
 * tab, and compares the lines the report draws with the expected ones. Each test connects, inserts
 * its rows, then calls Open, which logs in and returns the tab. The report starts either through
 * M1Shipped.Report with its variables or by selecting a row and running the panel's item. The
 * check that no dialog opened comes first; then the spooler's line lists are flattened in key
 * order and filtered by the report's prefix and record kind. The forms are disposed at the end,
 * and the shared "Eden" collection keeps these tests from running in parallel with the others in
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.MyGraphics;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 017's warehouse, sales and transport reports, started by their items on the shipped M1 panels.</summary>
    [Collection("Eden")]
    public class M1ReportTests
    {
        /// <summary>Logs in and opens the shipped M1 tab of the panel whose items start the reports.</summary>
        private static MyControlPanel Open(string panel)
        {
            EdenHost.LogInNewUser("edenrapm1", "Marek Magazyn", "Mag#2026azynM1", "Firma Magazynowa", "Gdańsk", "DEM", 1);
            // Returns the panel's shipped tab; callers dispose its MyForm when they are done.
            return M1Shipped.Tab(panel);
        }

        [Fact]
        public void WplatparListsTheMeterTakingsOfTheChosenMonthsByDateAndBoxWithTheirTotals()
        {
            // Connects first so the inserts can run; Open logs in only after the rows are in.
            EdenHost.Connect();
            // Three takings headers (5 March, 2 April, 1 June 2026) and four lines across two
            // meters. roznica is stored as kwota - kwota_b, e.g. 120.50 - 120.00 = 0.50 for line
            // K-11. The June line of 999.00 lies outside the range and must not reach the totals.
            // The lines are joined to their header by date and to their meter by name, so each
            // date and meter name has to be unique among the rows inserted here.
            EdenHost.Execute(
                "WITH k AS (INSERT INTO kontr (nazwa1, nazwa2) VALUES ('Bank', 'Miejski') RETURNING id), " +
                "kp AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id), " +
                "p AS (INSERT INTO mg_parkomaty (parkomat) VALUES ('P-01 Rynek'), ('P-02 Dworzec') RETURNING id, parkomat), " +
                "w AS (INSERT INTO mg_wpl_park (data, rok, mc, id_kontr_perso) VALUES " +
                "('2026-03-05', 2026, 3, (SELECT id FROM kp)), ('2026-04-02', 2026, 4, NULL), ('2026-06-01', 2026, 6, NULL) RETURNING id, data) " +
                "INSERT INTO mg_wpl_park_spec (id_mg_wpl_park, id_mg_parkomaty, lporz, numer, kwota, kwota_b, roznica) " +
                "SELECT w.id, p.id, v.lporz, v.numer, v.kwota, v.kwota_b, v.kwota - v.kwota_b FROM (VALUES " +
                "('2026-03-05'::date, 'P-02 Dworzec', 2, 'K-12', 80.00, 80.00), ('2026-03-05', 'P-01 Rynek', 1, 'K-11', 120.50, 120.00), " +
                "('2026-04-02', 'P-01 Rynek', 1, 'K-13', 40.00, 40.00), ('2026-06-01', 'P-01 Rynek', 1, 'K-14', 999.00, 999.00)) v (data, parkomat, lporz, numer, kwota, kwota_b) " +
                "JOIN w ON w.data = v.data JOIN p ON p.parkomat = v.parkomat");

            var panel = Open("SR06");
            // arok/amc and brok/bmc are the first and last year and month of the range: March to
            // April 2026.
            var printer = M1Shipped.Report(panel, "M1WPLATPAR", new Dictionary<string, object> { ["arok"] = 2026, ["amc"] = 3, ["brok"] = 2026, ["bmc"] = 4 });

            // The dialogs' texts are joined into the failure message, so a failing run shows what
            // the program opened.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Spooler entries are sorted by key and their line lists concatenated, giving one list
            // in key order whatever order the dictionary enumerates in.
            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
            // Only the title's prefix is checked; the fields after it hold font and position. The
            // expected total below is 120.50 + 80.00 + 40.00 = 240.50 for kwota, 240.00 for
            // kwota_b and 0.50 difference.
            Assert.Contains(lines, line => line.StartsWith("WPLATPAR;STR;Zestawienie wpływów z parkomatów;"));
            // March to April only, in date and box order, and the takings totalled.
            Assert.Equal(new[]
            {
                "WPLATPAR;p01;1;2026-03-05 00:00:00;P-01 Rynek;K-11;120.50;120.00;0.50;",
                "WPLATPAR;p01;2;2026-03-05 00:00:00;P-02 Dworzec;K-12;80.00;80.00;0.00;",
                "WPLATPAR;p01;3;2026-04-02 00:00:00;P-01 Rynek;K-13;40.00;40.00;0.00;",
                "WPLATPAR;p02;;;;SUMA;240.50;240.00;0.50;",
            }, lines.Where(line => line.StartsWith("WPLATPAR;p0")));
            // The report's form and the panel's form are both disposed so neither outlives the
            // test.
            printer.MyForm.Dispose();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Mi02dru01PrintsTheStocktakeSheetWithItsCommitteeAndItsLinesInOrder()
        {
            EdenHost.Connect();
            // Inserts a unit, a warehouse, an inventory group with its committee and dates, and
            // sheet number 7 in that group, returning the sheet's id. The title checked below
            // joins nr_arkusza and opis_numeru_ark: 7 and '/INW' give 'NR 7/INW'.
            var arkusz = EdenHost.Scalar(
                "WITH j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('szt') RETURNING id), " +
                "m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('M01', 'Magazyn główny') RETURNING id), " +
                "g AS (INSERT INTO mg_grupy_inw (id_mg_magazyny, opis_numeru_ark, d_inw, d_spisu_od, d_spisu_do, przewodniczacy, czlonek1, os_materialna, rodzaj, sposob) " +
                "SELECT id, '/INW', '2026-03-31', '2026-03-30', '2026-03-31', 'Jan Prezes', 'Ola Spis', 'Piotr Magazynier', 'okresowa', 'spis z natury' FROM m RETURNING id) " +
                "INSERT INTO mg_asn_bc (id_mg_grupy_inw, nr_arkusza) SELECT id, 7 FROM g RETURNING id");
            // Both items take the highest unit id, which is the unit just inserted when no later
            // one exists. The lines go in as lporz 2 then 1, so the expected order shows the
            // report sorting by lporz; the sheet id is bound as parameter a.
            EdenHost.Execute(
                "WITH s AS (INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) VALUES ('S-2', 'Śruba M8', (SELECT max(id) FROM mg_jmiar)), ('N-1', 'Nakrętka M8', (SELECT max(id) FROM mg_jmiar)) RETURNING id, indek) " +
                "INSERT INTO mg_asn_bc_poz (id_mg_asn_bc, id_mg_slin, lporz, ilosc) SELECT :a, s.id, v.lporz, v.ilosc FROM (VALUES ('S-2', 2, 150.000), ('N-1', 1, 40.500)) v (indek, lporz, ilosc) JOIN s ON s.indek = v.indek",
                "a", arkusz);

            var panel = Open("MI02");
            // Selecting the sheet's row on the panel decides which sheet the report item prints.
            EdenPanels.SelectRow(panel, "id", arkusz);
            var printer = EdenPanels.RunReportItem(panel, "M1MI02DRU01", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
            Assert.Contains("MI02DRU01;STR;ARKUSZ SPISU Z NATURY NR 7/INW;Verdana;10;1;0;0;0;70;28;0;", lines);
            Assert.Contains("MI02DRU01;STR;MAGAZYN: M01 - Magazyn główny;Verdana;10;0;0;0;0;70;38;0;", lines);
            Assert.Contains("MI02DRU01;s01;;Przewodniczący:;Jan Prezes;Piotr Magazynier;;", lines);
            // d_spisu_od and d_spisu_do come out as dd.MM.yyyy followed by ' r.'.
            Assert.Contains("MI02DRU01;s01;;Spis rozpoczęto dnia: 30.03.2026 r.;;Spis zakończono dnia: 31.03.2026 r.;;", lines);
            // Lines by their number, not as entered; the sheet closes on the last one.
            Assert.Equal(new[]
            {
                "MI02DRU01;p03;1;N-1;Nakrętka M8;szt;40.500;;",
                "MI02DRU01;p03;2;S-2;Śruba M8;szt;150.000;;",
            }, lines.Where(line => line.StartsWith("MI02DRU01;p03;")));
            Assert.Contains("MI02DRU01;s01;;Spis zakończono na pozycji 2;;;;", lines);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void ZamwlasneListsTheOrdersLinesInTheSuppliersCurrencyAtTheRateWithTotalsPerOrderAndRegister()
        {
            EdenHost.Connect();
            // Two orders of register ZD under one project: order 1 with no currency and two lines,
            // order 2 in a currency at rate 4.3 with one line. Order 1: 100.000 × 3.2000 = 320.00
            // and 10.000 × 5.5000 = 55.00, together 375.00. Order 2 is priced from cena0w, not
            // cena0: 1.0000 × 4.3 = 4.3000 and 50.000 × 4.3000 = 215.00, so the register totals
            // 375.00 + 215.00 = 590.00. nr_projekt 12 and nr_projekt2 1 print as 12.1, and a NULL
            // ilosc_stan prints as 0.
            EdenHost.Execute(
                "WITH k AS (INSERT INTO kontr (skrot) VALUES ('Hurtownia Stal') RETURNING id), " +
                "kp AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id), " +
                "r AS (INSERT INTO mg_zam_rejestry (rejestr, nazwa, wl_ob) VALUES ('ZD', 'Zamówienia do dostawców', 'W') RETURNING id), " +
                "pr AS (INSERT INTO produkcja.projekt_rejestr (rejestr) VALUES ('PR') RETURNING id), " +
                "p AS (INSERT INTO produkcja.projekt (id_projekt_rejestr, rok_kal, nr_projekt, nr_projekt2) SELECT id, 2026, 12, 1 FROM pr RETURNING id), " +
                "w AS (INSERT INTO ks_waluta DEFAULT VALUES RETURNING id), " +
                "z AS (INSERT INTO mg_zam_wlasne (id_mg_zam_rejestry, rok_kal, numer, data, zlepr, id_kontr_perso, id_ks_waluta, kurs, id_projekt) " +
                "SELECT r.id, 2026, v.numer, v.data, 'K', kp.id, CASE WHEN v.numer = 2 THEN w.id END, 4.3, p.id FROM r, kp, w, p, (VALUES (1, '2026-03-02'::date), (2, '2026-03-09')) v (numer, data) RETURNING id, numer), " +
                "j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('kg') RETURNING id), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa) VALUES ('PR-10', 'Pręt 10 mm'), ('BL-2', 'Blacha 2 mm') RETURNING id, indek) " +
                "INSERT INTO mg_zam_wlasne_poz (id_mg_zam_wlasne, lporz, id_mg_slin, id_mg_jmiar, ilosc, cena0, cena0w, ilosc_stan) " +
                "SELECT z.id, v.lporz, s.id, j.id, v.ilosc, v.cena0, v.cena0w, v.stan FROM j, (VALUES " +
                "(1, 2, 'BL-2', 10.000, 5.5000, NULL::numeric, 4.000), (1, 1, 'PR-10', 100.000, 3.2000, NULL, NULL), (2, 1, 'PR-10', 50.000, 9.9999, 1.0000, NULL)) v (numer, lporz, indek, ilosc, cena0, cena0w, stan) " +
                "JOIN z ON z.numer = v.numer JOIN s ON s.indek = v.indek");

            var panel = Open("OR01");
            // An empty dictionary, so no report variables are set. The filter below drops the p01
            // lines and keeps the order lines and totals.
            var printer = M1Shipped.Report(panel, "M1ZAMWLASNE", new Dictionary<string, object>());

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
            Assert.Contains(lines, line => line.StartsWith("ZAMWLASNE;STR;Zestawienie zamówień do dostawcy;"));
            // Lines by order and line number; the foreign-currency order priced at its rate; a
            // total for an order of more than one line, and one for the register.
            Assert.Equal(new[]
            {
                "ZAMWLASNE;p02;1;ZD;1;2026-03-02 00:00:00;Hurtownia Stal;Pręt 10 mm;kg;100.000;3.2000;320.00;0;12.1;",
                "ZAMWLASNE;p02;2;ZD;1;2026-03-02 00:00:00;Hurtownia Stal;Blacha 2 mm;kg;10.000;5.5000;55.00;4.000;12.1;",
                "ZAMWLASNE;p03;;Razem;1;;;;;;;375.00;;;",
                "ZAMWLASNE;p02;3;ZD;2;2026-03-09 00:00:00;Hurtownia Stal;Pręt 10 mm;kg;50.000;4.3000;215.00;0;12.1;",
                "ZAMWLASNE;p04;;Razem;ZD;;;;;;;590.00;;;",
            }, lines.Where(line => line.StartsWith("ZAMWLASNE;p0") && !line.StartsWith("ZAMWLASNE;p01;")));
            printer.MyForm.Dispose();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Mgstacja02SumsTheFuelSoldToTheCustomerInTheMonthsByItemAndPriceAtGrossPrices()
        {
            EdenHost.Connect();
            // Three sales to one contractor in March, April and May 2026, each with one document;
            // netto_brutto is B in March and May and N in April. Positions join their sale by
            // month: March sells 40 l of ON at 6.50 and 20 l of PB95 at 6.80 less 5 % = 6.46,
            // April 10 l of ON at a net 6.50, and May's 99 l lie outside the range. April gross:
            // 6.50 × 1.23 = 7.9950, so 10 × 7.9950 = 79.95; in all 260.00 + 79.95 + 129.20 =
            // 469.15 over 70 l.
            EdenHost.Execute(
                "WITH r AS (INSERT INTO mg_rejestry (rejestr) VALUES ('PAL') RETURNING id), " +
                "k AS (INSERT INTO kontr (nip, nazwa1) VALUES ('5830001122', 'Trans-Bus') RETURNING id), " +
                "kp AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id), " +
                "z AS (INSERT INTO mg_spzap (spzap) VALUES ('G') RETURNING id), " +
                "m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('SP', 'Stacja paliw') RETURNING id), " +
                "d AS (INSERT INTO mg_dowody (typdo) VALUES ('WZP') RETURNING id), " +
                "j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('l') RETURNING id), " +
                "v AS (INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23) RETURNING id), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa) VALUES ('ON', 'Olej napędowy'), ('PB95', 'Benzyna 95') RETURNING id, indek), " +
                "sp AS (INSERT INTO mg_sprzedaz (id_mg_rejestry, id_mg_spzap, id_kontr_perso, netto_brutto, rok, mc, rok_kal, mc_kal) " +
                "SELECT r.id, z.id, kp.id, x.nb, 2026, x.mc, 2026, x.mc FROM r, z, kp, (VALUES (1, 'B', 3), (2, 'N', 4), (3, 'B', 5)) x (n, nb, mc) RETURNING id, mc), " +
                "w AS (INSERT INTO mg_velsavik (id_mg_sprzedaz, id_mg_magazyny, id_mg_dowody) SELECT sp.id, m.id, d.id FROM sp, m, d RETURNING id, id_mg_sprzedaz) " +
                "INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, id_mg_jmiar, id_sl_vat, opera, nazwa2, ilosc, ilosc_przel, cena0, cena1, cena2, pr_rabatu) " +
                "SELECT w.id, s.id, j.id, v.id, '2', x.nazwa2, x.ilosc, x.ilosc, 5.00, x.cena1, x.cena2, x.rabat FROM w JOIN sp ON sp.id = w.id_mg_sprzedaz, j, v, s, (VALUES " +
                "(3, 'ON', 'Olej napędowy', 40.000, 6.50, 6.50, 0.00), (4, 'ON', 'Olej napędowy', 10.000, 6.50, 6.50, 0.00), (3, 'PB95', 'Benzyna 95', 20.000, 6.80, 6.46, 5.00), " +
                "(5, 'ON', 'Olej napędowy', 99.000, 6.50, 6.50, 0.00)) x (mc, indek, nazwa2, ilosc, cena1, cena2, rabat) WHERE x.mc = sp.mc AND x.indek = s.indek");

            var panel = Open("SR01");
            // This report names its range roka/mca to rokb/mcb: March to April 2026.
            var printer = M1Shipped.Report(panel, "M1MGSTACJA02", new Dictionary<string, object> { ["roka"] = 2026, ["mca"] = 3, ["rokb"] = 2026, ["mcb"] = 4 });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
            Assert.Contains(lines, line => line.StartsWith("MGSTACJA02;STR;Sprzedaż dzienna kontrahent + asortyment;"));
            // March to April; the net-priced sale shown gross (6.50 + 23 %), the discounted one at its price after the discount.
            Assert.Equal(new[]
            {
                "MGSTACJA02;p01;1;PAL;ON;l;Olej napędowy;G;40.000;5.00;6.50;0.00;6.50;260.00;",
                "MGSTACJA02;p01;2;PAL;ON;l;Olej napędowy;G;10.000;5.00;7.9950;0.00;7.9950;79.95;",
                "MGSTACJA02;p01;3;PAL;PB95;l;Benzyna 95;G;20.000;5.00;6.80;5.00;6.46;129.20;",
                "MGSTACJA02;p02;;;Razem kontrahent:;;5830001122 Trans-Bus;;70.000;;;;;469.15;",
                "MGSTACJA02;p02;;;Razem;;;;70.000;;;;;469.15;",
            }, lines.Where(line => line.StartsWith("MGSTACJA02;p01;") || line.StartsWith("MGSTACJA02;p02;")));
            printer.MyForm.Dispose();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Mi02dru01OfASheetThatIsNotThereDrawsNothing()
        {
            // Nothing is inserted here; Open alone logs in, and the empty first dictionary sets no
            // report variables.
            var panel = Open("MI02");
            // The panel's sheet id saved as RapGrid's window saves it, of a sheet not there.
            var printer = M1Shipped.Report(panel, "M1MI02DRU01", new Dictionary<string, object>(), new Dictionary<string, object> { [":MI02.id"] = -1L });

            // Even with no sheet found, no dialog may open; the only result is an empty spooler.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // A00 stops after A90 finds no sheet: no header, no lines, no page.
            Assert.Empty(printer.myImage.Spooler.SelectMany(p => p.Value));
            printer.MyForm.Dispose();
            panel.MyForm.Dispose();
        }
    }
}
