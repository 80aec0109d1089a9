using System;
using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 007's firms' statements, started from the Koszty form's ledger turnovers tab (KOSZTYOBROTY).</summary>
    [Collection("Eden")]
    public class KosztyStatementsTests
    {
        /// <summary>A user of module F1 whose working month is rok/mc, logged in, and the turnovers tab opened.</summary>
        private static MyControlPanel OpenTurnovers(string login, int rok, int mc)
        {
            EdenHost.Connect();
            EdenHost.AddUser(login, "Jan Kosztowy", "F1#2028stat");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal, rok, mc) SELECT 'F1', 2026, 3, 2026, 3 WHERE NOT EXISTS (SELECT 1 FROM iksys.moduly WHERE modul = 'F1')");
            EdenHost.Execute("INSERT INTO iksys.users_mc (user_name, modul, rok, mc, rok_kal, mc_kal, ksiegi) VALUES (:u, 'F1', :r, :m, :r, :m, '0')", "u", login, "r", rok, "m", mc);
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Spółdzielnia Testowa', 'TST', 1)");
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn(login, "F1#2028stat"), string.Join(" | ", EdenHost.Dialogs));
            var panel = EdenPanels.OpenModuleTab("MMMODKOSZTY", "MMKOSZTYOBROTY", "KOSZTYOBROTY");
            EdenHost.Dialogs.Clear();
            return panel;
        }

        private static List<string> Print(MyControlPanel panel, string item, Dictionary<string, object> variables)
        {
            var printer = EdenPanels.RunReportItem(panel, item, false, variables);
            var lines = S1ReportTests.AllLines(printer);
            if (printer.MyForm != panel.MyForm)
            {
                printer.MyForm.Dispose();
            }
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            return lines;
        }

        /// <summary>The report's rows and totals (p03, p04) with a non-zero amount, as label;amounts.</summary>
        private static IEnumerable<string> Amounts(List<string> lines, string report)
        {
            return lines.Where(l => l.StartsWith(report + ";p03;") || l.StartsWith(report + ";p04;"))
                .Select(l => string.Join(";", l.Split(';').Skip(2).Take(l.Split(';').Length - 3)))
                .Where(l => l.Split(';').Skip(1).Any(v => v != "0" && v != ""));
        }

        [Fact]
        public void KosztydzvinPrintsTheCostsToTheMonthOrOfTheMonth()
        {
            var panel = OpenTurnovers("edendzvin", 2028, 2);
            // The ledger of 2028 (no other test's year): depreciation in January and February, pay and its correction in February, March left out.
            EdenHost.Execute("INSERT INTO koszt.obroty (rok, mc, konto, cpa, wn, ma) VALUES (2028, 1, '40101', '', 100, 0), (2028, 2, '40001', '', 50, 0), " +
                "(2028, 2, '43101', '', 1000, 10), (2028, 3, '43101', '', 999, 0), (2028, 1, '64901', '', 0, 30), (2028, 2, '64902', '', 0, 20)");
            var period = new Dictionary<string, object> { ["rokKala"] = 2028, ["mcKala"] = 2, ["arok"] = 2028, ["amc"] = 2 };

            var n = Print(panel, "KOSZTYKOSZTYDZVIN", new Dictionary<string, object>(period) { ["arodz"] = "N" });
            var m = Print(panel, "KOSZTYKOSZTYDZVIN", new Dictionary<string, object>(period) { ["arodz"] = "M" });

            // To February (N: balances s, the 649 credit turnover n) and February alone (M: h, m); March left out.
            Assert.Contains(n, l => l.StartsWith("KOSZTYDZVIN;STR;Koszty działalności - narastająco;"));
            Assert.Equal(new[] { "Amortyzacja;150", "Wynagrodzenia;990", "Koszty rozl. w czasie;50", "Razem koszty;1190" }, Amounts(n, "KOSZTYDZVIN"));
            Assert.Contains(m, l => l.StartsWith("KOSZTYDZVIN;STR;Koszty działalności - miesięcznie;"));
            Assert.Equal(new[] { "Amortyzacja;50", "Wynagrodzenia;990", "Koszty rozl. w czasie;20", "Razem koszty;1060" }, Amounts(m, "KOSZTYDZVIN"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void ZestawprzuszPrintsEachBranchsIncomeOfTheMonthAndToTheMonth()
        {
            var panel = OpenTurnovers("edenprzusz", 2029, 3);
            // The ledger of 2029: rental income of Katowice (7001) and Bielsko-Biała (7002) in January to
            // March, the canteen (bufet: 730 less 731) in March.
            EdenHost.Execute("INSERT INTO koszt.obroty (rok, mc, konto, cpa, wn, ma) VALUES (2029, 1, '70010101', '', 0, 100), (2029, 3, '70010102', '', 0, 40), " +
                "(2029, 2, '70020101', '', 0, 70), (2029, 3, '70020101', '', 0, 5), (2029, 3, '730', '', 0, 300), (2029, 3, '731', '', 200, 0)");

            var lines = Print(panel, "KOSZTYZESTAWPRZUSZ", new Dictionary<string, object> { ["rokKala"] = 2029, ["mcKala"] = 3, ["arok"] = 2029, ["amc"] = 3 });

            // Each branch's month and to the month (Bielsko-Biała's month was its cumulative amount), and their total.
            Assert.Equal(new[] { "Par. 075 - wynajem;40;140;5;75;0;0;45;215", "Bufet;100;100;0;0;0;0;100;100", "Razem;140;240;5;75;0;0;145;315" },
                Amounts(lines, "ZESTAWPRZUSZ"));
            panel.MyForm.Dispose();
        }
    }
}
