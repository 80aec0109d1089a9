using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The result statement WYNF1VIN on Koszty's Obroty kont: a line with no base (the costs' own lines) prints no percent instead of dividing by zero.</summary>
    [Collection("Eden")]
    public class KosztyResultStatementZeroBaseTests
    {
        /// <summary>A ledger of 2037 with sales and their cost of finished goods and goods: the statement prints each line and the result.</summary>
        [Fact]
        public void Wynf1vinPrintsTheResultOfALedgerWithTurnover()
        {
            EdenHost.Connect();
            EdenHost.AddUser("edenwynf1vin", "Jan Kosztowy", "F1#2037wynik");
            EdenHost.Execute("INSERT INTO iksys.users_mc (user_name, modul, rok, mc, rok_kal, mc_kal, ksiegi) VALUES ('edenwynf1vin', 'F1', 2037, 2, 2037, 2, '0')");
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Spółdzielnia Testowa', 'TST', 1)");
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn("edenwynf1vin", "F1#2037wynik"), string.Join(" | ", EdenHost.Dialogs));
            EdenHost.Execute("INSERT INTO koszt.obroty (rok, mc, konto, cpa, wn, ma) VALUES (2037, 1, '701', '', 0, 1000), (2037, 2, '711', '', 600, 0), " +
                "(2037, 2, '732', '', 0, 500), (2037, 2, '737', '', 300, 0)");
            var panel = EdenPanels.OpenModuleTab("MMMODKOSZTY", "MMKOSZTYOBROTY", "KOSZTYOBROTY");
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "KOSZTYWYNF1VIN", false,
                new Dictionary<string, object> { ["rokKala"] = 2037, ["mcKala"] = 2, ["arok"] = 2037, ["amc"] = 2, ["arodz"] = "N" });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var lines = S1ReportTests.AllLines(printer);
            Assert.Contains(lines, l => l.StartsWith("WYNF1VIN;p03;Wyroby gotowe"));
            Assert.Contains(lines, l => l.StartsWith("WYNF1VIN;p04;WYNIK BRUTTO;"));
            if (printer.MyForm != panel.MyForm) printer.MyForm.Dispose();
            panel.MyForm.Dispose();
        }

        /// <summary>WYNF1OPG to the month (N) on a ledger of 2039 with turnover on every line: the cost lines (no base) print,
        /// and the gross result counts the extraordinary gains and losses once.</summary>
        [Fact]
        public void Wynf1opgPrintsTheGrossResultWithTheExtraordinaryItemsOnce()
        {
            EdenHost.Connect();
            EdenHost.AddUser("edenwynf1opg", "Jan Kosztowy", "F1#2039wynik");
            EdenHost.Execute("INSERT INTO iksys.users_mc (user_name, modul, rok, mc, rok_kal, mc_kal, ksiegi) VALUES ('edenwynf1opg', 'F1', 2039, 2, 2039, 2, '0')");
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Spółdzielnia Testowa', 'TST', 1)");
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn("edenwynf1opg", "F1#2039wynik"), string.Join(" | ", EdenHost.Dialogs));
            // Sales 1000+500+200+100, their costs 600+300+100+50; financial and other income 40+30, costs 20+10;
            // extraordinary gains 50, losses 5; other charges 15.
            EdenHost.Execute("INSERT INTO koszt.obroty (rok, mc, konto, cpa, wn, ma) VALUES (2039, 2, '700', '', 0, 1000), (2039, 2, '710', '', 600, 0), " +
                "(2039, 2, '701', '', 0, 500), (2039, 2, '711', '', 300, 0), (2039, 2, '733', '', 0, 200), (2039, 2, '731', '', 100, 0), " +
                "(2039, 2, '740', '', 0, 100), (2039, 2, '741', '', 50, 0), (2039, 2, '751', '', 20, 0), (2039, 2, '750', '', 0, 40), " +
                "(2039, 2, '760', '', 0, 30), (2039, 2, '761', '', 10, 0), (2039, 2, '770', '', 0, 50), (2039, 2, '771', '', 5, 0), (2039, 2, '870', '', 15, 0)");
            var panel = EdenPanels.OpenModuleTab("MMMODKOSZTY", "MMKOSZTYOBROTY", "KOSZTYOBROTY");
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "KOSZTYWYNF1OPG", false,
                new Dictionary<string, object> { ["rokKala"] = 2039, ["mcKala"] = 2, ["arok"] = 2039, ["amc"] = 2, ["arodz"] = "N" });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var lines = S1ReportTests.AllLines(printer);
            Assert.Contains(lines, l => l.StartsWith("WYNF1OPG;p04;WYNIK FINANSOWY BRUTTO;1920;1085;0;835;"));
            Assert.Contains(lines, l => l.StartsWith("WYNF1OPG;p04;WYNIK FINANSOWY NETTO;1920;1100;0;820;"));
            if (printer.MyForm != panel.MyForm) printer.MyForm.Dispose();
            panel.MyForm.Dispose();
        }
    }
}
