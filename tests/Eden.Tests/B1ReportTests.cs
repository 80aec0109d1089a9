/*
 * Each test inserts its own rows with SQL, opens a module B1 tab through B1PanelTests.Open, clears
 * the recorded dialogs and runs one report item through EdenPanels.RunReportItem, passing the
 * answers to the report's prompts. It then reads the printer's spooled page (page 1 from
 * myImage.Spooler, or every line through S1ReportTests.AllLines), asserts that no dialog was
 * recorded, checks the title lines, and compares the report's data lines, picked by their prefix,
 * in order. The reports covered are the daily reports by object, the object limits per department,
 * the month payments by task and a route card. Each test disposes the printer's form at its end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.MyGraphics;
using Eden.Src.Gui.Controls.Grid;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 014's budget reports, started by their items on the B1 form's tabs (session of module B1).</summary>
    [Collection("Eden")]
    public class B1ReportTests
    {
        [Fact]
        public void MeldzienListsTheDailyReportLinesByObjectWithTheRatesAndTheHourTotals()
        {
            EdenHost.Connect();
            // The object's id is bound as :o below; its pozycja 7 and name give the object column
            // "7-Hala sportowa" of the two data lines.
            var obiekt = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, wersja, pozycja, nazwa) VALUES (2026, 1, 7, 'Hala sportowa') RETURNING id");
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Kowal', 'Jan') RETURNING id");
            // The report's p03 heading joins this row's version and date as "01 - 2026-03-02".
            var meldunek = EdenHost.Scalar("INSERT INTO ks_meldunekd (data, wersja) VALUES ('2026-03-02', '01') RETURNING id");
            // The rates row dated 2026-01-01 comes before the report's day. Row 1 leaves
            // praca_nom_stawka NULL and prints 30.00, with overtime at 45.00. Row 2 sets 33, so
            // 33.00 is printed and this table's rate of 25 for that contract does not show.
            EdenHost.Execute("INSERT INTO ks_meldunekd_stawki (data, praca_nom_stawka, zlecenie_nom_stawka, dzielo_nom_stawka, nadliczbowe_stawka) VALUES ('2026-01-01', 30, 25, 20, 45)");
            // Two lines of the same person and object. Row 1 has 07:15 of work, 01:45 of overtime
            // and a note, and row 2 has 02:00 of work with no overtime. In decimal hours 7.25 +
            // 2.00 = 9.25 and the overtime is 1.75, which are the last two columns of the p05
            // total.
            EdenHost.Execute(
                "INSERT INTO ks_meldunekd_poz (id_ks_meldunekd, id_ka_perso, id_sl_obiekt, lporz, klucz, dzial, sub2, sub3, stanowisko, kierownik, praca_nom, praca_nom_stawka, nadliczbowe, uwagi) VALUES " +
                "(:m, :p, :o, 1, 'K-P', 'D1', 'Z7', 'P1', 'murarz', 'Nowak', '07:15', NULL, '01:45', 'deszcz'), " +
                "(:m, :p, :o, 2, 'K-Z', 'D1', 'Z7', 'P2', 'murarz', 'Nowak', '02:00', 33, NULL, NULL)",
                "m", meldunek, "p", perso, "o", obiekt);

            var panel = B1PanelTests.Open("edenrapb1", "MMB1B1MELDUNEKD", "B1MELDUNEKD");
            EdenHost.Dialogs.Clear();

            // The prompts are answered by name. With druk_uwagi true, row 1's note "deszcz" prints
            // as the u01 line after its data line; row 2 has no note and gets none.
            var printer = EdenPanels.RunReportItem(panel, "B1MELDZIEN", false, new Dictionary<string, object> { ["druk_meld"] = false, ["druk_uwagi"] = true });

            // The recorded dialogs are joined into the failure message, so an unexpected prompt or
            // error shows its text.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var page = printer.myImage.Spooler[1];
            Assert.Contains("MELDZIEN;STR;Meldunki dzienne;Verdana;11;1;0;0;0;120.5;20;0;", page);
            Assert.Equal(new[]
            {
                "MELDZIEN;p03;01 - 2026-03-02;;;;;;;;;;;;;;;;",
                // Rate from the table of rates for the P contract, its own rate for the Z one.
                "MELDZIEN;p01;7-Hala sportowa;1;D1;Z7;P1;Kowal Jan;P;murarz;Nowak;07:15;30.00;01:45;45.00;2026-03-02;7.25;1.75;",
                "MELDZIEN;u01;Uwagi:;;deszcz;",
                "MELDZIEN;p01;7-Hala sportowa;2;D1;Z7;P2;Kowal Jan;Z;murarz;Nowak;02:00;33.00;;;2026-03-02;2.00;;",
                // Hours as h.mm, whole hours before the minutes: 9 h 15 min of work and 1 h 45 min of overtime.
                "MELDZIEN;p05;;;;;;;;;Razem:;9.15;;1.45;;;9.25;1.75;",
            }, page.Where(line => line.StartsWith("MELDZIEN;p0") || line.StartsWith("MELDZIEN;u01;")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Budzetobiekt2ListsTheLimitsOfTheYearsObjectsWithATotalPerDepartmentAndOverall()
        {
            EdenHost.Connect();
            // The CTE inserts four objects and returns each id with its name, and the plan rows
            // are joined back by name. Only the two version 2 objects of 2026 are listed, so the
            // values 999.00 and 888.00 never print. Hala's stages are inserted as 2 then 1 but
            // listed as 1 then 2. Department D1 totals 100.00 + 50.50 = 150.50, and the overall
            // total adds D2's 200.00 to make 350.50.
            EdenHost.Execute(
                "WITH o AS (INSERT INTO sl_obiekt (rok, ksiegi, wersja, pozycja, nazwa, sub1) VALUES " +
                "(2026, 1, 2, 1, 'Most', 'D2'), (2026, 1, 2, 2, 'Hala', 'D1'), (2026, 1, 1, 3, 'Plan wstępny', 'D1'), (2025, 1, 2, 4, 'Zeszły rok', 'D1') RETURNING id, nazwa) " +
                "INSERT INTO ks_plan_b (id_sl_obiekt, etap, wartosc) SELECT o.id, v.etap, v.wartosc FROM o JOIN (VALUES " +
                "('Most', 1, 200.00), ('Hala', 2, 50.50), ('Hala', 1, 100.00), ('Plan wstępny', 1, 999.00), ('Zeszły rok', 1, 888.00)) v (nazwa, etap, wartosc) ON v.nazwa = o.nazwa");

            var panel = B1PanelTests.Open("edenrapb1o", "MMB1DS06", "DS06");
            EdenHost.Dialogs.Clear();

            // Year 2026 and books 1 are the report's own prompts, answered by name.
            var printer = EdenPanels.RunReportItem(panel, "B1BUDZETOBIEKT2", false, new Dictionary<string, object> { ["roka"] = 2026, ["ksiegia"] = 1 });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var page = printer.myImage.Spooler[1];
            Assert.Contains("BUDZETOBIEKT2;STR;Lista limitów na działy;Verdana;11;1;0;0;0;80.5;20;0;", page);
            // Version 2 of the chosen year only; a total per department, then the overall one.
            Assert.Equal(new[]
            {
                "BUDZETOBIEKT2;p01;D1;Hala;1;100.00;",
                "BUDZETOBIEKT2;p01;D1;Hala;2;50.50;",
                "BUDZETOBIEKT2;p02;D1;Razem;;150.50;",
                "BUDZETOBIEKT2;p01;D2;Most;1;200.00;",
                "BUDZETOBIEKT2;p02;D2;Razem;;200.00;",
                "BUDZETOBIEKT2;p02;==;Razem;;350.50;",
            }, page.Where(line => line.StartsWith("BUDZETOBIEKT2;p0")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void BudzetzadW1ListsThePaymentsOfTheMonthsByTaskWithTotalsPerFunctionAndOverall()
        {
            EdenHost.Connect();
            // The chart of accounts gives function Z01's name and the name of the object account
            // Z0110A1I1OB1. Statement 12 of bank B1 has positions 3 and 4, whose sub4 values '1'
            // and '2' end the two p01 lines. The three payments fall in months 2, 3 and 4. Task
            // 0110A1 with sub3 I1 and sub4 OB1 is printed as "01-1-0-A1-I1-OB1".
            EdenHost.Execute(
                "INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis) VALUES (2026, 1, 'Z01', 'Funkcja pierwsza'), (2026, 1, 'Z0110A1I1OB1', 'Obiekt jeden'); " +
                "INSERT INTO sl_bank (id, kods) VALUES (901, 'B1'); INSERT INTO ks_bank (id, id_sl_bank, nr_rap) VALUES (901, 901, 12); " +
                "INSERT INTO ks_bank_poz (id, id_ks_bank, pozrap, sub4) VALUES (901, 901, 3, '1'), (902, 901, 4, '2'); " +
                "INSERT INTO ks_planobroty (id_ks_bank_poz, rok, ksiegi, rok_kal, mc_kal, sd, ndowo, lporz, d_dowodu, nr_dowodu, opis, konto, kwota, sub3, sub4, sub8) VALUES " +
                "(902, 2026, 1, 2026, 3, 'WB', 2, 1, '2026-03-10', 'WB/2', 'Remont', '400', 250.00, 'I2', 'OB2', '0220B2'), " +
                "(901, 2026, 1, 2026, 2, 'WB', 1, 1, '2026-02-05', 'WB/1', 'Budowa', '401', 100.00, 'I1', 'OB1', '0110A1'), " +
                "(901, 2026, 1, 2026, 4, 'WB', 3, 1, '2026-04-01', 'WB/3', 'Po okresie', '401', 70.00, 'I1', 'OB1', '0110A1')");

            var panel = B1PanelTests.Open("edenrapb1z", "MMB1B1PLANOBROTY", "B1PLANOBROTY");
            EdenHost.Dialogs.Clear();

            // The range runs from 2026 month 1 to 2026 month 3, both in books 1. April's 70.00 is
            // therefore missing, and the overall total is 100.00 + 250.00 = 350.00.
            var printer = EdenPanels.RunReportItem(panel, "B1BUDZETZADW1", false, new Dictionary<string, object>
            {
                ["roka"] = 2026, ["mca"] = 1, ["ksiegia"] = 1, ["rokb"] = 2026, ["mcb"] = 3, ["ksiegib"] = 1,
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var page = printer.myImage.Spooler[1];
            // The p22 heading spells out the pieces of the task code that the p01 lines print.
            Assert.Contains("BUDZETZADW1;p22;XX-Y-Z-WW-IN-OB;;;;;;;;;;;;;", page);
            // Months 1-3 only; each payment under its task code, a total per task (XX-Y) and
            // per function (XX) named from the chart of accounts, then the overall total.
            Assert.Equal(new[]
            {
                "BUDZETZADW1;p01;01-1-0-A1-I1-OB1;Obiekt jeden;B1;12;3;WB;1;1;2026-02-05;WB/1;401  Budowa;100.00;1;",
                "BUDZETZADW1;p02;01-1;;;;;;;;;;;100.00;;",
                "BUDZETZADW1;p02;01;Funkcja pierwsza;;;;;;;;;;100.00;;",
                "BUDZETZADW1;p01;02-2-0-B2-I2-OB2;;B1;12;4;WB;2;1;2026-03-10;WB/2;400  Remont;250.00;2;",
                "BUDZETZADW1;p02;02-2;;;;;;;;;;;250.00;;",
                "BUDZETZADW1;p02;02;;;;;;;;;;;250.00;;",
                "BUDZETZADW1;p03;;Razem;;;;;;;;;;350.00;;",
            }, page.Where(line => line.StartsWith("BUDZETZADW1;p0")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Sr07druPrintsTheRouteCardOfTheChosenRunWithItsPickupsInRouteOrder()
        {
            EdenHost.Connect();
            // The CTE chain inserts route T4, a contractor with its 'K' person, two runs W/7 and
            // W/8 of that route, and three pickups: two for W/7 (lporz 2 first, with the customer,
            // then lporz 1 without one) and one for W/8. It returns W/7's id. The report then
            // lists lporz 1 before 2 and leaves out W/8's pickup.
            var run = EdenHost.Scalar(
                "WITH t AS (INSERT INTO sl_trasa (numer, cykl) VALUES ('T4', 'Wtorek - Zabełcze') RETURNING id), " +
                "k AS (INSERT INTO kontr (skrot) VALUES ('Osiedle Zielone') RETURNING id), " +
                "kp AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id), " +
                "w AS (INSERT INTO zallelor_wywoz (id_sl_trasa, numer, data, nr_rejestracyjny) SELECT id, 'W/7', '2026-03-03', 'KN 12345' FROM t RETURNING id), " +
                "other AS (INSERT INTO zallelor_wywoz (id_sl_trasa, numer, data, nr_rejestracyjny) SELECT id, 'W/8', '2026-03-10', 'KN 999' FROM t RETURNING id), " +
                "s AS (INSERT INTO zallelor_wywoz_spec (id_zallelor_wywoz, id_kontr_perso, zlepr, lporz, ulica_odb, ilosc1, ilosc2, ilosc3) " +
                "  SELECT w.id, kp.id, 'K', 2, 'ul. Polna 3', 0, 2, 1 FROM w, kp UNION ALL SELECT w.id, NULL, NULL, 1, 'ul. Lipowa 1', 4, 0, 0 FROM w " +
                "  UNION ALL SELECT other.id, NULL, NULL, 1, 'ul. Inna 9', 9, 9, 9 FROM other) " +
                "SELECT id FROM w");

            var panel = B1PanelTests.Open("edensr07b1", "MMB1SR07", "SR07");
            // The runs read anew: the tab opened moments ago by another test may show the rows it read then.
            panel.ControlPanelController.ReloadData(true);
            // The run is chosen by its id, so the report prints W/7 and not W/8 of the same route.
            EdenPanels.SelectRow(panel, "id", run);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "B1SR07DRU", true);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // All spooled pages are read, not only the first.
            var page = S1ReportTests.AllLines(printer);
            Assert.Contains("SR07DRU;STR;Wtorek - Zabełcze;Verdana;12;1;0;0;0;90;25;0;", page);
            // The run's date 2026-03-03 prints as "03.03.2026 r.", and its registration number is
            // on the next line.
            Assert.Contains("SR07DRU;STR;03.03.2026 r.;Courier New;9;1;0;0;0;40;30;0;", page);
            Assert.Contains("SR07DRU;STR;KN 12345;Courier New;9;1;0;0;0;40;35;0;", page);
            // Only the chosen run's pickups, in route order; the customer's short name where one is joined.
            Assert.Equal(new[]
            {
                "SR07DRU;p01;1;;ul. Lipowa 1;4.0000;0.0000;0.0000;",
                "SR07DRU;p01;2;Osiedle Zielone;ul. Polna 3;0.0000;2.0000;1.0000;",
            }, page.Where(line => line.StartsWith("SR07DRU;p01;")));
            // The note box is drawn below the list.
            Assert.Contains("SR07DRU;REC;14;78;180;20;0;0;0;1;", page);
            printer.MyForm.Dispose();
        }
    }
}
