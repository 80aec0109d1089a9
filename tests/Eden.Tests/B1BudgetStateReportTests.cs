/*
 * Checks the budget plan-and-execution reports: each test writes month state rows to ks_planzsz,
 * chart-of-accounts names, objects with their stage plan, execution and report lines, or plan and
 * execution documents, opens B1PLANOBROTY or DS06, runs a report item with answers for years,
 * months, books, version and options, and compares selected printed lines. Each test first
 * requires that no dialog was raised, reporting any through Dialogs, then reads spooler entry 1 or
 * S1ReportTests.AllLines and disposes the printer's form. InsertState feeds the BUDZET02,
 * BUDZETZAD01 and BUDZETZAD02 tests, each in its own year.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 014's reports of the plan's and execution's state (budzet.sel_planzsz of 153_b1_budget_functions.sql over
    /// the month's state rows that BDR01DZ/BDR01DF write) and the execution's list, started by their items on B1PLANOBROTY.
    /// </summary>
    [Collection("Eden")]
    public class B1BudgetStateReportTests
    {
        /// <summary>
        /// Joins the collected dialog texts with " | " so a failing no-dialog assertion shows them.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>Two activities' state in months 1 and 2 of the year (books 1, versions 1 and 2), their names in the chart of accounts.</summary>
        internal static void InsertState(int year)
        {
            // The rows are written for 2032 and every "2032" in the text is replaced by the year,
            // in the names and the state alike. The state is cumulative per month: 600/4210/I1 has
            // 1000/100 in month 1 and 1200/250 in month 2, and month 2 also holds 600/4300/I1
            // (500/20) and 700/4210/I2 (300/0). The version 2 row (9999) and the month 3 row
            // (7777) are there to be left out by reports of version 1 and month 2.
            EdenHost.Execute((
                "INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis) VALUES (2032, 1, '990600', 'Transport'), (2032, 1, '990700', 'Gospodarka'); " +
                "INSERT INTO ks_planzsz (rok, mc, ksiegi, wersja, sub1, sub2, sub3, sub5, sub8, kw_plan, kw_wyk) VALUES " +
                "(2032, 1, 1, '1', '600', '4210', 'I1', 'T1', '0110A1', 1000, 100), (2032, 2, 1, '1', '600', '4210', 'I1', 'T1', '0110A1', 1200, 250), " +
                "(2032, 2, 1, '1', '600', '4300', 'I1', 'T2', '0110A1', 500, 20), (2032, 2, 1, '1', '700', '4210', 'I2', 'T3', '0220B2', 300, 0), " +
                "(2032, 2, 1, '2', '600', '4210', 'I1', 'T1', '0110A1', 9999, 9999), (2032, 3, 1, '1', '600', '4210', 'I1', 'T1', '0110A1', 7777, 7777)").Replace("2032", year.ToString()));
        }

        [Fact]
        public void Budzet02ListsTheYearsPlanTheMonthsAndTheYearsExecutionByActivityOfTheVersion()
        {
            EdenHost.Connect();
            InsertState(2032);
            var panel = B1PanelTests.Open("edenbudzet02b1", "MMC1B3PFHUJKNMKN", "B1PLANOBROTY");
            EdenHost.Dialogs.Clear();

            // WarSelekt is a regular-expression filter on the version that keeps '1' and drops the
            // '2' row; mca and mcKala both pick month 2, so month 3's row stays out.
            var printer = EdenPanels.RunReportItem(panel, "B1BUDZET02", false, new Dictionary<string, object>
            {
                ["roka"] = 2032, ["mca"] = 2, ["ksiegia"] = 1, ["rokKala"] = 2032, ["mcKala"] = 2, ["cnn"] = "1", ["b_analwyk"] = false, ["WarSelekt"] = "o.wersja ~* '^1'",
            });

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // I1: plan 1200 + 500 = 1700, month's execution (250 - 100) + 20 = 170, year's 250 +
            // 20 = 270, left 1700 - 270 = 1430; I2 has 300 planned and nothing executed; Razem
            // adds both: 2000, 170, 270, 1730.
            var page = printer.myImage.Spooler[1];
            // Version 1 of month 2 by inspectorate: the plan up to the month, the month's execution (the state less
            // month 1's), the year's, and what is left; then the total.
            Assert.Equal(new[]
            {
                "BUDZET02;p03;I1;;1700.00;170.00;270.00;1430.00;",
                "BUDZET02;p03;I2;;300.00;0.00;0.00;300.00;",
                "BUDZET02;p04;;Razem;2000.00;170.00;270.00;1730.00;",
            }, page.Where(line => line.StartsWith("BUDZET02;p0")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Budzetzad01ListsThePlanAndExecutionByFunctionOfTheTask()
        {
            EdenHost.Connect();
            InsertState(2035);
            // Only function 01 gets a Z account, so function 02 (sub8 '0220B2') prints with an
            // empty name; the sums equal BUDZET02's, as the same version 1 rows of month 2 fall
            // into the same two groups.
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis) VALUES (2035, 1, 'Z01', 'Funkcja 01')");
            var panel = B1PanelTests.Open("edenbudzetzad01b1", "MMC1B3PFHUJKNMKN", "B1PLANOBROTY");
            EdenHost.Dialogs.Clear();

            // Here the version filter casts o.wersja to text before matching; the three b_ options
            // are answered false.
            var printer = EdenPanels.RunReportItem(panel, "B1BUDZETZAD01", false, new Dictionary<string, object>
            {
                ["roka"] = 2035, ["mca"] = 2, ["ksiegia"] = 1, ["rokKala"] = 2035, ["mcKala"] = 2, ["cnn"] = "1",
                ["b_analwyk"] = false, ["b_analplan"] = false, ["b_proczaaw"] = false, ["WarSelekt"] = "o.wersja::text ~* '^1'",
            });

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            var page = printer.myImage.Spooler[1];
            // Version 1 of month 2 by the task's function (sub8's first two characters), the function named by its Z account.
            Assert.Equal(new[]
            {
                "BUDZETZAD01;p03;01;Funkcja 01;1700.00;170.00;270.00;1430.00;",
                "BUDZETZAD01;p03;02;;300.00;0.00;0.00;300.00;",
                "BUDZETZAD01;p04;;Razem;2000.00;170.00;270.00;1730.00;",
            }, page.Where(line => line.StartsWith("BUDZETZAD01;p0")));
            printer.MyForm.Dispose();
        }

        /// <summary>
        /// Three execution documents of 2033 on activity 600, paragraph 4210: 40 in January, 80 in
        /// February and 99 in March, inserted out of date order.
        /// </summary>
        [Fact]
        public void BudzetW1ListsTheExecutionOfTheMonthsByActivity()
        {
            EdenHost.Connect();
            // Only 990600 is named, and its name Transport is what activity 600's p02 line shows.
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis) VALUES (2033, 1, '990600', 'Transport'); " +
                "INSERT INTO ks_planobroty (rok, ksiegi, rok_kal, mc_kal, sd, ndowo, lporz, d_dowodu, nr_dowodu, opis, konto, kwota, sub1, sub2) VALUES " +
                "(2033, 1, 2033, 2, 'WB', 4, 1, '2033-02-10', 'WB/4', 'Paliwo', '401', 80, '600', '4210'), " +
                "(2033, 1, 2033, 1, 'WB', 2, 1, '2033-01-15', 'WB/2', 'Opony', '401', 40, '600', '4210'), " +
                "(2033, 1, 2033, 3, 'WB', 9, 1, '2033-03-01', 'WB/9', 'Później', '401', 99, '600', '4210')");
            var panel = B1PanelTests.Open("edenbudzetw1b1", "MMC1B3PFHUJKNMKN", "B1PLANOBROTY");
            EdenHost.Dialogs.Clear();

            // The range from roka/mca to rokb/mcb spans months 1 to 2, so March's 99 stays out and
            // 40 + 80 = 120 for both the activity and the total; January's line prints before
            // February's despite the insertion order.
            var printer = EdenPanels.RunReportItem(panel, "B1BUDZETW1", false, new Dictionary<string, object>
            {
                ["roka"] = 2033, ["mca"] = 1, ["ksiegia"] = 1, ["rokb"] = 2033, ["mcb"] = 2, ["ksiegib"] = 1, ["cnn"] = "1",
            });

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            var page = printer.myImage.Spooler[1];
            // Months 1-2 only, by date under the activity and paragraph, with the activity's name and the total.
            Assert.Equal(new[]
            {
                "BUDZETW1;p01;600-4210---;;;;;WB;2;1;2033-01-15;WB/2;401  Opony;40.00;;",
                "BUDZETW1;p01;600-4210---;;;;;WB;4;1;2033-02-10;WB/4;401  Paliwo;80.00;;",
                "BUDZETW1;p02;600;Transport;;;;;;;;;;120.00;;",
                "BUDZETW1;p03;;Razem;;;;;;;;;;120.00;;",
            }, page.Where(line => line.StartsWith("BUDZETW1;p01;600-4210---;") || line.StartsWith("BUDZETW1;p02;600;") || line.StartsWith("BUDZETW1;p03")));
            printer.MyForm.Dispose();
        }

        /// <summary>
        /// Object Hala, version 1, has state 1000 in month 1 and 1300 in month 2; its plan
        /// documents change month 2 by 300 (PL/7) and month 4 by 50 (PL/9).
        /// </summary>
        [Fact]
        public void Budzetobiekt6ListsEachObjectsOpeningPlanAndThePlanLinesOfTheMonths()
        {
            EdenHost.Connect();
            var hall = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, wersja, pozycja, nazwa, sub1, sub2, sub3, sub4, sub5) VALUES (2036, 1, 1, 'Hala', 'D1', 'Z1', 'P1', 'O1', 'T1') RETURNING id");
            // Same subs and year but version 2, so the wersja answer "1" leaves this object out.
            EdenHost.Execute("INSERT INTO sl_obiekt (rok, wersja, pozycja, nazwa, sub1, sub2, sub3, sub4, sub5) VALUES (2036, 2, 3, 'Inna wersja', 'D1', 'Z1', 'P1', 'O1', 'T1')");
            EdenHost.Execute("INSERT INTO ks_planzsz (rok, mc, ksiegi, wersja, id_sl_obiekt, kw_plan, kw_plan_sprz0) VALUES " +
                "(2036, 1, 1, 1, :h, 1000, 0), (2036, 2, 1, 1, :h, 1300, 0)", "h", hall);
            EdenHost.Execute("INSERT INTO ks_plandow_poz (rok, ksiegi, mc, wersja, sub1, sub2, sub3, sub4, sub5, ndowo, lporz, d_dowodu, nr_dowodu, opis, kw_plan0, rok_kal, mc_kal) VALUES " +
                "(2036, 1, 2, 1, 'D1', 'Z1', 'P1', 'O1', 'T1', 7, 1, '2036-02-03', 'PL/7', 'Zmiana planu', 300, 2036, 2), " +
                "(2036, 1, 4, 1, 'D1', 'Z1', 'P1', 'O1', 'T1', 9, 1, '2036-04-03', 'PL/9', 'Później', 50, 2036, 4)");
            var panel = B1PanelTests.Open("edenbudzetobiekt6b1", "MMB1DS06", "DS06");
            EdenHost.Dialogs.Clear();

            // Months 2 to 3 bound both the state and the document lines, so PL/9 of month 4 stays
            // out.
            var printer = EdenPanels.RunReportItem(panel, "B1BUDZETOBIEKT6", false, new Dictionary<string, object>
            {
                ["roka"] = 2036, ["mca"] = 2, ["ksiegia"] = 1, ["rokb"] = 2036, ["mcb"] = 3, ["ksiegib"] = 1, ["rokKala"] = 2036, ["mcKala"] = 2,
                ["rokKalb"] = 2036, ["mcKalb"] = 3, ["wersja"] = "1", ["druk_sprz"] = false, ["pw"] = "P",
            });

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // The plan (P) of months 2-3 of version 1: the object's plan before month 2 (its state less the month's), the plan
            // line of month 2 under it (month 4's is past the range), the month's and the object's totals.
            var page = printer.myImage.Spooler[1];
            // The opening row is 1300 - 300 = 1000, the month line adds PL/7's 300 and razem comes
            // back to 1300, which the p32 RAZEM line repeats for the one object.
            Assert.Equal(new[]
            {
                "BUDZETOBIEKT6;p01;D1   Z1  P1  O1      T1;;1;Hala;;;;1000.00;0.00;",
                "BUDZETOBIEKT6;p01;D1   Z1  P1  O1      T1;;mc;;;;;300.00;0.0;",
                "BUDZETOBIEKT6;p02;D1   Z1  P1  O1      T1;;razem;;;;;1300.00;0.00;",
                "BUDZETOBIEKT6;p32;;;RAZEM;;;;;1300.00;0.00;",
            }, page.Where(line => line.StartsWith("BUDZETOBIEKT6;p0") || line.StartsWith("BUDZETOBIEKT6;p32;;")));
            Assert.Single(page, line => line.StartsWith("BUDZETOBIEKT6;p11;2-2036;/7;1;") && line.EndsWith(";PL/7;;Zmiana planu;300.00;0.0;"));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Budzetobiekt6MeasuresTheFirstLineOfAnObjectsNameThatBeginsWithALineBreak()
        {
            EdenHost.Connect();
            var hall = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, wersja, pozycja, nazwa, sub1) VALUES (2056, 1, 1, :n, 'D6') RETURNING id", "n", "\nHala nowa");
            EdenHost.Execute("INSERT INTO ks_planzsz (rok, mc, ksiegi, wersja, id_sl_obiekt, kw_plan, kw_plan_sprz0) VALUES (2056, 1, 1, 1, :h, 1000, 0), (2056, 2, 1, 1, :h, 1300, 0)", "h", hall);
            var panel = B1PanelTests.Open("edenbudzetobiekt6nl", "MMB1DS06", "DS06");
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "B1BUDZETOBIEKT6", false, new Dictionary<string, object>
            {
                ["roka"] = 2056, ["mca"] = 2, ["ksiegia"] = 1, ["rokb"] = 2056, ["mcb"] = 2, ["ksiegib"] = 1, ["rokKala"] = 2056, ["mcKala"] = 2,
                ["rokKalb"] = 2056, ["mcKalb"] = 2, ["wersja"] = "1", ["druk_sprz"] = false, ["pw"] = "P",
            });

            // The name's width is taken from its first line (empty here): the object's row prints in the narrow layout (p01 by DruP).
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // The row prints the name as "Hala nowa" without its leading break, and sub1 D6 alone
            // fills the key field.
            Assert.Contains("BUDZETOBIEKT6;p01;D6;;1;Hala nowa;;;;1000.00;0.00;", printer.myImage.Spooler[1]);
            printer.MyForm.Dispose();
        }

        /// <summary>
        /// The hall's stage lines are stage 1 P Tynki 100, stage 2 M Cement 200 and stage 2 R
        /// Robocizna 5, and etap 2 is chosen.
        /// </summary>
        [Fact]
        public void Budzetobiekt3ListsEachObjectsPlanWithTheStagesMaterialLinesAgainstItsDepartmentsLimits()
        {
            EdenHost.Connect();
            var hall = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, ksiegi, wersja, pozycja, nazwa, sub3) VALUES (2037, 1, 1, 1, 'Hala', 'P1') RETURNING id");
            EdenHost.Execute("INSERT INTO ks_planzsz (rok, mc, ksiegi, wersja, id_sl_obiekt, kw_plan) VALUES (2037, 1, 1, 1, :h, 1000), (2037, 2, 1, 1, :h, 1300)", "h", hall);
            EdenHost.Execute("INSERT INTO ks_plan_b (id_sl_obiekt, etap, zrodlo, rodzaj, nazwa, data, ilosc, cena, wartosc) VALUES " +
                "(:h, 2, 'M', 'M1', 'Cement', '2037-02-05', 10, 20, 200), (:h, 1, 'P', 'P1', 'Tynki', '2037-01-05', 1, 100, 100), (:h, 2, 'R', 'R1', 'Robocizna', '2037-02-06', 1, 5, 5)", "h", hall);
            // The department's limits: the stages' lines of its object in version 2.
            var department = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, ksiegi, wersja, pozycja, nazwa, sub1) VALUES (2037, 1, 2, 9, 'Limit P1', 'P1') RETURNING id");
            // The limit object carries the hall's sub3 P1 as its sub1; its limits of 1000 for
            // stage 1 and 400 for stage 2 stand against 100 and 200, and 1400 against 300 in the
            // totals.
            EdenHost.Execute("INSERT INTO ks_plan_b (id_sl_obiekt, etap, wartosc) VALUES (:d, 1, 1000), (:d, 2, 400)", "d", department);
            var panel = B1PanelTests.Open("edenbudzetobiekt3b1", "MMB1DS06", "DS06");
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "B1BUDZETOBIEKT3", false, new Dictionary<string, object>
            {
                ["roka"] = 2037, ["mca"] = 2, ["ksiegia"] = 1, ["rokKala"] = 2037, ["mcKala"] = 2, ["etap"] = 2, ["pmw"] = "1",
            });

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // Stage 2: the object's plan of the stage (its state), the material line of the stage (labour left out) and the
            // stage's total, then the earlier stages' (the line with no VAT rate gross as net) and this stage's values against
            // the limits, for the department and overall.
            Assert.Equal(new[]
            {
                "BUDZETOBIEKT3;p01;P1;1;Hala;1300.00;100.00;100.00;;",
                "BUDZETOBIEKT3;p11;2;M1;Cement;2037-02-05    M;200.00;200.00;;",
                "BUDZETOBIEKT3;p01;;;;;200.00;200.00;",
                "BUDZETOBIEKT3;p02;P1;1;razem;;300.00;300.00;",
                "BUDZETOBIEKT3;p31;;;Poprzednie etapy;;100.00;100.00;1000.00;",
                "BUDZETOBIEKT3;p31;;;Bieżący etap  2;;200.00;200.00;400.00;",
                "BUDZETOBIEKT3;p32;P1;;Razem;1300.00;300.00;300.00;1400.00;",
                "BUDZETOBIEKT3;p31;;;Poprzednie etapy;;100.00;100.00;1000.00;",
                "BUDZETOBIEKT3;p31;;;Bieżący etap  2;;200.00;200.00;400.00;",
                "BUDZETOBIEKT3;p32;;;RAZEM;1300.00;300.00;300.00;1400.00;",
            }, printer.myImage.Spooler[1].Where(line => line.StartsWith("BUDZETOBIEKT3;p0") || line.StartsWith("BUDZETOBIEKT3;p1") || line.StartsWith("BUDZETOBIEKT3;p3")));
            printer.MyForm.Dispose();
        }

        /// <summary>
        /// Plan lines: stage 2 M 200, stage 3 R 100, stage 4 R 999; execution lines: stage 2 M 150,
        /// stage 3 R 80; report lines: stage 3 R 90, stage 2 M 40.
        /// </summary>
        [Fact]
        public void Budzetobiekt9SetsAnObjectsPlanAgainstItsExecutionAndTheMonthsReportsByKindOfCost()
        {
            EdenHost.Connect();
            var hall = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, ksiegi, wersja, pozycja, nazwa, sub1, sub2, sub3, kierownik) VALUES (2038, 1, 1, 4, 'Hala', 'D1', 'Z1', 'P1', 'Nowak') RETURNING id");
            EdenHost.Execute("INSERT INTO ks_planzsz (rok, mc, ksiegi, wersja, id_sl_obiekt, kw_plan) VALUES (2038, 3, 1, 1, :h, 1300)", "h", hall);
            EdenHost.Execute("INSERT INTO ks_plan_b (id_sl_obiekt, etap, zrodlo, wartosc) VALUES (:h, 2, 'M', 200), (:h, 3, 'R', 100), (:h, 4, 'R', 999)", "h", hall);
            EdenHost.Execute("INSERT INTO ks_plan_w (id_sl_obiekt, rok, etap, zrodlo, wartosc) VALUES (:h, 2038, 2, 'M', 150), (:h, 2038, 3, 'R', 80)", "h", hall);
            var report = EdenHost.Scalar("INSERT INTO ks_meldunki (id_sl_obiekt, rok, symbol_m, numer_m) VALUES (:h, 2038, 'MR', 1) RETURNING id", "h", hall);
            EdenHost.Execute("INSERT INTO ks_meldunki_spec (id_ks_meldunki, etap, zrodlo, wart0) VALUES (:m, 3, 'R', 90), (:m, 2, 'M', 40)", "m", report);
            var panel = B1PanelTests.Open("edenbudzetobiekt9b1", "MMB1DS06", "DS06");
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "B1BUDZETOBIEKT9", false, new Dictionary<string, object>
            {
                ["roka"] = 2038, ["mca"] = 3, ["ksiegia"] = 1, ["rokKala"] = 2038, ["mcKala"] = 3, ["wersja"] = "1",
            });

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // Month 3: the plan up to the month, the execution before it, the month's reports (work in progress) and their sum.
            var page = printer.myImage.Spooler[1];
            Assert.Contains("BUDZETOBIEKT9;p01;Kierownik;Nowak;;;;", page);
            // In month 3 labour is planned at 100 (stage 4's 999 not counted), has no execution
            // before the month (stage 3's 80 not taken) and 90 of reports; material is planned at
            // 200, executed at 150 before and has no report (stage 2's 40 not taken). The sums are
            // 300, 150, 90 and 150 + 90 = 240, and Wynik prints them negated, as no sales are
            // entered.
            Assert.Equal(new[]
            {
                "BUDZETOBIEKT9;p02;Robocizna;100.00;0.0;90.00;90.00;",
                "BUDZETOBIEKT9;p02;Materiał;200.00;150.00;0.0;150.00;",
                "BUDZETOBIEKT9;p03;Razem k-y bezp.;300.00;150.00;90.00;240.00;",
                "BUDZETOBIEKT9;p04;Wynik;-300.00;-150.00;-90.00;-240.00;",
            }, page.Where(line => line.StartsWith("BUDZETOBIEKT9;p02;Robocizna") || line.StartsWith("BUDZETOBIEKT9;p02;Materiał")
                || line.StartsWith("BUDZETOBIEKT9;p03;Razem k-y") || line.StartsWith("BUDZETOBIEKT9;p04")));
            printer.MyForm.Dispose();
        }

        /// <summary>Two versions of one object each: the closing page "RAZEM" adds both versions' plans.</summary>
        [Fact]
        public void Budzetobiekt9TotalsVersionsOfOneObjectEach()
        {
            EdenHost.Connect();
            // Two objects of one name and position, versions 1 and 2, with labour of 100 and 30 in
            // stage 1 and no state rows.
            foreach (var (version, amount) in new[] { (1, 100), (2, 30) })
            {
                var obj = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, ksiegi, wersja, pozycja, nazwa) VALUES (2044, 1, :w, 4, 'Hala') RETURNING id", "w", version);
                EdenHost.Execute("INSERT INTO ks_plan_b (id_sl_obiekt, etap, zrodlo, wartosc) VALUES (:h, 1, 'R', :a)", "h", obj, "a", amount);
            }
            var panel = B1PanelTests.Open("edenbudzetobiekt9w", "MMB1DS06", "DS06");
            EdenHost.Dialogs.Clear();

            // The wersja answer "." lets both versions in, as the closing 130.00 shows.
            var printer = EdenPanels.RunReportItem(panel, "B1BUDZETOBIEKT9", false, new Dictionary<string, object>
            {
                ["roka"] = 2044, ["mca"] = 3, ["ksiegia"] = 1, ["rokKala"] = 2044, ["mcKala"] = 3, ["wersja"] = ".",
            });

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            var lines = S1ReportTests.AllLines(printer);
            // The labour row directly follows the RAZEM heading: 100 + 30 = 130.
            Assert.Equal("BUDZETOBIEKT9;p02;Robocizna;130.00;0;0;0;", lines[lines.IndexOf("BUDZETOBIEKT9;p01;RAZEM;;;;;") + 1]);
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Budzetobiekt4ComparesAnObjectsPlanReportsAndExecutionOfTheStageAndThoseBefore()
        {
            EdenHost.Connect();
            var hall = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, ksiegi, wersja, pozycja, nazwa, sub1, sub2, sub3) VALUES (2039, 1, 1, 4, 'Hala', 'D1', 'Z1', 'P1') RETURNING id");
            // kw_plan 1300 prints as the K (costs) line and kw_plan_sprz0 2000 as the S (sales)
            // line of the object's first rows.
            EdenHost.Execute("INSERT INTO ks_planzsz (rok, mc, ksiegi, wersja, id_sl_obiekt, kw_plan, kw_plan_sprz0) VALUES (2039, 3, 1, 1, :h, 1300, 2000)", "h", hall);
            // Stage 3's labour lines are the p14 rows: planned 100, reported 90, executed 80;
            // stage 2's material (200, 40, 150) enters only the "before" column, and stage 4's 999
            // enters nothing.
            EdenHost.Execute("INSERT INTO ks_plan_b (id_sl_obiekt, etap, zrodlo, rodzaj, nazwa, wartosc) VALUES (:h, 2, 'M', 'M1', 'Cement', 200), (:h, 3, 'R', 'R1', 'Murarz', 100), (:h, 4, 'R', 'R1', 'Później', 999)", "h", hall);
            EdenHost.Execute("INSERT INTO ks_plan_w (id_sl_obiekt, rok, etap, zrodlo, rodzaj, nazwa, wartosc) VALUES (:h, 2039, 2, 'M', 'M1', 'Cement', 150), (:h, 2039, 3, 'R', 'R1', 'Murarz', 80)", "h", hall);
            var report = EdenHost.Scalar("INSERT INTO ks_meldunki (id_sl_obiekt, rok, symbol_m, numer_m) VALUES (:h, 2039, 'MR', 1) RETURNING id", "h", hall);
            EdenHost.Execute("INSERT INTO ks_meldunki_spec (id_ks_meldunki, etap, zrodlo, rodzaj, nazwa, wart0) VALUES (:m, 3, 'R', 'R1', 'Murarz', 90), (:m, 2, 'M', 'M1', 'Cement', 40)", "m", report);
            var panel = B1PanelTests.Open("edenbudzetobiekt4b1", "MMB1DS06", "DS06");
            EdenHost.Dialogs.Clear();

            // zrodl names the sources R and M that the lines use, and the three show flags ask for
            // the plan, report and execution blocks.
            var printer = EdenPanels.RunReportItem(panel, "B1BUDZETOBIEKT4", false, new Dictionary<string, object>
            {
                ["roka"] = 2039, ["mca"] = 3, ["ksiegia"] = 1, ["rokKala"] = 2039, ["mcKala"] = 3, ["wersja"] = "1", ["etap"] = 3,
                ["showPlan"] = true, ["showMeld"] = true, ["showWyko"] = true, ["zrodl"] = "RM",
            });

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // Each K line reads before, in the stage, in all: plan 200 + 100 = 300, reports 40 +
            // 90 = 130, execution 150 + 80 = 230.
            var page = printer.myImage.Spooler[1];
            // The object's whole plan of sales and costs (its state), then stage 3's plan, reports and execution lines and
            // their costs before the stage, in it and in all.
            Assert.Equal(new[]
            {
                "BUDZETOBIEKT4;p01;D1;;4;Hala;;;;S =>;2000.00;;",
                "BUDZETOBIEKT4;p01;;;;;;;;K =>;1300.00;;",
                "BUDZETOBIEKT4;p14;R;3;R1;Murarz;;;;100.00;;;",
                "BUDZETOBIEKT4;p01;;;;;;K;200.00;100.00;300.00;;",
                "BUDZETOBIEKT4;p14;R;3;R1;Murarz;;;;90.00;;;",
                "BUDZETOBIEKT4;p01;;;;;;K;40.00;90.00;130.00;;",
                "BUDZETOBIEKT4;p14;R;3;R1;Murarz;;;;80.00;;;",
                "BUDZETOBIEKT4;p01;;;;;;K;150.00;80.00;230.00;;",
            }, page.Where(line => line.StartsWith("BUDZETOBIEKT4;p01;D1;;4;Hala;") || line.StartsWith("BUDZETOBIEKT4;p01;;;;;;") || line.StartsWith("BUDZETOBIEKT4;p14;")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Budzetzad02ListsThePlanAndExecutionByParagraphGroupingParagraphsWhenAsked()
        {
            EdenHost.Connect();
            InsertState(2040);
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis) VALUES (2040, 1, '996421', 'Zakup materiałów')");
            var panel = B1PanelTests.Open("edenbudzetzad02b1", "MMC1B3PFHUJKNMKN", "B1PLANOBROTY");
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "B1BUDZETZAD02", false, new Dictionary<string, object>
            {
                ["roka"] = 2040, ["mca"] = 2, ["ksiegia"] = 1, ["rokKala"] = 2040, ["mcKala"] = 2, ["cnn"] = "1", ["wersja"] = "1", ["grupuj_parag"] = true,
                ["b_analwyk"] = false, ["b_analplan"] = false, ["b_proczaaw"] = false, ["WarSelekt"] = "o.wersja::text ~* '^1'",
            });

            // 421: plan 1200 + 300 = 1500, month's execution 150 + 0 = 150, year's 250, left 1250;
            // 430: 500, 20, 20, 480; the total equals BUDZET02's.
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // Paragraphs grouped by their first three digits (4210 of both activities as 421), named by their 996 account.
            Assert.Equal(new[]
            {
                "BUDZETZAD02;p03;421;Zakup materiałów;1500.00;150.00;250.00;1250.00;",
                "BUDZETZAD02;p03;430;;500.00;20.00;20.00;480.00;",
                "BUDZETZAD02;p04;;Razem;2000.00;170.00;270.00;1730.00;",
            }, printer.myImage.Spooler[1].Where(line => line.StartsWith("BUDZETZAD02;p0")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Budzetfin2ListsThePlanAndExecutionOfVersions1346ByInspectorateAndTopicUnderTheChosenSelections()
        {
            EdenHost.Connect();
            EdenHost.Execute("INSERT INTO sl_temat (rok, inspektorat, temat_nr, temat_opis) VALUES (2041, 'I1', 'T1', 'Remont mostu'), (2041, 'I2', 'T2', 'Droga')");
            // The version 1 and 4 rows of I1/T1 add up: kw_plan 1000 + 50 = 1050, kw_plan_zycz 10,
            // kw_wyk 300 + 5 = 305, kw_wyk_sprz0 3; version 2's 7777 stays out, and version 3's
            // I2/T2 row prints with 200 and 20.
            EdenHost.Execute("INSERT INTO ks_planzsz (rok, mc, ksiegi, wersja, sub1, sub2, sub3, sub5, kw_plan, kw_plan_zycz, kw_wyk, kw_wyk_sprz0) VALUES " +
                "(2041, 2, 1, 1, '600', '4210', 'I1', 'T1', 1000, 10, 300, 3), (2041, 2, 1, 4, '600', '4210', 'I1', 'T1', 50, 0, 5, 0), " +
                "(2041, 2, 1, 2, '600', '4210', 'I1', 'T1', 7777, 0, 0, 0), (2041, 2, 1, 3, '700', '4300', 'I2', 'T2', 200, 0, 20, 0)");
            var panel = B1PanelTests.Open("edenbudzetfin2b1", "MMC1B3PFHUJKNMKN", "B1PLANOBROTY");
            // s_g1 and s_g2 group by sub3 and then sub5, and the topic rows take their names from
            // sl_temat.
            var answers = new Dictionary<string, object> { ["roka"] = 2041, ["mca"] = 2, ["ksiegia"] = 1, ["rokKala"] = 2041, ["mcKala"] = 2, ["s_g1"] = "sub3", ["s_g2"] = "sub5" };
            // Every other selection field gets an empty answer and sub3 gets "I", which heads the
            // selection lines; rows of both I1 and I2 still print.
            foreach (var field in new[] { "sub1", "sub2", "sub4", "sub5", "sub8", "rodzf", "rodzf_w", "rodzk", "obiekt_nazwa", "obiekt_ksiegowy", "wojewodztwo", "powiat", "gmina", "grupa" })
            {
                answers[field] = "";
            }
            answers["sub3"] = "I";
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "B1BUDZETFIN2", false, answers);

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            var page = printer.myImage.Spooler[1];
            // The selection chosen in the header (budzet.nagowek_raport); version 2 left out, version 4's state added to version 1's.
            Assert.Contains(page, line => line.StartsWith("BUDZETFIN2;n01;1. Inspektorat: I;"));
            // RAZEM: 1050 + 200 = 1250, 10, 305 + 20 = 325 and 3.
            Assert.Equal(new[]
            {
                "BUDZETFIN2;p01;T1;;;;Remont mostu;1050.00;10.00;305.00;3.00;",
                "BUDZETFIN2;p01;T2;;;;Droga;200.00;0.00;20.00;0.00;",
                "BUDZETFIN2;p05;RAZEM;;;;;1250.00;10.00;325.00;3.00;",
            }, page.Where(line => line.StartsWith("BUDZETFIN2;p01") || line.StartsWith("BUDZETFIN2;p05;RAZEM")));
            printer.MyForm.Dispose();
        }
    }
}
