using Xunit;

namespace Eden.Tests
{
    /// <summary>BUDZET01 on B1's execution (B1PLANOBROTY), whose entry routine traces its own lines through w, which nothing sets (AlgorBase.w).</summary>
    [Collection("Eden")]
    public class B1ExecutionStatementTraceTests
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
    }
}
