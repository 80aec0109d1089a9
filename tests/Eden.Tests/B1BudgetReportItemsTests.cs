using System.Collections.Generic;
using Xunit;

namespace Eden.Tests
{
    /// <summary>B1's reports started from their items: BUDZET01 on the execution (B1PLANOBROTY), whose entry routine traces its own lines
    /// through w, which nothing sets (AlgorBase.w); BUDZETWP2 and BUDZETWP3 on the budget objects (DS06), which read the state's months (ks_planzsz_m, 359), and
    /// BUDZETOBIEKT7 on the same panel.</summary>
    [Collection("Eden")]
    public class B1BudgetReportItemsTests
    {
        /// <summary>An execution line of December 2026: the statement started from its item prints.</summary>
        [Fact]
        public void Budzet01PrintsFromItsItem()
        {
            EdenHost.Connect();
            EdenHost.Execute("INSERT INTO ks_planobroty (rok, ksiegi, wersja, rok_kal, mc_kal, mc, konto, kwota, sub1, sub2, sub3, sub4, d_dowodu, nr_dowodu, ndowo) " +
                "VALUES (2026, 1, 1, 2026, 12, 12, '400', 250, '600', '4210', 'I1', 'T1', '2026-12-01', 'PK/B1T', 1)");
            var panel = B1PanelTests.Open("edenbudzet01b1", "MMB1B1PLANOBROTY", "B1PLANOBROTY", 12);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "B1BUDZET01", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains(S1ReportTests.AllLines(printer), l => l.StartsWith("BUDZET01;"));
            printer.MyForm.Dispose();
        }

        /// <summary>A task's plan of version 2 kept per month (100 in January, 250 by February) and its analytic's account: the task's plan of
        /// January and to February.</summary>
        [Fact]
        public void Budzetwp2PrintsATasksPlanOfTheFirstMonthAndToTheMonth()
        {
            EdenHost.Connect();
            var anal = EdenHost.Scalar("INSERT INTO sl_anal (analityka, rok) VALUES ('ZADANIE', 2026) RETURNING id");
            EdenHost.Execute("INSERT INTO sl_subanal (id_sl_anal, kods, opis, konto_4) VALUES (:a, 'ZT59', 'Drogi gminne', '600.59')", "a", anal);
            EdenHost.Execute("INSERT INTO ks_planzsz (rok, mc, ksiegi, wersja, sub4, kw_plan, kw_wyk) VALUES (2026, 1, 0, 2, 'ZT59', 100, 0), (2026, 2, 0, 2, 'ZT59', 250, 0)");
            var panel = B1PanelTests.Open("edenbudzetwp2b1", "MMB1DS06", "DS06", 2);
            EdenHost.Dialogs.Clear();

            // The module's period, which the host hands a report started from its item as its first (roka, mca).
            var printer = EdenPanels.RunReportItem(panel, "B1BUDZETWP2", false, new Dictionary<string, object> { ["roka"] = 2026, ["mca"] = 2, ["ksiegia"] = 0 });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var lines = S1ReportTests.AllLines(printer);
            Assert.True(lines.Exists(l => l.Contains("600.59  Drogi gminne;100") && l.Contains(";250")), string.Join(" / ", lines));
            printer.MyForm.Dispose();
        }

        /// <summary>A task's plan of 250 by March 2027 and its execution at the month's end, 37 (an earlier date's left out): its execution and
        /// 14.80 % of the plan.</summary>
        [Fact]
        public void Budzetwp2PrintsATasksExecutionAtTheMonthsEndAndItsShareOfThePlan()
        {
            EdenHost.Connect();
            var anal = EdenHost.Scalar("INSERT INTO sl_anal (analityka, rok) VALUES ('ZADANIE', 2027) RETURNING id");
            EdenHost.Execute("INSERT INTO sl_subanal (id_sl_anal, kods, opis, konto_4) VALUES (:a, 'ZW0301', 'Wodociąg', '400.03')", "a", anal);
            EdenHost.Execute("INSERT INTO ks_planzsz (rok, mc, ksiegi, wersja, sub4, kw_plan, kw_wyk) VALUES (2027, 3, 0, 2, 'ZW0301', 250, 0)");
            EdenHost.Execute("INSERT INTO budzet.budzet_zadaniowy (rok, mc, data, konto_995, kwota_995) VALUES " +
                "(2027, 3, '2027-03-31', '995.ZW0301.01', 37), (2027, 2, '2027-02-28', '995.ZW0301.01', 10)");
            var panel = B1PanelTests.Open("edenbudzetwp2b1", "MMB1DS06", "DS06", 3);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "B1BUDZETWP2", false, new Dictionary<string, object> { ["roka"] = 2027, ["mca"] = 3, ["ksiegia"] = 0 });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("BUDZETWP2;p01;400.03  Wodociąg;0.0;250.00;37.00;0.0;14.80;", S1ReportTests.AllLines(printer));
            printer.MyForm.Dispose();
        }

