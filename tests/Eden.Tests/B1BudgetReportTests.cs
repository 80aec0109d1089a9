/*
 * Checks B1 module reports end to end: each test seeds its rows with EdenHost SQL, opens a B1
 * panel (or, through M1Shipped.Spec, the spec panel of one header row, sometimes selecting a row
 * by id), clears the collected dialogs, runs a report item with EdenPanels.RunReportItem and
 * compares printed lines. Every test first asserts that the report raised no dialog, then reads
 * spooler entry 1 or S1ReportTests.AllLines, and disposes the printer's form at the end. Pickups,
 * Numberless and May share one waste-pickup fixture between the two ZESTWYWZGK tests, which seed
 * it in different years and answer with May of that year.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 014's reports on the panels of 121_b1_budget_panels.sql, started by their items (session of module B1).</summary>
    [Collection("Eden")]
    public class B1BudgetReportTests
    {
        /// <summary>
        /// One person has three lines on 11 March, entered as lporz 2, 1 and 3, the third with
        /// neither nominal nor overtime hours, plus one line on 12 March; the expected rows are
        /// lporz 1 then 2, so ordering, the hour filter and the day filter are tested together.
        /// </summary>
        [Fact]
        public void Bdr01mdru1PrintsTheDailyReportsStaffWithHoursInLineOrderUnderItsVersionAndDate()
        {
            EdenHost.Connect();
            // The BWERSJA entry '03' matches the wersja of both day rows, and its description is
            // what the header prints after "Dział:".
            var versions = EdenHost.Scalar("INSERT INTO firma_slownik (kods) VALUES ('BWERSJA') RETURNING id");
            EdenHost.Execute("INSERT INTO firma_slownik_poz (id_firma_slownik, kods, opis) VALUES (:s, '03', 'Budowy drogowe')", "s", versions);
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Wrona', 'Adam') RETURNING id");
            var day = EdenHost.Scalar("INSERT INTO ks_meldunekd (data, wersja) VALUES ('2026-03-11', '03') RETURNING id");
            // This second day shares the version, so its line (D2, Inny) turning up in the output
            // would mean the chosen day was not kept to.
            var other = EdenHost.Scalar("INSERT INTO ks_meldunekd (data, wersja) VALUES ('2026-03-12', '03') RETURNING id");
            EdenHost.Execute(
                "INSERT INTO ks_meldunekd_poz (id_ks_meldunekd, id_ka_perso, lporz, dzial, rodzaj_umowy, stanowisko, sub2, sub3, kierownik, lokalizacja, nadzorca, praca_nom, nadliczbowe, uwagi) VALUES " +
                "(:d, :p, 2, 'D1', 'Praca', 'Murarz', 'Z7', 'P1', 'Nowak', 'Rynek', 'Lis', '08:00', '01:30', 'deszcz'), " +
                "(:d, :p, 1, 'D1', 'Zlecenie', 'Pomocnik', 'Z7', 'P2', 'Nowak', 'Most', 'Lis', '04:00', NULL, NULL), " +
                "(:d, :p, 3, 'D1', 'Praca', 'Murarz', 'Z7', 'P1', 'Nowak', 'Rynek', 'Lis', NULL, NULL, 'bez godzin'), " +
                "(:o, :p, 1, 'D2', 'Praca', 'Inny', 'Z9', 'P9', 'Inny', 'Inna', 'Inny', '08:00', NULL, NULL)",
                "d", day, "o", other, "p", person);
            var panel = B1PanelTests.Open("edenbdr01mdrub1", "MMB1B1MELDUNEKD", "B1MELDUNEKD");
            // The report runs on the spec panel of the 11 March day rather than on the day list,
            // so the day it prints comes from this spec.
            var staff = M1Shipped.Spec(panel, day, "B1DR01MSPEC", "DR01MSPEC");
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(staff, "B1BDR01MDRU1", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The header lines and the rows are all read from spooler entry 1; the lporz 1 row's
            // NULL overtime and remarks print as empty fields.
            var page = printer.myImage.Spooler[1];
            Assert.Contains(page, line => line.StartsWith("BDR01MDRU1;STR;Dział: Budowy drogowe;"));
            Assert.Contains(page, line => line.StartsWith("BDR01MDRU1;STR;Data: 11.03.2026;"));
            // The chosen day's lines with hours only, in their order, numbered as printed (supervisor before location, as the captions).
            Assert.Equal(new[]
            {
                "BDR01MDRU1;p03;1;Wrona;Adam;D1;Zlecenie;Pomocnik;Z7;P2;Nowak;Lis;Most;04:00;;;",
                "BDR01MDRU1;p03;2;Wrona;Adam;D1;Praca;Murarz;Z7;P1;Nowak;Lis;Rynek;08:00;01:30;deszcz;",
            }, page.Where(line => line.StartsWith("BDR01MDRU1;p03;")));
            printer.MyForm.Dispose();
        }

        /// <summary>
        /// Run W/9 carries two pickups: lporz 1 confirmed, with a customer and the street Słoneczna
        /// 5, and lporz 2 unconfirmed, with no customer person.
        /// </summary>
        [Fact]
        public void Sr07drupPrintsTwoCopiesOfEachConfirmedPickupOfTheChosenRun()
        {
            EdenHost.Connect();
            // One statement chains the inserts through CTEs so each child row gets its parent's
            // id; the s CTE runs although the final SELECT never reads it, as PostgreSQL executes
            // every data-modifying CTE, and only the run's id comes back for selecting the row.
            var run = EdenHost.Scalar(
                "WITH t AS (INSERT INTO sl_trasa (numer, cykl) VALUES ('T5', 'Środa - Piaski') RETURNING id), " +
                "k AS (INSERT INTO kontr (skrot) VALUES ('Wspólnota Słoneczna') RETURNING id), " +
                "kp AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id), " +
                "w AS (INSERT INTO zallelor_wywoz (id_sl_trasa, numer, data, nr_rejestracyjny) SELECT id, 'W/9', '2026-03-04', 'KN 777' FROM t RETURNING id), " +
                "s AS (INSERT INTO zallelor_wywoz_spec (id_zallelor_wywoz, id_kontr_perso, zlepr, lporz, ulica_odb, potwierdzenie) " +
                "  SELECT w.id, kp.id, 'K', 1, 'ul. Słoneczna 5', true FROM w, kp UNION ALL SELECT w.id, NULL, NULL, 2, 'ul. Niepotwierdzona 1', false FROM w) " +
                "SELECT id FROM w");
            var panel = B1PanelTests.Open("edensr07drupb1", "MMB1SR07", "SR07");
            // The runs read anew: the tab opened moments ago by another test may show the rows it read then.
            panel.ControlPanelController.ReloadData(true);
            // The report prints the selected run, so the selection comes after the reload, on rows
            // that include this run.
            EdenPanels.SelectRow(panel, "id", run);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "B1SR07DRUP", true);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Only STR lines count here; their text is the third semicolon field, and null entries
            // of AllLines are skipped before StartsWith is called.
            var texts = S1ReportTests.AllLines(printer).Where(line => line != null && line.StartsWith("SR07DRUP;STR;")).Select(line => line.Split(';')[2]).ToList();
            // The confirmed pickup, twice (two copies on the page): customer, street, date, route; the unconfirmed one not at all.
            Assert.Equal(2, texts.Count(t => t == "Potwierdzenie wywozu"));
            Assert.Equal(2, texts.Count(t => t == "Wspólnota Słoneczna"));
            Assert.Equal(2, texts.Count(t => t == "ul. Słoneczna 5"));
            Assert.Equal(2, texts.Count(t => t == "04.03.2026"));
            Assert.Equal(2, texts.Count(t => t == "Środa - Piaski"));
            Assert.DoesNotContain("ul. Niepotwierdzona 1", texts);
            printer.MyForm.Dispose();
        }
        /// <summary>
        /// Of three objects only the 2031 one of version 31 qualifies: the 2030 one fails the year
        /// and the version 32 one has no pr_deklaracja row, so a single p01 line is expected.
        /// </summary>
        [Fact]
        public void RejzlecListsTheYearsObjectsOfDeclaredVersionsAsWorkOrdersWithTheirRemarks()
        {
            EdenHost.Connect();
            // Version 31's title ZGK is what turns position 4 and year 2031 into the order number
            // ZGK/4/2031.
            EdenHost.Execute("INSERT INTO pr_deklaracja (wersja, tytul) VALUES (31, 'ZGK')");
            var investor = EdenHost.Scalar("WITH k AS (INSERT INTO kontr (skrot) VALUES ('Gmina Piaski') RETURNING id) INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id");
            EdenHost.Execute(
                "INSERT INTO sl_obiekt (rok, wersja, pozycja, nr_obcy, data, zlepr, id_kontr_perso, zakres_robot, term_real_od, term_real_do, kwota_b, kwota_n, sub1, sub2, sub3, kierownik, uwagi, status2) VALUES " +
                "(2031, 31, 4, 'ZAM/8', '2031-02-03', 'K', :k, 'Chodnik', '2031-03-01', '2031-04-30', 123.00, 100.00, 'Z1', 'A', 'P7', 'Nowak', 'pilne', 'W toku'), " +
                "(2030, 31, 5, 'ZAM/OLD', '2030-02-03', NULL, NULL, NULL, NULL, NULL, 1, 1, NULL, NULL, NULL, NULL, NULL, NULL), " +
                "(2031, 32, 6, 'ZAM/BEZWERSJI', '2031-02-03', NULL, NULL, NULL, NULL, NULL, 1, 1, NULL, NULL, NULL, NULL, NULL, NULL)", "k", investor);
            var panel = B1PanelTests.Open("edenrejzlecb1", "MMB1B1MELDUNEKD", "B1MELDUNEKD");
            EdenHost.Dialogs.Clear();

            // rokKalc picks 2031 and druk_uwagi asks for the u01 remarks line holding "pilne"; the
            // filter below looks only at p01 and u0 lines, so the druk_zakres answer leaves no
            // trace in what is compared.
            var printer = EdenPanels.RunReportItem(panel, "B1REJZLEC", false, new Dictionary<string, object> { ["rokKalc"] = 2031, ["druk_uwagi"] = true, ["druk_zakres"] = false });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The date and the term dates print as full timestamps, kwota_b and kwota_n with two
            // decimals, and sub1 and sub2 joined by a space as "Z1 A".
            var page = printer.myImage.Spooler[1];
            Assert.Contains(page, line => line.StartsWith("REJZLEC;STR;Rejestr zleceń za rok 2031;"));
            // The year's objects whose version is declared: the order number of version title/position/year, the investor's short name; the remarks below.
            Assert.Equal(new[]
            {
                "REJZLEC;p01;1;ZAM/8;2031-02-03 00:00:00;ZGK/4/2031;Gmina Piaski;2031-03-01 00:00:00;2031-04-30 00:00:00;123.00;100.00;Z1 A;P7;Nowak;W toku;",
                "REJZLEC;u01;;Uwagi;pilne;;;",
            }, page.Where(line => line.StartsWith("REJZLEC;p01;") || line.StartsWith("REJZLEC;u0")));
            printer.MyForm.Dispose();
        }
        /// <summary>
        /// The contract is worth 1000 and its protocol's four stages 200, 150, 300 and 50; the
        /// third is selected and is the only one with an acceptance date.
        /// </summary>
        [Fact]
        public void ProtokolpecPrintsThePartialAcceptanceOfTheChosenStageWithTheValuesAcceptedBeforeAndLeft()
        {
            EdenHost.Connect();
            var contract = EdenHost.Scalar("INSERT INTO ks_umowy (nr_umowy, kwota_umo) VALUES ('U/12/2026', 1000.00) RETURNING id");
            // Kind 'C' is what the first s01 line prints as "częściowego", next to the stage's
            // number and its data.
            var protocol = EdenHost.Scalar("INSERT INTO ks_protokol (id_ks_umowy, rodzaj, d_umowy, termin_umowny, przedmiot_odb, reprezentant1, wykonawca1) " +
                "VALUES (:u, 'C', '2026-01-15', '30.06.2026', 'Remont dachu szkoły', 'Jan Nowak', 'Adam Lis') RETURNING id", "u", contract);
            // Stages 1 and 2 come before the chosen one: b = 200 + 150 = 350, so d = 300 + 350 =
            // 650.
            EdenHost.Execute("INSERT INTO ks_protokol_spec (id_ks_protokol, etap, data, wartosc_p) VALUES (:p, 1, '2026-02-10', 200.00), (:p, 2, '2026-03-10', 150.00)", "p", protocol);
            var stage = EdenHost.Scalar("INSERT INTO ks_protokol_spec (id_ks_protokol, etap, data, data_odb, wartosc_p) VALUES (:p, 3, '2026-04-10', '2026-04-12', 300.00) RETURNING id", "p", protocol);
            // Stage 4 follows the chosen stage and stays out of b: e = 1000 - 650 = 350, whereas
            // counting its 50 would give b = 400 and e = 300.
            EdenHost.Execute("INSERT INTO ks_protokol_spec (id_ks_protokol, etap, data, wartosc_p) VALUES (:p, 4, '2026-05-10', 50.00)", "p", protocol);
            var panel = B1PanelTests.Open("edenprotokolb1", "MMB1DR01G", "DR01G");
            // The protocol's stages (item "Etapy odbioru"), the third chosen.
            var stages = M1Shipped.Spec(panel, protocol, "B1DR01GSPEC", "DR01GSPEC");
            EdenPanels.SelectRow(stages, "id", stage);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(stages, "B1PROTOKOLPEC", true);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var lines = S1ReportTests.AllLines(printer);
            // A partial acceptance: the kind, stage and date, the contract's number and date.
            Assert.Contains("PROTOKOLPEC;s01;_______________________częściowego__________3__________10.04.2026;", lines);
            // The second s01 line carries the contract's number and its d_umowy, printed as
            // dd.MM.yyyy.
            Assert.Contains("PROTOKOLPEC;s01;_________________________________________U/12/2026___________15.01.2026;", lines);
            // a: this stage, b: the stages before it, c: the contract, d = a + b, e = c - d.
            Assert.Equal(new[] { "300.00", "350.00", "1000.00", "650.00", "350.00" },
                lines.Where(line => line.StartsWith("PROTOKOLPEC;p01;")).Select(line => line.Split(';')[3]));
            printer.MyForm.Dispose();
        }
        /// <summary>
        /// A protocol of kind 'K' with no contract and a single stage that lists a defect and the
        /// date data_u by which it is to be removed.
        /// </summary>
        [Fact]
        public void ProtokolpecPrintsTheStagesDefects()
        {
            EdenHost.Connect();
            var protocol = EdenHost.Scalar("INSERT INTO ks_protokol (rodzaj, przedmiot_odb) VALUES ('K', 'Remont elewacji') RETURNING id");
            var stage = EdenHost.Scalar("INSERT INTO ks_protokol_spec (id_ks_protokol, etap, data, data_odb, data_u, usterki) " +
                "VALUES (:p, 1, '2026-04-10', '2026-04-12', '2026-05-15', 'Pęknięty tynk przy oknie') RETURNING id", "p", protocol);
            var panel = B1PanelTests.Open("edenprotusterki", "MMB1DR01G", "DR01G");
            var stages = M1Shipped.Spec(panel, protocol, "B1DR01GSPEC", "DR01GSPEC");
            EdenPanels.SelectRow(stages, "id", stage);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(stages, "B1PROTOKOLPEC", true);

            // Section II: the acceptance date, then the stage's defects and the date they are to be removed by.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The defect text has to stand as a whole s01 field of its own.
            Assert.Contains("PROTOKOLPEC;s01;Pęknięty tynk przy oknie;", S1ReportTests.AllLines(printer));
            printer.MyForm.Dispose();
        }
        /// <summary>A route's runs of May (two) and June of the year, the pickups of a customer at one street and of no customer at another.</summary>
        private static void Pickups(int year)
        {
            // The value rows v are (number, day, month), so W/1 and W/2 fall on 6 and 20 May and
            // W/3 on 3 June; Blok 7 at Krótka 2 has 2 + 1 bins of kind 1 at 10, 1 + 0 of kind 2 at
            // 20 and 100 inhabitants on W/1 with no price, while Długa 5, on W/1 only and with no
            // customer, has 10 inhabitants at 2 each. W/3's nines lie in June and never belong in
            // a May report.
            EdenHost.Execute(
                "WITH t AS (INSERT INTO sl_trasa (numer, cykl) VALUES ('T9', 'Piątek - Centrum') RETURNING id), " +
                "k AS (INSERT INTO kontr (skrot) VALUES ('Blok 7') RETURNING id), " +
                "kp AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id), " +
                "w AS (INSERT INTO zallelor_wywoz (id_sl_trasa, numer, data, rok_kal, mc_kal) SELECT id, v.n, make_date(:r, v.m, v.d), :r, v.m FROM t, " +
                "  (VALUES ('W/1', 6, 5), ('W/2', 20, 5), ('W/3', 3, 6)) v (n, d, m) RETURNING id, numer) " +
                "INSERT INTO zallelor_wywoz_spec (id_zallelor_wywoz, id_kontr_perso, zlepr, ulica_odb, ilosc1, cena1, ilosc2, cena2, ilosc3, cena3, ilosc_m, cena_m) " +
                "SELECT w.id, kp.id, 'K', 'ul. Krótka 2', v.i1, 10, v.i2, 20, 0, 50, v.m, NULL FROM w, kp, (VALUES ('W/1', 2, 1, 100), ('W/2', 1, 0, NULL), ('W/3', 9, 9, 9)) v (n, i1, i2, m) WHERE v.n = w.numer " +
                "UNION ALL SELECT w.id, NULL, NULL, 'ul. Długa 5', 0, 0, 0, 0, 0, 0, 10, 2 FROM w WHERE w.numer = 'W/1'", "r", year);
        }

        /// <summary>The page's lines of the prefix in text order, the line numbers of p01 rows left out (the query sets no order of the customers).</summary>
        private static IEnumerable<string> Numberless(List<string> page, string prefix) =>
            page.Where(line => line.StartsWith(prefix)).Select(line => System.Text.RegularExpressions.Regex.Replace(line, @"^([A-Z0-9]+;p01;)\d+;", "$1#;")).OrderBy(l => l);

        /// <summary>The period answers of the waste reports: May of the year.</summary>
        private static Dictionary<string, object> May(int year) => new Dictionary<string, object>
        {
            ["WarSelekt"] = "", ["arok"] = year, ["amc"] = 5, ["brok"] = year, ["bmc"] = 5, ["rokKala"] = year, ["mcKala"] = 5, ["rokKalb"] = year, ["mcKalb"] = 5,
        };

        [Fact]
        public void Zestwywzgk2SumsTheMonthsPickupsPerCustomerAndStreetWithTheInhabitantsValue()
        {
            EdenHost.Connect();
            // The fixture goes into 2031, the year May(2031) then selects; the other waste test
            // uses 2032.
            Pickups(2031);
            var panel = B1PanelTests.Open("edenzestwywb1", "MMB1SR07", "SR07");
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "B1ZESTWYWZGK2", false, May(2031));

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Krótka: kind 1 is 3 × 10 = 30, kind 2 is 1 × 20 = 20, and 100 inhabitants are 3.4 m3
            // at 36.90 = 125.46, in all 175.46; Długa: 10 × 0.034 = 0.34 m3 at 2.00 each = 20.
            // RAZEM adds every column, the price column too: 36.90 + 2.00 = 38.90, 3.4 + 0.34 =
            // 3.74 and 175.46 + 20 = 195.46.
            var page = printer.myImage.Spooler[1];
            // May's pickups only, per customer and street: bins counted and valued, inhabitants times 0.034 m3, valued at
            // their price each (2.00) or, without one, at 36.90 a m3 (100 * 0.034 * 36.90 = 125.46); the line's and grand totals.
            Assert.Equal(new[]
            {
                "ZESTWYWZGK2;p01;#;;ul. Długa 5;0.0000;0;0.000000;0.0000;0;0.000000;0.0000;0;0.000000;0.3400000;2.00;20.000000;20.000000;",
                "ZESTWYWZGK2;p01;#;Blok 7;ul. Krótka 2;3.0000;0;30.000000;1.0000;0;20.000000;0.0000;0;0.000000;3.4000000;36.90;125.460000000;175.460000000;",
                "ZESTWYWZGK2;p02;;;RAZEM;3.0000;0;30.000000;1.0000;0;20.000000;0.0000;0;0.000000;3.7400000;38.90;145.460000000;195.460000000;",
            }.OrderBy(l => l), Numberless(page, "ZESTWYWZGK2;p0"));
            printer.MyForm.Dispose();
        }
        [Fact]
        public void ZestwywzgkSumsTheMonthsPickupsPerCustomerWithInhabitantsPerPersonOrPerM3AndLeavesOutPricesWhenAsked()
        {
            EdenHost.Connect();
            Pickups(2032);
            var panel = B1PanelTests.Open("edenzestwyw1b1", "MMB1SR07", "SR07");
            EdenHost.Dialogs.Clear();
            var answers = May(2032);
            // The copy of May's answers gains ceny = false, the only difference from the answers
            // of the ZESTWYWZGK2 run.
            answers["ceny"] = false;

            var printer = EdenPanels.RunReportItem(panel, "B1ZESTWYWZGK", false, answers);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Długa's inhabitants show as 10.0000 persons in the per-person column and 0 as m3,
            // Krótka's the other way round with 3.4000000 m3; the p04 line totals the counts and
            // p06 the values, 20 + 175.46 = 195.46.
            var page = printer.myImage.Spooler[1];
            // Per customer and street: counts and values, inhabitants per person where they have a price each (2.00, Długa),
            // else per m3 at 36.90 (Krótka); no price lines (p02, p05) when prices are left out; the totals.
            Assert.Equal(new[]
            {
                "ZESTWYWZGK;p01;#;;ul. Długa 5;Ilość;0.0000;0.0000;0.0000;10.0000;0;;",
                "ZESTWYWZGK;p03;;;;Wartość;0.000000;0.000000;0.000000;20.000000;0;20.000000;",
                "ZESTWYWZGK;p01;#;Blok 7;ul. Krótka 2;Ilość;3.0000;1.0000;0.0000;0;3.4000000;;",
                "ZESTWYWZGK;p03;;;;Wartość;30.000000;20.000000;0.000000;0;125.460000000;175.460000000;",
                "ZESTWYWZGK;p04;;;;Ilość;3.0000;1.0000;0.0000;10.0000;3.4000000;",
                "ZESTWYWZGK;p06;;;;Wartość;30.000000;20.000000;0.000000;20.000000;125.460000000;195.460000000;",
            }.OrderBy(l => l), Numberless(page, "ZESTWYWZGK;p0"));
            printer.MyForm.Dispose();
        }
    }
}
