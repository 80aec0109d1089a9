/*
 * Each test fills the budget tables with rows that should and should not count, opens the panel as
 * a new B1 user (some with a module month), clicks the item with its queued answers and reads the
 * result. Results come back as one aggregated SQL string or as grid lookups. Setup values are
 * chosen so that every exclusion rule shows in the expected text: a later month, other books,
 * another year, an ended contract or a row already present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// The budget's buttons that call the server functions of 153_b1_budget_functions.sql, each started by its
    /// item: the plan's and execution's state of a month (BDR01DZ on DR01C, BDR01DF and the topic/task control
    /// BDR01TEMZAD on DR01D), the daily report's staff and their hours in the objects' reports (BDR01MSPECB/D on
    /// DR01MSPEC), the month's reports from the executions and from the previous month (BDS12PO/PP on DS12), a field of
    /// the execution documents (BDR02DU on DR02D), and a waste run's weight coefficient (report WSPOLZGK on SR07).
    /// </summary>
    [Collection("Eden")]
    public class B1BudgetFunctionTests
    {
        /// <summary>
        /// The recorded dialogs joined by " | ", used both for Contains checks and as assertion
        /// messages.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        [Fact]
        public void Bdr01dzSetsTheMonthsPlanStateFromTheYearsPlanDocumentsUpToTheMonth()
        {
            EdenHost.Connect();
            // Books 1 of 2026: the documents of months 10 and 11 count for month 11; month 12 and books 2 do not.
            var d10 = EdenHost.Scalar("INSERT INTO budzet.plan_dok (rok, mc, wersja, ksiegi) VALUES (2026, 10, 3, 1) RETURNING id");
            // Months 10 and 11 of books 1 count for month 11; month 12 (d12) and books 2 (other)
            // must not.
            var d11 = EdenHost.Scalar("INSERT INTO budzet.plan_dok (rok, mc, wersja, ksiegi) VALUES (2026, 11, 3, 1) RETURNING id");
            var d12 = EdenHost.Scalar("INSERT INTO budzet.plan_dok (rok, mc, wersja, ksiegi) VALUES (2026, 12, 3, 1) RETURNING id");
            var other = EdenHost.Scalar("INSERT INTO budzet.plan_dok (rok, mc, wersja, ksiegi) VALUES (2026, 11, 3, 2) RETURNING id");
            // For 401 DZ-A, kw_plan0 sums to 100 + 50 = 150 and kw_plan_zycz to 90 + 40 = 130. For
            // 402 DZ-B, 30 is planned and the NULL wish shows as 0 through coalesce. The 7 of
            // month 12 and the 1000 of books 2 drop out.
            EdenHost.Execute("INSERT INTO ks_plandow_poz (id_ks_plandow, konto, sub1, kw_plan0, kw_plan_zycz) VALUES " +
                "(:a, '401', 'DZ-A', 100, 90), (:b, '401', 'DZ-A', 50, 40), (:b, '402', 'DZ-B', 30, NULL), (:c, '401', 'DZ-A', 7, 7), (:k, '401', 'DZ-A', 1000, 1000)",
                "a", d10, "b", d11, "c", d12, "k", other);
            // A state row the plan no longer holds: its plan comes to 0, its execution stays.
            EdenHost.Execute("INSERT INTO ks_planzsz (rok, mc, ksiegi, wersja, konto, sub1, kw_plan, kw_wyk) VALUES (2026, 11, 1, 3, '409', 'DZ-C', 80, 5)");
            // The fourth argument opens the panel at module month 11, the month whose state
            // BDR01DZ rebuilds.
            var panel = B1PanelTests.Open("edenbdr01dzb1", "MMB1DR01C", "DR01C", 11);
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "BDR01DZ", "Yes", "OK");

            Assert.True(Dialogs.Contains("zostało zakończone"), Dialogs);
            // The ordered string_agg gives one row per account: the two summed rows, then 409 DZ-C
            // with its plan at 0 and its execution of 5 kept.
            Assert.Equal("401 DZ-A 150.00 130.00 0.00 | 402 DZ-B 30.00 0.00 0.00 | 409 DZ-C 0.00 0.00 5.00", EdenHost.Scalar(
                "SELECT string_agg(konto || ' ' || sub1 || ' ' || kw_plan || ' ' || coalesce(kw_plan_zycz, 0) || ' ' || kw_wyk, ' | ' ORDER BY konto) " +
                "FROM ks_planzsz WHERE (rok, mc, ksiegi) = (2026, 11, 1) AND sub1 LIKE 'DZ-%'"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bdr01dfSetsTheMonthsExecutionStateFromTheYearsExecutionUpToTheMonth()
        {
            EdenHost.Connect();
            // For month 11, 401 DF-A sums month 10's 20 and month 11's 5 to 25; month 12's 99 is
            // past the month. 403 DF-B has only 7.
            EdenHost.Execute("INSERT INTO ks_planobroty (rok, mc, ksiegi, wersja, konto, sub1, kwota) VALUES " +
                "(2026, 10, 1, 3, '401', 'DF-A', 20), (2026, 11, 1, 3, '401', 'DF-A', 5), (2026, 12, 1, 3, '401', 'DF-A', 99), (2026, 11, 1, 3, '403', 'DF-B', 7)");
            // An existing state row, whose plan of 60 must stay while its execution of 1 is
            // replaced.
            EdenHost.Execute("INSERT INTO ks_planzsz (rok, mc, ksiegi, wersja, konto, sub1, kw_plan, kw_wyk) VALUES (2026, 11, 1, 3, '401', 'DF-A', 60, 1)");
            var panel = B1PanelTests.Open("edenbdr01dfb1", "MMB1DR01D", "DR01D", 11);
            W1RegisterStocktakingTests.Type(panel, "rok", "2026");
            EdenHost.Dialogs.Clear();

            // The month combo left at "." (the module's month, 11).
            EdenPanels.Click(panel, "BDR01DF", "Yes", "OK");

            Assert.True(Dialogs.Contains("zostało zakończone"), Dialogs);
            // 401 keeps plan 60 with execution 25. 403 gets a new row with plan 0.00 and execution
            // 7.00.
            Assert.Equal("401 DF-A 60.00 25.00 | 403 DF-B 0.00 7.00", EdenHost.Scalar(
                "SELECT string_agg(konto || ' ' || sub1 || ' ' || kw_plan || ' ' || kw_wyk, ' | ' ORDER BY konto) FROM ks_planzsz WHERE (rok, mc, ksiegi) = (2026, 11, 1) AND sub1 LIKE 'DF-%'"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bdr01temzadListsTheExecutionWhoseTopicAndTaskTheVersionsPlanLacks()
        {
            EdenHost.Connect();
            // Version 7's plan holds one pair only: topic TZ-T1 with task 0101.
            EdenHost.Execute("INSERT INTO ks_planzsz (rok, mc, wersja, sub5, sub8) VALUES (2026, 11, 7, 'TZ-T1', '0101')");
            // The same topic and task as the plan, so this execution must not be listed.
            var planned = EdenHost.Scalar("INSERT INTO ks_planobroty (rok, mc, sub5, sub8, kwota) VALUES (2026, 10, 'TZ-T1', '0101', 1) RETURNING id");
            // The same topic but task 0202, which the plan lacks, so it is listed.
            var otherTask = EdenHost.Scalar("INSERT INTO ks_planobroty (rok, mc, sub5, sub8, kwota) VALUES (2026, 11, 'TZ-T1', '0202', 2) RETURNING id");
            // Task 0101 under topic TZ-T9, which the plan lacks, so it is listed.
            var otherTopic = EdenHost.Scalar("INSERT INTO ks_planobroty (rok, mc, sub5, sub8, kwota) VALUES (2026, 9, 'TZ-T9', '0101', 3) RETURNING id");
            // Month 12 is after the panel's month 11, so this row is left out although its pair is
            // missing.
            var later = EdenHost.Scalar("INSERT INTO ks_planobroty (rok, mc, sub5, sub8, kwota) VALUES (2026, 12, 'TZ-T9', '0101', 4) RETURNING id");
            var panel = B1PanelTests.Open("edenbdr01temzadb1", "MMB1DR01D", "DR01D", 11);
            W1RegisterStocktakingTests.Type(panel, "wersja", "7");
            EdenHost.Dialogs.Clear();

            // No answers are queued; the item should show no dialog and only refill the grid.
            EdenPanels.Click(panel, "BDR01TEMZAD");

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // The two rows expected in the result are selected by id.
            EdenPanels.SelectRow(panel, "id", otherTask);
            EdenPanels.SelectRow(panel, "id", otherTopic);
            // Find returns -1 for an id not among the grid's rows; both the planned pair and the
            // later month must be absent.
            Assert.Equal(new[] { -1, -1 }, new[] { planned, later }.Select(id => panel.ControlPanelController.Find("id", id)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bdr01mspecbAddsThePersonsEmployedOnTheDayNotYetOnTheReport()
        {
            EdenHost.Connect();
            // The person with a current contract, a workplace and a post, who should be added.
            var on = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Zięba', 'Olga') RETURNING id");
            var already = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Sikora', 'Piotr') RETURNING id");
            var ended = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Czapla', 'Ewa') RETURNING id");
            var place = EdenHost.Scalar("INSERT INTO ka_miejsce_prac (oddzial) VALUES ('Drogi') RETURNING id");
            // The contract starts before the report's day (2030-06-12), and its workplace's
            // department Drogi becomes the line's dzial.
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start, id_ka_miejsce_prac) VALUES (:p, '2030-01-01', :m) RETURNING id", "p", on, "m", place);
            var job = EdenHost.Scalar("INSERT INTO ka_stanowiska (nazwa) VALUES ('Brukarz') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_angazu, id_ka_stanowiska) VALUES (:u, '2030-01-01', :s)", "u", contract, "s", job);
            // Both contracts start before the day, but the second one ends on 2030-05-31 (set
            // below), so that person is skipped.
            EdenHost.Execute("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:a, '2030-01-01'), (:e, '2030-01-01')", "a", already, "e", ended);
            EdenHost.Execute("UPDATE ka_umowy SET d_end = '2030-05-31' WHERE id_ka_perso = :e", "e", ended);
            var day = EdenHost.Scalar("INSERT INTO ks_meldunekd (data, wersja) VALUES ('2030-06-12', '1') RETURNING id");
            // The person already on the report, under key id-P at lporz 900, must not be added
            // twice.
            EdenHost.Execute("INSERT INTO ks_meldunekd_poz (id_ks_meldunekd, lporz, klucz, id_ka_perso) VALUES (:d, 900, :k, :a)", "d", day, "k", already + "-P", "a", already);
            var panel = B1PanelTests.Open("edenbdr01mspecbb1", "MMB1B1MELDUNEKD", "B1MELDUNEKD");
            var staff = M1Shipped.Spec(panel, day, "B1DR01MSPEC", "DR01MSPEC");
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(staff, "BDR01MSPECB", "Yes", "OK");

            Assert.Contains("Dopisanie zakończone.", Dialogs);
            // Ordered by lporz descending, the new line comes first: the key id-P, post Brukarz,
            // contract kind Praca and department Drogi. The existing line follows, and no line is
            // added for the ended contract.
            Assert.Equal(on + "-P Brukarz Praca Drogi | " + already + "-P", EdenHost.Scalar(
                "SELECT string_agg(concat_ws(' ', klucz, stanowisko, rodzaj_umowy, dzial), ' | ' ORDER BY lporz DESC) FROM ks_meldunekd_poz WHERE id_ks_meldunekd = :d AND id_ka_perso IN (:o, :a, :e)",
                "d", day, "o", on, "a", already, "e", ended));
            // The new line is numbered after the highest existing lporz of 900.
            Assert.True(Convert.ToInt32(EdenHost.Scalar("SELECT lporz FROM ks_meldunekd_poz WHERE id_ks_meldunekd = :d AND id_ka_perso = :o", "d", day, "o", on)) > 900);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bdr01mspecdPutsTheDaysHoursIntoAReportOfEachObjectPricedAtTheLinesOrTheDaysRate()
        {
            EdenHost.Connect();
            // The day rates from 2031-01-01: 30 for normal work, 25 for a commission and 45 for
            // overtime.
            EdenHost.Execute("INSERT INTO ks_meldunekd_stawki (data, praca_nom_stawka, zlecenie_nom_stawka, nadliczbowe_stawka) VALUES ('2031-01-01', 30, 25, 45)");
            var bridge = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, pozycja, nazwa, konto, sub1) VALUES (2031, 1, 'Most', '401', 'W1') RETURNING id");
            var road = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, pozycja, nazwa, konto, sub1) VALUES (2031, 2, 'Droga', '402', 'W2') RETURNING id");
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Kos', 'Jan') RETURNING id");
            var day = EdenHost.Scalar("INSERT INTO ks_meldunekd (data, wersja) VALUES ('2031-01-15', '1') RETURNING id");
            // The -P line on the bridge has its own rate of 40 and 1:30 of overtime. The -Z line
            // on the road has no rate of its own.
            EdenHost.Execute("INSERT INTO ks_meldunekd_poz (id_ks_meldunekd, lporz, klucz, id_ka_perso, id_sl_obiekt, stanowisko, praca_nom, praca_nom_stawka, nadliczbowe) VALUES " +
                "(:d, 1, :p, :k, :b, 'Cieśla', '08:00', 40, '01:30'), (:d, 2, :z, :k, :r, 'Cieśla', '04:00', NULL, NULL)",
                "d", day, "p", person + "-P", "z", person + "-Z", "k", person, "b", bridge, "r", road);
            var panel = B1PanelTests.Open("edenbdr01mspecdb1", "MMB1B1MELDUNEKD", "B1MELDUNEKD");
            var staff = M1Shipped.Spec(panel, day, "B1DR01MSPEC", "DR01MSPEC");
            EdenHost.Dialogs.Clear();

            // Each object gets its own report (numer_m 1 for the bridge, 2 for the road), carrying
            // the object's account and sub1. The bridge: 8 h x 40 = 320.00 and 1.5 h x 45 = 67.50.
            // The road: 4 h x the day's commission rate of 25 = 100.00.
            EdenPanels.Click(staff, "BDR01MSPECD", "Yes", "OK");

            Assert.Contains("Dopisanie zakończone.", Dialogs);
            // The bridge: normal hours at the line's rate, overtime at the day's; the road: a commission's hours at the day's commission rate.
            Assert.Equal(
                "MD 1 401 W1 15.01.2031: R Praca Kos Jan Cieśla 8.0000 40.0000 320.00 | " +
                "MD 1 401 W1 15.01.2031: R Nadliczbowe Kos Jan Cieśla 1.5000 45.0000 67.50 | " +
                "MD 2 402 W2 15.01.2031: R Praca Kos Jan Cieśla 4.0000 25.0000 100.00", EdenHost.Scalar(
                "SELECT string_agg(m.symbol_m || ' ' || m.numer_m || ' ' || m.konto || ' ' || m.sub1 || ' ' || to_char(m.data, 'DD.MM.YYYY') || ': ' || " +
                "s.zrodlo || ' ' || s.rodzaj || ' ' || s.nazwa || ' ' || s.ilosc || ' ' || s.cena0 || ' ' || s.wart0, ' | ' ORDER BY m.numer_m, s.id) " +
                "FROM ks_meldunki m JOIN ks_meldunki_spec s ON s.id_ks_meldunki = m.id WHERE m.id_sl_obiekt IN (:b, :r)", "b", bridge, "r", road));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bds12poMakesTheMonthsReportAnewFromTheTopicsItsExecutionNamesOnlyWhenConfirmed()
        {
            EdenHost.Connect();
            // The only topic of 2026 that month 7's execution names (inspectorate PO-IN1, topic
            // PO-T1).
            var topic = EdenHost.Scalar("INSERT INTO sl_temat (rok, inspektorat, temat_nr) VALUES (2026, 'PO-IN1', 'PO-T1') RETURNING id");
            // Another year's topic with the same numbers, and a topic whose execution lies in
            // month 6, so neither enters month 7's report.
            EdenHost.Execute("INSERT INTO sl_temat (rok, inspektorat, temat_nr) VALUES (2026, 'PO-IN2', 'PO-T2'), (2025, 'PO-IN1', 'PO-T1')");
            EdenHost.Execute("INSERT INTO ks_planobroty (rok_kal, mc_kal, sub3, sub5, kwota) VALUES (2026, 7, 'PO-IN1', 'PO-T1', 10), (2026, 6, 'PO-IN2', 'PO-T2', 10)");
            // A report already made for 2026/7, which triggers the question whether to replace it.
            var old = EdenHost.Scalar("INSERT INTO ks_meldunek (rok, mc) VALUES (2026, 7) RETURNING id");
            var panel = B1PanelTests.Open("edenbds12pob1", "MMB1DS12", "DS12", 7);
            EdenHost.Dialogs.Clear();

            // Not confirmed: the month's report stays.
            EdenPanels.Click(panel, "BDS12PO", "No", "OK");

            Assert.Contains("Istnieją już wygenerowane rekordy", Dialogs);
            Assert.Contains("Funkcja anulowana", Dialogs);
            // After No and the cancellation message, the same report id is still the month's
            // report.
            Assert.Equal(old, EdenHost.Scalar("SELECT id FROM ks_meldunek WHERE (rok, mc) = (2026, 7)"));

            EdenHost.Dialogs.Clear();
            // Yes deletes the old report and builds it anew.
            EdenPanels.Click(panel, "BDS12PO", "Yes", "OK");

            Assert.Contains("Przepisanie zakończone", Dialogs);
            // The new report holds one line: the 2026 topic's id with its inspectorate PO-IN1.
            Assert.Equal(topic + " PO-IN1", EdenHost.Scalar(
                "SELECT string_agg(s.id_sl_temat || ' ' || s.inspektor, ' | ') FROM ks_meldunek m JOIN ks_meldunek_spec s ON s.id_ks_meldunek = m.id WHERE (m.rok, m.mc) = (2026, 7)"));
            // The old report's id is gone, so the month's report is a new row.
            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_meldunek WHERE id = :id", "id", old)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bds12ppCopiesThePreviousMonthsReportsWithTheirTopicsIntoTheMonth()
        {
            EdenHost.Connect();
            var topic = EdenHost.Scalar("INSERT INTO sl_temat (rok, inspektorat, temat_nr) VALUES (2026, 'PP-IN', 'PP-T') RETURNING id");
            // Month 9's report, the source for the panel's month 10.
            var previous = EdenHost.Scalar("INSERT INTO ks_meldunek (rok, mc) VALUES (2026, 9) RETURNING id");
            EdenHost.Execute("INSERT INTO ks_meldunek_spec (id_ks_meldunek, id_sl_temat, inspektor) VALUES (:m, :t, 'PP-IN')", "m", previous, "t", topic);
            var panel = B1PanelTests.Open("edenbds12ppb1", "MMB1DS12", "DS12", 10);
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "BDS12PP", "Yes", "OK");

            // The question names the source month as 2026 - 09.
            Assert.Contains("Czy przepisać meldunki z poprzedniego miesiąca?,2026 - 09", Dialogs);
            Assert.Equal(topic + " PP-IN", EdenHost.Scalar(
                "SELECT string_agg(s.id_sl_temat || ' ' || s.inspektor, ' | ') FROM ks_meldunek m JOIN ks_meldunek_spec s ON s.id_ks_meldunek = m.id WHERE (m.rok, m.mc) = (2026, 10)"));
            // The copy leaves the source report's single line in place.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_meldunek_spec WHERE id_ks_meldunek = :m", "m", previous)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bdr02duSetsTheChosenFieldOfTheCurrentDocument()
        {
            EdenHost.Connect();
            var chosen = EdenHost.Scalar("INSERT INTO wykon_dokum (uwagi, sub2) VALUES ('Faktura', '4300') RETURNING id");
            var other = EdenHost.Scalar("INSERT INTO wykon_dokum (uwagi, sub2) VALUES ('Inna', '4300') RETURNING id");
            var panel = B1PanelTests.Open("edenbdr02dub1", "MMB1DR02D", "DR02D");
            EdenPanels.SelectRow(panel, "id", chosen);
            EdenHost.Dialogs.Clear();

            // The field (Parag.) and its value asked for.
            EdenPanels.Click(panel, "BDR02DU", "sub2", "4210");

            Assert.DoesNotContain("Błąd", Dialogs);
            // The selected document's sub2 changes from 4300 to 4210, and the other document keeps
            // 4300.
            Assert.Equal("4210 4300", EdenHost.Scalar("SELECT (SELECT sub2 FROM wykon_dokum WHERE id = :c) || ' ' || (SELECT sub2 FROM wykon_dokum WHERE id = :o)", "c", chosen, "o", other));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void WspolzgkPrintsEachRunsVolumeWeightAndTheirRatio()
        {
            EdenHost.Connect();
            // One run on route T4 with a weighed 2.2 and two lines, whose amounts sum per run to
            // 5, 2, 1 and 10.
            EdenHost.Execute(
                "WITH t AS (INSERT INTO sl_trasa (numer, cykl) VALUES ('T4', 'Wtorek - Zdrój') RETURNING id), " +
                "w AS (INSERT INTO zallelor_wywoz (id_sl_trasa, numer, data, rok_kal, mc_kal, kwit_w) SELECT id, 'WS/1', '2042-05-06', 2042, 5, 2.2 FROM t RETURNING id) " +
                "INSERT INTO zallelor_wywoz_spec (id_zallelor_wywoz, ilosc1, ilosc2, ilosc3, ilosc_m) SELECT id, 5, 0, 1, 0 FROM w UNION ALL SELECT id, 0, 2, 0, 10 FROM w");
            var panel = B1PanelTests.Open("edenwspolzgkb1", "MMB1SR07", "SR07");
            EdenHost.Dialogs.Clear();

            // Every from and to year and month parameter is 2042 and 5, so the single run of
            // 2042-05 falls inside the range.
            var printer = EdenPanels.RunReportItem(panel, "B1WSPOLZGK", false, new Dictionary<string, object>
            {
                ["WarSelekt"] = "", ["arok"] = 2042, ["amc"] = 5, ["brok"] = 2042, ["bmc"] = 5, ["rokKala"] = 2042, ["mcKala"] = 5, ["rokKalb"] = 2042, ["mcKalb"] = 5,
            });

            // No dialog may appear; the report's lines are read from the printer's spooler.
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // 5 x 120 l + 2 x 240 l + 1 x 1.1 m3 + 10 inhabitants x 0.034 = 2.52 m3; 2.2 / 2.52 = 0.8730.
            Assert.Contains(printer.myImage.Spooler[1], line => line.StartsWith("WSPOLZGK;p01;1;Wtorek - Zdrój;") && line.EndsWith(";5.0000;2.0000;1.0000;10.0000;2.5200;2.2000;0.8730;"));
            printer.MyForm.Dispose();
        }
    }
}
