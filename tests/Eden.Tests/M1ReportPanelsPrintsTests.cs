/*
 * Runs M1 report items on several panels and checks what they print. Each test seeds its own rows
 * with one SQL statement, opens the panel through Open or M1Shipped, and sometimes selects a row
 * or fills a tool-strip field first. It then runs the report item and keeps the printer's spooled
 * lines that match a regex, via Lines or directly from the spooler. The expected
 * semicolon-separated lines are matched against marker values such as a tax number or plate,
 * because rows from other tests in the "Eden" collection share the same tables. Numbered blanks
 * running numbers that those other rows shift, and each test disposes of its panel's form when
 * done.
 */
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 017's prints on the M1 panels shipped for them by 139_report_m1_panels_prints.sql, started by their items.</summary>
    [Collection("Eden")]
    public class M1ReportPanelsPrintsTests
    {
        /// <summary>
        /// Logs in a new user with the given arguments before the tab is opened, so the panel is
        /// created under that login; tests that open a second panel call M1Shipped.Tab directly and
        /// stay under the same login.
        /// </summary>
        private static MyControlPanel Open(string panel)
        {
            EdenHost.LogInNewUser("edenrapm1d", "Marek Magazyn", "Mag#2026drukM1", "Firma Magazynowa", "Gdańsk", "DEM", 1);
            return M1Shipped.Tab(panel);
        }

        /// <summary>
        /// Fails first if any dialog so far contains "Błąd", so a report that stopped on an error
        /// fails here rather than as a missing or mismatched line. The spooler's pages are ordered
        /// by key before being flattened, so lines come out in page order; the pattern is an
        /// unanchored regex, and callers anchor it with '^'.
        /// </summary>
        private static string[] Lines(MyPrinter printer, string pattern)
        {
            Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("Błąd"));
            return printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value)
                .Where(line => System.Text.RegularExpressions.Regex.IsMatch(line, pattern)).ToArray();
        }

        /// <summary>The panel's rows as a print lists them, its running number blanked (other tests' rows stand between).</summary>
        private static string[] Numbered(string[] lines, string mark)
        {
            // Only lines containing the plain-text mark are kept, then the digits after the
            // leading word and the p01 tag become '#': "MA01DRU01;p01;17;PZK;..." turns into
            // "MA01DRU01;p01;#;PZK;...". Lines with another tag or no number in that place come
            // back unchanged.
            return lines.Where(line => line.Contains(mark)).Select(line => System.Text.RegularExpressions.Regex.Replace(line, "^(\\w+;p01;)\\d+;", "$1#;")).ToArray();
        }

        [Fact]
        public void Pkps07druListsThePricesInForceAndFlagsAPriceNumberGivenTwiceForOneCustomerAndVehicle()
        {
            // The database connection comes before the seeding statement that needs it.
            EdenHost.Connect();
            // Seeds one customer and contact, one vehicle and four prices for them: price number 1
            // at two start dates, number 2 once, and number 3 starting far in the future. The
            // travel and convoy prices are the same on every row and are not among the printed
            // columns checked below.
            EdenHost.Execute(
                "WITH k AS (INSERT INTO kontr (skrot, nip) VALUES ('Drogbud', '555-11-22') RETURNING id), " +
                "kp AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id), " +
                "u AS (INSERT INTO zallelor_slurz (nr_rejestracyjny, nr_boczny, opis) VALUES ('GD 1234', '12', 'Koparka') RETURNING id) " +
                "INSERT INTO zallelor_cennik (data_od, zlepr, id_kontr_perso, id_zallelor_slurz, rozn_dn, opis, cena_efekt, cena_przejazd, cena_postoj, cena_konwoj) " +
                "SELECT v.d::date, 'Z1', kp.id, u.id, v.nr, v.opis, v.efekt, 5.00, v.postoj, 1.50 FROM kp, u, (VALUES " +
                "('2026-01-01', 1, 'Praca', 120.00, 40.00), ('2026-02-01', 1, 'Praca luty', 125.00, 45.00), ('2026-01-01', 2, 'Noc', 150.00, 50.00), " +
                "('2999-01-01', 3, 'Przyszła', 99.00, 9.00)) v (d, nr, opis, efekt, postoj)");

            var panel = Open("PKPS07");
            // Only p03 lines are the price rows; the filter on the customer's short name below
            // drops the rows of other tests.
            var lines = Lines(EdenPanels.RunReportItem(panel, "M1PKPS07DRU", false), "^PKPS07DRU;p03;");

            // Newest first within a price number; number 1 twice is flagged, the price not yet in force is left out.
            Assert.Equal(new[]
            {
                "PKPS07DRU;p03;2026-02-01 00:00:00;Z1 555-11-22;Drogbud;GD 1234  12  Koparka;;1;125.00;45.00;!!!;",
                "PKPS07DRU;p03;2026-01-01 00:00:00;Z1 555-11-22;Drogbud;GD 1234  12  Koparka;;1;120.00;40.00;!!!;",
                "PKPS07DRU;p03;2026-01-01 00:00:00;Z1 555-11-22;Drogbud;GD 1234  12  Koparka;;2;150.00;50.00;;",
            }, lines.Where(line => line.Contains(";Drogbud;")));
            // Disposed only once the assertion has passed; a failing assertion leaves the form
            // open.
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Mi05PrintsTheChosenPackagesCountedLinesWithTheirTotalAndTheYearsPackages()
        {
            EdenHost.Connect();
            var paczka = EdenHost.Scalar(
                "WITH m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('KR', 'Kraty') RETURNING id), " +
                "g AS (INSERT INTO mg_grupy_inw (id_mg_magazyny, grupa, rok, d_inw, d_spisu_od, d_spisu_do, przewodniczacy, czlonek1, os_materialna) " +
                "SELECT id, 'P1', 2026, '2026-12-31', '2026-12-30', '2026-12-31', 'Jan Prezes', 'Ewa Kowal', 'Piotr Magazynier' FROM m RETURNING id), " +
                "r AS (INSERT INTO kraty.kr_rejestry_zlec (rejestr) VALUES ('KZ') RETURNING id), " +
                "z AS (INSERT INTO kraty.kr_zlec (id_kr_rejestry_zlec, rok_kal, nr_zlec, nr_podzlec) SELECT id, 2026, 7, 1 FROM r RETURNING id), " +
                "p AS (INSERT INTO kraty.kr_paczki (paczkanr, id_kr_zlec) SELECT 4, id FROM z RETURNING id), " +
                "zs AS (INSERT INTO kraty.kr_zlec_spec (nazwa) VALUES ('Krata WEMA 30x30') RETURNING id), " +
                "zd AS (INSERT INTO kraty.kr_zlec_dodatki (nazwa) VALUES ('Zacisk') RETURNING id), " +
                "ps AS (INSERT INTO kraty.kr_paczki_spec (id_kr_paczki, lporz) SELECT p.id, v FROM p, (VALUES (2), (1)) v (v) RETURNING id, lporz), " +
                "i AS (INSERT INTO kraty.inw_paczki (id_mg_grupy_inw, rok, arkusz, id_kr_zlec, id_kr_paczki) SELECT g.id, 2026, 1, z.id, p.id FROM g, z, p RETURNING id), " +
                "s AS (INSERT INTO kraty.inw_paczki_spec (id_inw_paczki, id_kr_paczki_spec, id_kr_zlec_spec, id_kr_zlec_dodatki, ilosc_paczka) " +
                "SELECT i.id, ps.id, CASE WHEN ps.lporz = 1 THEN zs.id END, CASE WHEN ps.lporz = 2 THEN zd.id END, ps.lporz * 4 FROM i, ps, zs, zd) " +
                "SELECT id FROM i");

            var panel = Open("MI05");
            // The chosen package row is what the M1MI05DRU02 item prints.
            EdenPanels.SelectRow(panel, "id", paczka);
            // Keeps the header (STR) lines together with the line (p03) and total (p04) lines.
            var lines = Lines(EdenPanels.RunReportItem(panel, "M1MI05DRU02", false), "^MI05DRU02;(p0[34]|STR);");

            // Header lines carry more fields, so only their first three are compared, with the
            // trailing ';' put back.
            Assert.Contains("MI05DRU02;STR;MAGAZYN: KR - Kraty;", lines.Select(line => string.Join(";", line.Split(';').Take(3)) + ";"));
            Assert.Contains("MI05DRU02;STR;ZLECENIE: 7.1/KZ/2026 PACZKA: 4;", lines.Select(line => string.Join(";", line.Split(';').Take(3)) + ";"));
            // Printed by lporz although inserted in reverse order; the p04 total is 4 + 8 = 12.
            Assert.Equal(new[]
            {
                "MI05DRU02;p03;1;Krata WEMA 30x30;4.000;;",
                "MI05DRU02;p03;2;Zacisk;8.000;;",
                "MI05DRU02;p04;;RAZEM;12.000;;",
            }, lines.Where(line => !line.Contains(";STR;")));

            // The year's sheet (MI05DRU01) lists the packages of the current row's year (":MI05.rok").
            var sheet = Lines(EdenPanels.RunReportItem(panel, "M1MI05DRU01", false), "^MI05DRU01;p03;");
            // The order label is nr_zlec 7, nr_podzlec 1, register KZ and the order's calendar
            // year, followed by package number 4.
            Assert.Contains(sheet, line => line.Contains(";7.1/KZ/2026;4;"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Sr08druSumsTheWasteHandedOverInTheYearOnTheToolStripByWasteCodeInTonnes()
        {
            // The connection is opened before seeding, and the panel below is opened after it.
            EdenHost.Connect();
            // Seeds a waste-code dictionary entry for 170405, three kg items (two with that code,
            // DREWNO with none) and two sales whose rok_kal differ by one. Each sale gets a 'kpo'
            // link and a document numbered rok_kal − 2000, and the VALUES rows join on that
            // number: the 31 rows go to the later year, and the 30 row (7000 kg) goes to the
            // earlier one.
            EdenHost.Execute(
                "WITH f AS (INSERT INTO firma_slownik (kods) VALUES ('KOD_ODPADU') RETURNING id), " +
                "fp AS (INSERT INTO firma_slownik_poz (id_firma_slownik, kods, opis) SELECT id, '170405', 'Żelazo i stal' FROM f), " +
                "j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('kg') RETURNING id), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar, kod_odpadu) SELECT v.i, v.n, j.id, v.k FROM j, " +
                "(VALUES ('ZLOM-1', 'Złom stalowy', '170405'), ('ZLOM-2', 'Wióry stalowe', '170405'), ('DREWNO', 'Drewno', NULL)) v (i, n, k) RETURNING id, indek), " +
                "sp AS (INSERT INTO mg_sprzedaz (nr_faktury, rok_kal) VALUES (1, 2031), (2, 2030) RETURNING id, rok_kal), " +
                "pw AS (INSERT INTO powiazania (typ, id1, pole1, wartosc) SELECT 'kpo', id, '170405', '15' FROM sp), " +
                "d AS (INSERT INTO mg_velsavik (id_mg_sprzedaz, numer, data) SELECT id, rok_kal - 2000, '2026-05-05' FROM sp RETURNING id, numer) " +
                "INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, lporz, ilosc) " +
                "SELECT d.id, s.id, 1, v.ilosc FROM (VALUES (31, 'ZLOM-1', 1500.000), (31, 'ZLOM-2', 250.500), (31, 'DREWNO', 900.000), (30, 'ZLOM-1', 7000.000)) v (nr, indek, ilosc) " +
                "JOIN d ON d.numer = v.nr JOIN s ON s.indek = v.indek");

            var panel = Open("SR08");
            // Sets the year field by its item name on any tool strip; Single throws if no item or
            // more than one item has that name.
            panel.ToolStrips.SelectMany(strip => strip.Items.Cast<ToolStripItem>()).Single(item => item.Name == "SR08_f_rok_kal").Text = "2031";
            // Header (STR) and code (p02) lines are kept; the STR line is checked for the year
            // typed above.
            var lines = Lines(EdenPanels.RunReportItem(panel, "M1SR08DRU", false, "Nie"), "^SR08DRU;(p02|STR);");

            // Only the start of the header line is checked.
            Assert.Contains(lines, line => line.StartsWith("SR08DRU;STR;Roczne zestawienie przekazanych odpadów za rok 2031;"));
            // 2031's coded lines only (1.5 t + 0.2505 t), summed under their code and its name.
            Assert.Equal(new[] { "SR08DRU;p02;1;170405;Żelazo i stal;;;;;;1.75050;", "SR08DRU;p02;;Razem:;;;;;;;1.75050;" },
                lines.Where(line => line.StartsWith("SR08DRU;p02;")));
            // The form is disposed after both assertions have run.
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ma01dru01AndSa01dru01PrintTheirPanelsRowsWithTheRegistersWarehouseTypeAndNumbering()
        {
            EdenHost.Connect();
            // Seeds two document types, a warehouse, a bank and one register FVK; the WHERE keeps
            // only the WZK type for it, so the cross join yields a single register row.
            EdenHost.Execute(
                "WITH t AS (INSERT INTO mg_dowody (typdo, nazwa, opera, alg_wydruku, i_egzemplarzy, alg_glowki, alg_pozycji) VALUES " +
                "('WZK', 'Wydanie zewnętrzne', '-', 'MR01DETAL', 2, 'NAGLOWEK0', 'POZ1'), ('PZK', 'Przyjęcie zewnętrzne', '+', NULL, 1, NULL, NULL) RETURNING id, typdo), " +
                "m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('M01', 'Główny') RETURNING id), " +
                "b AS (INSERT INTO sl_bank (kods) VALUES ('PKO') RETURNING id) " +
                "INSERT INTO mg_rejestry (rejestr, nazwa, format_nr, numeracja, id_mg_magazyny, id_mg_dowody, netto_brutto, b_dekret_fk, id_sl_bank) " +
                "SELECT 'FVK', 'Faktury VAT', 'FV/#/RR', 'M', m.id, t.id, 'N', true, b.id FROM t, m, b WHERE t.typdo = 'WZK'");

            var panel = Open("MA01");
            // Disposed before the assertion so the MA01 form is closed even if the comparison
            // fails.
            var typy = Lines(EdenPanels.RunReportItem(panel, "M1MA01DRU01", false), "^MA01DRU01;p01;");
            // The MA01 form is closed before the second panel is opened below.
            panel.MyForm.Dispose();
            // By type, as the panel lists them.
            Assert.Equal(new[]
            {
                "MA01DRU01;p01;#;PZK;Przyjęcie zewnętrzne;+;;1;;;",
                "MA01DRU01;p01;#;WZK;Wydanie zewnętrzne;-;MR01DETAL;2;NAGLOWEK0;POZ1;",
            }, Numbered(typy, "ZK;"));

            // Opened without a new login, under the user Open logged in above.
            panel = M1Shipped.Tab("SA01");
            var rejestry = Lines(EdenPanels.RunReportItem(panel, "M1SA01DRU01", false), "^SA01DRU01;p01;");
            // Numeracja 'M' prints as "Miesiaczna" and the true b_dekret_fk prints as T. The '#'
            // inside the format FV/#/RR is data; Numbered only replaces the number right after
            // p01.
            Assert.Equal(new[] { "SA01DRU01;p01;#;FVK;Faktury VAT;FV/#/RR;Miesiaczna;M01;WZK;N;T;PKO;" }, Numbered(rejestry, ";FVK;"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pkprej2druListsTheRoadCardsOfItsPanelByNumberWithTheCustomersTaxNumberOperatorAndVehicle()
        {
            // The connection is opened before the road cards are seeded.
            EdenHost.Connect();
            // Cards 12 then 11 are inserted for one customer, operator and vehicle. The hours
            // worked and the total hours come from the same interval, so both columns print the
            // same time (08:00:00 and 08:30:00).
            EdenHost.Execute(
                "WITH k AS (INSERT INTO kontr (skrot, nip) VALUES ('Drogbud', '555-11-22') RETURNING id), " +
                "kp AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id), " +
                "p AS (INSERT INTO ka_perso (nazwisko, imie) VALUES ('Nowak', 'Adam') RETURNING id), " +
                "u AS (INSERT INTO zallelor_slurz (nr_rejestracyjny) VALUES ('GD 777') RETURNING id) " +
                "INSERT INTO zallelor_karty_drogowe (numer, data, id_kontr_perso, id_ka_perso, id_zallelor_slurz, godz_od, godz_do, stan_licznika_przed, stan_licznika_po, " +
                "konto, godz_ilosc, godz_pracy_ogolem, stawka_godz) " +
                "SELECT v.nr, v.d::date, kp.id, p.id, u.id, '07:00', v.dk::time, 100, 180, '501-1', v.g::interval, v.g::interval, 90.00 FROM kp, p, u, " +
                "(VALUES (12, '2026-03-02', '15:30', '8 hours 30 minutes'), (11, '2026-03-01', '15:00', '8 hours')) v (nr, d, dk, g)");

            var panel = Open("PKPREJ2");
            // p03 lines are the cards, printed by number even though 12 was inserted first.
            var lines = Lines(EdenPanels.RunReportItem(panel, "M1PKPREJ2DRU", false), "^PKPREJ2DRU;p03;");
            // By card number; start and end times, the hours worked and the rate in their columns.
            Assert.Equal(new[]
            {
                "PKPREJ2DRU;p03;11;2026-03-01 00:00:00;GD 777;555-11-22;Nowak Adam;07:00:00;15:00:00;100.00;180.00;501-1;08:00:00;;;;;08:00:00;;90.00;;;;;;;",
                "PKPREJ2DRU;p03;12;2026-03-02 00:00:00;GD 777;555-11-22;Nowak Adam;07:00:00;15:30:00;100.00;180.00;501-1;08:30:00;;;;;08:30:00;;90.00;;;;;;;",
            }, lines.Where(line => line.Contains(";GD 777;")));
            // The PKPREJ2 form is disposed after the comparison.
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bprr06druk6SplitsTheShipmentsTransportCostByOrderWeightAndItsDeliveriesAndLinesOpenBelowIt()
        {
            // The connection is opened before the shipment is seeded.
            EdenHost.Connect();
            // Two orders' packages on one delivery's pallet of a shipment costing 90.00: 2 t and 1 t.
            var ids = EdenHost.Scalar(
                "WITH k AS (INSERT INTO kontr (skrot) VALUES ('Ocynk-Pol') RETURNING id), " +
                "w AS (INSERT INTO kraty.kr_wysylki (id_kontr, datawys, rok_kal, k_transport) SELECT id, '2026-04-07', 2026, 90.00 FROM k RETURNING id), " +
                "wk AS (INSERT INTO kraty.kr_wysylki_kontr (id_kr_wysylki, lporz) SELECT id, 1 FROM w RETURNING id), " +
                "wp AS (INSERT INTO kraty.kr_wysylki_palety (id_kr_wysylki_kontr, lporz) SELECT id, 1 FROM wk RETURNING id), " +
                "r AS (INSERT INTO kraty.kr_rejestry_zlec (rejestr) VALUES ('KW') RETURNING id), " +
                "v (nr, rodzaj, waga) AS (VALUES (1, 'KZ1', 2.000), (2, 'KW1', 1.000)), " +
                "z AS (INSERT INTO kraty.kr_zlec (id_kr_rejestry_zlec, rok_kal, nr_zlec, nr_podzlec) SELECT r.id, 2026, v.nr, 1 FROM r, v RETURNING id, nr_zlec), " +
                "zs AS (INSERT INTO kraty.kr_zlec_spec (rodzaj) SELECT rodzaj FROM v RETURNING id, rodzaj), " +
                "p AS (INSERT INTO kraty.kr_paczki (paczkanr, id_kr_zlec) SELECT z.nr_zlec, z.id FROM z RETURNING id, id_kr_zlec), " +
                "ps AS (INSERT INTO kraty.kr_paczki_spec (id_kr_paczki, id_kr_zlec_spec, waga1) " +
                "SELECT p.id, zs.id, v.waga FROM p JOIN z ON z.id = p.id_kr_zlec JOIN v ON v.nr = z.nr_zlec JOIN zs ON zs.rodzaj = v.rodzaj), " +
                "ws AS (INSERT INTO kraty.kr_wysylki_spec (id_kr_wysylki_palety, id_kr_paczki) SELECT wp.id, p.id FROM wp, p RETURNING id) " +
                "SELECT w.id || ',' || wk.id FROM w, wk").ToString().Split(',');

            var panel = Open("PRR06");
            // The shipment row is selected so the item prints its cost split.
            EdenPanels.SelectRow(panel, "id", long.Parse(ids[0]));
            // Header (STR), order (p01) and total (p02) lines are kept.
            var lines = Lines(EdenPanels.RunReportItem(panel, "M1BPRR06DRUK6", false), "^BPRR06DRUK6;(p0[12]|STR);");
            // The header starts with the customer's short name and the shipment date as
            // dd.MM.yyyy.
            Assert.Contains(lines, line => line.StartsWith("BPRR06DRUK6;STR;Ocynk-Pol z dnia 07.04.2026 r.;"));
            // 2/3 and 1/3 of the cost, the last order taking the rest to 100 % and to the full cost.
            Assert.Equal(new[]
            {
                "BPRR06DRUK6;p01;1;2026/KW/00001.1;503;2.00;66.66666667 %;60.00;",
                "BPRR06DRUK6;p01;2;2026/KW/00002.1;501;1.00;33.33333333 %;30.00;",
                "BPRR06DRUK6;p02;;;RAZEM;3.00;100.00000000 %;90.00;",
            }, lines.Where(line => !line.Contains(";STR;")));

            // The shipment's deliveries, and a delivery's lines, open from their items with no error.
            EdenHost.Dialogs.Clear();
            // Opens the deliveries of the selected shipment from their item; the next call opens
            // the lines of the delivery returned with it from that child panel.
            var dostawy = M1Shipped.Spec(panel, long.Parse(ids[0]), "M1PRR06KSPEC", "PRR06KSPEC");
            var pozycje = M1Shipped.Spec(dostawy, long.Parse(ids[1]), "M1PRR06KPOZ", "PRR06KPOZ");
            // The message lists every dialog raised, so a failure shows what opened.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // One line for each of the two packages put on the delivery's pallet.
            Assert.Equal(2, pozycje.ControlPanelController.Count);
            // Only the top panel's form is disposed here.
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Mi04dru02SumsTheGroupsCountAgainstItsStockCardsAtPurchasePricesWithTheDifferences()
        {
            // The connection is opened before the stock-difference rows are seeded.
            EdenHost.Connect();
            // Returns the mg_roznice_inw id. The group has b_cena3 false and cena3 NULL. S-4 is
            // counted 8 against 10 on the cards at 1.50, and N-4 is counted 5 against 4 at 2.00.
            // Cards: 10 + 4 = 14 pcs, 15.00 + 8.00 = 23.00; count: 8 + 5 = 13 pcs, 12.00 + 10.00 =
            // 22.00.
            var roznice = EdenHost.Scalar(
                "WITH j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('szt') RETURNING id), " +
                "m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('M04R', 'Magazyn różnic') RETURNING id), " +
                "g AS (INSERT INTO mg_grupy_inw (id_mg_magazyny, grupa, rok, d_inw, d_spisu_od, d_spisu_do, przewodniczacy, os_materialna, b_cena3) " +
                "SELECT id, 'G4R', 2026, '2026-06-30', '2026-06-29', '2026-06-30', 'Jan Prezes', 'Piotr Magazynier', false FROM m RETURNING id), " +
                "a AS (INSERT INTO mg_asn_zc (id_mg_grupy_inw, nr_arkusza) SELECT id, 1 FROM g RETURNING id), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) SELECT v.i, v.n, j.id FROM j, (VALUES ('S-4', 'Śruba M4'), ('N-4', 'Nakrętka M4')) v (i, n) RETURNING id, indek), " +
                "p AS (INSERT INTO mg_asn_zc_poz (id_mg_asn_zc, id_mg_slin, lporz, i_spisana, i_kartotek, cena, cena3) " +
                "SELECT a.id, s.id, v.lp, v.spis, v.kart, v.cena, NULL FROM a, (VALUES ('S-4', 1, 8.000, 10.000, 1.50), ('N-4', 2, 5.000, 4.000, 2.00)) v (indek, lp, spis, kart, cena) " +
                "JOIN s ON s.indek = v.indek), " +
                "r AS (INSERT INTO mg_roznice_inw (id_mg_grupy_inw) SELECT id FROM g RETURNING id) SELECT id FROM r");

            var panel = Open("MI04");
            EdenPanels.SelectRow(panel, "id", roznice);
            // Only p03 group lines are kept; the group code selects this test's line.
            var lines = Lines(EdenPanels.RunReportItem(panel, "M1MI04DRU02", false), "^MI04DRU02;p03;");
            // Stock cards 14 pcs worth 23.00, counted 13 pcs worth 22.00: the cards exceed the count by 1 pc and 1.00.
            Assert.Equal(new[] { "MI04DRU02;p03;G4R;M04R Magazyn różnic;2026-06-30 00:00:00;14.000;23.00;13.000;22.00;1.000;1.00;" },
                lines.Where(line => line.Contains(";G4R;")));
            // The MI04 form is disposed after the assertion.
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Mi04dru02TotalsAtRetailPricesOnlyTheGroupsWhoseRetailLinePrints()
        {
            // Seeds groups G4D (b_cena3 true) and G4N (false), one sheet each, with the same line
            // on both: 2 counted, 3 on the cards, 1.00 purchase, 4.00 retail. The statement
            // returns the difference row of G4D only.
            EdenHost.Connect();
            // A group priced at retail (its retail line p04 prints) and one not, each 3 pcs on the cards, 2 counted, at 1.00 and 4.00 retail.
            var roznice = EdenHost.Scalar(
                "WITH j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('szt') RETURNING id), " +
                "m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('M04D', 'Magazyn detalu') RETURNING id), " +
                "g AS (INSERT INTO mg_grupy_inw (id_mg_magazyny, grupa, rok, d_inw, d_spisu_od, d_spisu_do, przewodniczacy, os_materialna, b_cena3) " +
                "SELECT m.id, v.g, 2026, '2026-07-31', '2026-07-30', '2026-07-31', 'Jan Prezes', 'Piotr Magazynier', v.b FROM m, (VALUES ('G4D', true), ('G4N', false)) v (g, b) RETURNING id, grupa), " +
                "a AS (INSERT INTO mg_asn_zc (id_mg_grupy_inw, nr_arkusza) SELECT id, 1 FROM g RETURNING id), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) SELECT 'D-4', 'Dźwignia', id FROM j RETURNING id), " +
                "p AS (INSERT INTO mg_asn_zc_poz (id_mg_asn_zc, id_mg_slin, lporz, i_spisana, i_kartotek, cena, cena3) SELECT a.id, s.id, 1, 2.000, 3.000, 1.00, 4.00 FROM a, s), " +
                "r AS (INSERT INTO mg_roznice_inw (id_mg_grupy_inw) SELECT id FROM g RETURNING id, id_mg_grupy_inw) " +
                "SELECT r.id FROM r JOIN g ON g.id = r.id_mg_grupy_inw WHERE g.grupa = 'G4D'");

            var panel = Open("MI04");
            EdenPanels.SelectRow(panel, "id", roznice);
            // Retail lines (p04) and the retail total (p06) are kept.
            var lines = Lines(EdenPanels.RunReportItem(panel, "M1MI04DRU02", false), "^MI04DRU02;p0[46];");
            panel.MyForm.Dispose();
            // The retail total (p06) is the sum of the retail lines printed (other tests' groups stand among them), not of G4N's too.
            decimal[] Tail(string line) => line.Split(';').Reverse().Skip(1).Take(6).Reverse()
                .Select(v => System.Text.RegularExpressions.Regex.Replace(v, "\\s", "")).Select(v => v == "" ? 0m : decimal.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            // Tail takes the six fields before the trailing empty one that the final ';' leaves,
            // strips whitespace and reads empty as 0. For "...;3.000;12.00;2.000;8.00;1.000;4.00;"
            // that gives [3, 12, 2, 8, 1, 4].
            var retail = lines.Where(line => line.StartsWith("MI04DRU02;p04;")).Select(Tail).ToArray();
            // Compares the total with the column-wise sum of every p04 line printed. A total that
            // also counted G4N, whose p04 line does not print, would exceed that sum by G4N's
            // values.
            Assert.Equal(Enumerable.Range(0, 6).Select(k => retail.Sum(t => t[k])), Tail(lines.Single(line => line.StartsWith("MI04DRU02;p06;"))));
        }

        [Fact]
        public void Mi05dru01ListsOnlyTheChosenPackagesGroupUnderItsWarehouse()
        {
            // The connection is opened before the two groups are seeded.
            EdenHost.Connect();
            // One year, two groups in two warehouses, a package counted in each.
            var paczka = EdenHost.Scalar(
                "WITH m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('KA', 'Kraty A'), ('KB', 'Kraty B') RETURNING id, magazyn), " +
                "g AS (INSERT INTO mg_grupy_inw (id_mg_magazyny, grupa, rok, d_inw, d_spisu_od, d_spisu_do, przewodniczacy, os_materialna) " +
                "SELECT id, 'P' || magazyn, 2031, '2031-12-31', '2031-12-30', '2031-12-31', 'Jan Prezes', 'Piotr Magazynier' FROM m RETURNING id, grupa), " +
                "r AS (INSERT INTO kraty.kr_rejestry_zlec (rejestr) VALUES ('KY') RETURNING id), " +
                "z AS (INSERT INTO kraty.kr_zlec (id_kr_rejestry_zlec, rok_kal, nr_zlec, nr_podzlec) SELECT id, 2031, 9, 1 FROM r RETURNING id), " +
                "p AS (INSERT INTO kraty.kr_paczki (paczkanr, id_kr_zlec) SELECT v, z.id FROM z, (VALUES (1), (2)) v (v) RETURNING id, paczkanr), " +
                "i AS (INSERT INTO kraty.inw_paczki (id_mg_grupy_inw, rok, arkusz, id_kr_zlec, id_kr_paczki) SELECT g.id, 2031, 1, z.id, p.id FROM g, z, p " +
                "WHERE (g.grupa, p.paczkanr) IN (('PKA', 1), ('PKB', 2)) RETURNING id, id_kr_paczki) " +
                "SELECT i.id FROM i JOIN p ON p.id = i.id_kr_paczki WHERE p.paczkanr = 1");

            var panel = Open("MI05");
            // The selected row belongs to PKA, whose warehouse KA limits the sheet.
            EdenPanels.SelectRow(panel, "id", paczka);
            // The sheet is run only after the PKA package row is selected above.
            var sheet = Lines(EdenPanels.RunReportItem(panel, "M1MI05DRU01", false), "^MI05DRU01;p03;");
            // Disposed before the assertions, which only read the lines already collected.
            panel.MyForm.Dispose();
            // Warehouse KA's sheet: its package 1, not KB's package 2 of the same year.
            Assert.Contains(sheet, line => line.Contains(";9.1/KY/2031;1;"));
            // Package 2 is in the same year and order but in the other warehouse's group.
            Assert.DoesNotContain(sheet, line => line.Contains(";9.1/KY/2031;2;"));
        }

        [Fact]
        public void Ms01dru01PrintsTheItemsWithTheirDistinguisherGroupUnitAndVatAndTheirBarCodesOpenBelow()
        {
            // The connection is opened before the item is seeded.
            EdenHost.Connect();
            // Returns the id of item ZL-S10; the same bar code goes on the item and into
            // mg_kody_kreskowe, which the bar-code panel below lists.
            var sruba = EdenHost.Scalar(
                "WITH j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('szt') RETURNING id), " +
                "a AS (INSERT INTO mg_aslin (aslin) VALUES ('TOW') RETURNING id), " +
                "g AS (INSERT INTO mg_grupy (kods) VALUES ('ZL') RETURNING id), " +
                "v AS (INSERT INTO sl_vat (st_vat) VALUES ('23') RETURNING id), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar, id_mg_aslin, id_mg_grupy, id_sl_vat, kod_kreskowy, pkwiu) " +
                "SELECT 'ZL-S10', 'Śruba M10', j.id, a.id, g.id, v.id, '5901234123457', '25.94' FROM j, a, g, v RETURNING id), " +
                "k AS (INSERT INTO mg_kody_kreskowe (id_mg_slin, kod_kreskowy) SELECT id, '5901234123457' FROM s) SELECT id FROM s");

            var panel = Open("MS01");
            var lines = Lines(EdenPanels.RunReportItem(panel, "M1MS01DRU01", false), "^MS01DRU01;p01;");
            // Columns in order: type TOW, group ZL, index, bar code, unit, name, VAT rate and the
            // pkwiu value.
            Assert.Equal(new[] { "MS01DRU01;p01;#;TOW;ZL;ZL-S10;5901234123457;szt;Śruba M10;23;25.94;" }, Numbered(lines, ";ZL-S10;"));

            EdenHost.Dialogs.Clear();
            // Opens the item's bar codes from their item, using the item id as the parent row.
            var kody = M1Shipped.Spec(panel, sruba, "M1MS01KK", "MS01KK");
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Reads the bar code from the current row of the child panel.
            Assert.Equal("5901234123457", kody.ControlPanelController.GetCellValue("kod_kreskowy"));
            // Only MS01's form is disposed, after the child panel's checks.
            panel.MyForm.Dispose();
        }

        [Fact]
        public void TheProductionStatisticsRefuseAMonthRangeOverTwoYearsAndTheGalvanizingShippingReportAMissingVersion()
        {
            // No seeding is needed; both reports stop before printing.
            var panel = Open("PRP14");
            EdenHost.Dialogs.Clear();
            // The month range runs from month 11 of one year to month 2 of the next.
            var printer = EdenPanels.RunReportItem(panel, "M1KRSTAT02", false,
                new System.Collections.Generic.Dictionary<string, object> { ["arok"] = 2025, ["amc"] = 11, ["brok"] = 2026, ["bmc"] = 2 });
            // The refusal comes as a dialog rather than an exception.
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Źle podany zakres miesięcy dla raportu produkcji."));
            // Read straight from the spooler, since Lines would not assert that nothing printed.
            Assert.DoesNotContain(printer.myImage.Spooler.SelectMany(p => p.Value), line => line.StartsWith("KRSTAT02;p"));
            // The PRP14 form is disposed before the OCR02 panel is opened.
            panel.MyForm.Dispose();

            // Opened under the same login, with no version given in the selection.
            panel = M1Shipped.Tab("OCR02");
            EdenHost.Dialogs.Clear();
            EdenPanels.RunReportItem(panel, "M1RAPORTSPECYCJA", false);
            // Assert.Single also requires that this message is the only dialog.
            Assert.Contains("Raport wymaga podania 'Wersji' w selekcji", Assert.Single(EdenHost.Dialogs));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void WeryfabmanListsTheMonthsSubscriptionsWithTheirPlatesLeavingOutBearerTicketsTheSpaRegisterAndOtherItems()
        {
            EdenHost.Connect();
            // Five sales: only 801 (register ABW, item S1-MC, in the chosen month, with a plate)
            // should print. 802 is item 1T-TYG with plate 'Okaziciel', 803 is in register SPA, 804
            // starts the month after and 805 is item KARTA.
            EdenHost.Execute(
                "WITH r AS (INSERT INTO mg_rejestry (rejestr) VALUES ('ABW'), ('SPA') RETURNING id, rejestr), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa) VALUES ('S1-MC', 'Abonament miesięczny'), ('1T-TYG', 'Abonament tygodniowy'), ('KARTA', 'Karta postojowa') RETURNING id, indek), " +
                "v (nr, rej, indek, d_od, d_do, tablica) AS (VALUES (801, 'ABW', 'S1-MC', '2031-03-01', '2031-03-31', 'GD 100AB'), " +
                "(802, 'ABW', '1T-TYG', '2031-02-25', '2031-03-03', 'Okaziciel'), (803, 'SPA', 'S1-MC', '2031-03-01', '2031-03-31', 'GD 200CD'), " +
                "(804, 'ABW', 'S1-MC', '2031-04-01', '2031-04-30', 'GD 300EF'), (805, 'ABW', 'KARTA', '2031-03-01', '2031-03-31', 'GD 400GH')), " +
                "sp AS (INSERT INTO mg_sprzedaz (nr_faktury, id_mg_rejestry, d_sprzedazy, time_add) " +
                "SELECT v.nr, r.id, '2031-02-20', '2031-02-20 10:15' FROM v JOIN r ON r.rejestr = v.rej RETURNING id, nr_faktury), " +
                "d AS (INSERT INTO mg_velsavik (id_mg_sprzedaz, numer) SELECT id, nr_faktury FROM sp RETURNING id, numer), " +
                "p AS (INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, lporz, ilosc, d_od, d_do, il_mc) " +
                "SELECT d.id, s.id, 1, 1, v.d_od::date, v.d_do::date, 1 FROM v JOIN d ON d.numer = v.nr JOIN s ON s.indek = v.indek RETURNING id, id_mg_velsavik) " +
                "INSERT INTO mg_serie (id_mg_velsavik_pozycje, nr_rejestracyjny) SELECT p.id, v.tablica FROM p JOIN d ON d.id = p.id_mg_velsavik JOIN v ON v.nr = d.numer");

            var panel = Open("SR06");
            // Runs the item with an empty selection and the year and month (3) to check.
            var printer = M1Shipped.Report(panel, "M1WERYFABMAN", new System.Collections.Generic.Dictionary<string, object>
            {
                ["WarSelekt"] = "", ["rokKala"] = 2031, ["mcKala"] = 3,
            });
            // Read straight from the spooler: Lines' check would pass here too, but this test
            // expects a dialog.
            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).Where(line => line.StartsWith("WERYFABMAN;p01;")).ToArray();
            // The March subscription of the ABW register only, from its start at 8:00; the export folder Q:\!!Import is not there.
            Assert.Equal(new[] { "WERYFABMAN;p01;1;ABW / 801;S1-MC;Abonament miesięczny;2031-03-01 00:00:00;08:00;2031-03-31 00:00:00;1;GD 100AB;" }, lines);
            // The folder check reports through a dialog while the lines still print.
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Brak katalogu '!!Import' na dysku sieciowym 'Q'"));
            // The SR06 form is disposed after both checks.
            panel.MyForm.Dispose();
        }

        [Fact]
        public void WeryfabmanListsASubscriptionWhoseLineHasNoPlate()
        {
            // The connection is opened before the sale is seeded.
            EdenHost.Connect();
            // One sale 811 in register ABN whose single line gets no mg_serie row, so no plate.
            EdenHost.Execute(
                "WITH r AS (INSERT INTO mg_rejestry (rejestr) VALUES ('ABN') RETURNING id), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa) VALUES ('S0-ROK', 'Abonament roczny') RETURNING id), " +
                "sp AS (INSERT INTO mg_sprzedaz (nr_faktury, id_mg_rejestry, d_sprzedazy, time_add) SELECT 811, id, '2033-04-20', '2033-04-20 09:00' FROM r RETURNING id, nr_faktury), " +
                "d AS (INSERT INTO mg_velsavik (id_mg_sprzedaz, numer) SELECT id, nr_faktury FROM sp RETURNING id) " +
                "INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, lporz, ilosc, d_od, d_do, il_mc) SELECT d.id, s.id, 1, 1, DATE '2033-05-01', DATE '2033-05-31', 1 FROM d, s");

            var panel = Open("SR06");
            // The year and month (5) select the line's period.
            var printer = M1Shipped.Report(panel, "M1WERYFABMAN", new System.Collections.Generic.Dictionary<string, object>
            {
                ["WarSelekt"] = "", ["rokKala"] = 2033, ["mcKala"] = 5,
            });
            // The same p01 filter as the test above.
            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).Where(line => line.StartsWith("WERYFABMAN;p01;")).ToArray();
            // No series row, so no plate: still a subscription to verify, not a bearer ticket.
            Assert.Equal(new[] { "WERYFABMAN;p01;1;ABN / 811;S0-ROK;Abonament roczny;2033-05-01 00:00:00;08:00;2033-05-31 00:00:00;1;;" }, lines);
            // The SR06 form is disposed after the comparison.
            panel.MyForm.Dispose();
        }
    }
}