        /// <summary>A task's liabilities at the month's end, 15: its row and the total print them.</summary>
        [Fact]
        public void Budzetwp2PrintsATasksLiabilities()
        {
            EdenHost.Connect();
            var anal = EdenHost.Scalar("INSERT INTO sl_anal (analityka, rok) VALUES ('ZADANIE', 2028) RETURNING id");
            EdenHost.Execute("INSERT INTO sl_subanal (id_sl_anal, kods, opis, konto_4) VALUES (:a, 'ZT2801', 'Zieleń', '700.28')", "a", anal);
            EdenHost.Execute("INSERT INTO ks_planzsz (rok, mc, ksiegi, wersja, sub4, kw_plan, kw_wyk) VALUES (2028, 3, 0, 2, 'ZT2801', 300, 0)");
            EdenHost.Execute("INSERT INTO budzet.budzet_zadaniowy (rok, mc, data, konto_995, kwota_995, kwota_zobow) VALUES (2028, 3, '2028-03-31', '995.ZT2801.01', 40, 15)");
            var panel = B1PanelTests.Open("edenbudzetwp2b1", "MMB1DS06", "DS06", 3);

            var printer = EdenPanels.RunReportItem(panel, "B1BUDZETWP2", false, new Dictionary<string, object> { ["roka"] = 2028, ["mca"] = 3, ["ksiegia"] = 0 });

            var lines = S1ReportTests.AllLines(printer);
            Assert.Contains("BUDZETWP2;p01;700.28  Zieleń;0.0;300.00;40.00;15.00;13.33;", lines);
            Assert.Contains("BUDZETWP2;p02;;0.0;300.00;40.00;15.00;13.33;", lines);
            printer.MyForm.Dispose();
        }

        /// <summary>A task's plan of 200 by March 2029 and its execution and liabilities at the month's end, 50 and 20 (an earlier date's left
        /// out): the WP report of the chosen month prints them and 25 % of the plan.</summary>
        [Fact]
        public void Budzetwp3PrintsATasksExecutionAtTheChosenMonthsEnd()
        {
            EdenHost.Connect();
            var anal = EdenHost.Scalar("INSERT INTO sl_anal (analityka, rok) VALUES ('ZADANIE', 2029) RETURNING id");
            EdenHost.Execute("INSERT INTO sl_subanal (id_sl_anal, kods, opis, konto_4) VALUES (:a, 'ZT2901', 'Oświetlenie', '900.29')", "a", anal);
            EdenHost.Execute("INSERT INTO ks_planzsz (rok, mc, ksiegi, wersja, sub4, kw_plan, kw_wyk) VALUES (2029, 3, 0, 2, 'ZT2901', 200, 0)");
            EdenHost.Execute("INSERT INTO budzet.budzet_zadaniowy (rok, mc, data, konto_995, kwota_995, kwota_zobow) VALUES " +
                "(2029, 3, '2029-03-31', '995.ZT2901.01', 50, 20), (2029, 2, '2029-02-28', '995.ZT2901.01', 10, 5)");
            var panel = B1PanelTests.Open("edenbudzetwp3b1", "MMB1DS06", "DS06", 3);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "B1BUDZETWP3", false, new Dictionary<string, object> { ["roka"] = 2029, ["mca"] = 3, ["ksiegia"] = 0 });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var lines = S1ReportTests.AllLines(printer);
            Assert.True(lines.Exists(l => l.StartsWith("BUDZETWP3;p01;900.29  Oświetlenie;") && l.Contains(";200.00;50.00;20.00;25.00;")), string.Join(" / ", lines));
            printer.MyForm.Dispose();
        }

        /// <summary>An object entered without a cancel flag (the Obiekty panel has no such column) and its execution of 120: the plan of
        /// repairs prints its row.</summary>
        [Fact]
        public void Budzetobiekt7PrintsAnObjectEnteredWithoutACancelFlag()
        {
            EdenHost.Connect();
            var obiekt = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, ksiegi, wersja, pozycja, lporz, nazwa, sub1, sub2, sub3) " +
                "VALUES (2026, 1, 1, 7, 7, 'Świetlica', 'Z7', 'R7', 'D7') RETURNING id");
            EdenHost.Execute("INSERT INTO ks_planobroty (rok, ksiegi, wersja, rok_kal, mc_kal, mc, kwota, id_sl_obiekt) VALUES (2026, 1, 1, 2026, 5, 5, 120, :o)", "o", obiekt);
            var panel = B1PanelTests.Open("edenbudzetobiekt7b1", "MMB1DS06", "DS06", 5);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "B1BUDZETOBIEKT7", false, new Dictionary<string, object> { ["rok"] = 2026 });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var lines = S1ReportTests.AllLines(printer);
            Assert.True(lines.Exists(l => l.StartsWith("BUDZETOBIEKT7;p01;") && l.Contains("Świetlica") && l.Contains(";120")), string.Join(" / ", lines));
            printer.MyForm.Dispose();
        }
    }
}
