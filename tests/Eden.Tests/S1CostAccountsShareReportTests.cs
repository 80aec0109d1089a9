using System.Collections.Generic;
using Xunit;

namespace Eden.Tests
{
    /// <summary>"Konta środków trwałych" (STKONTA) on the asset register TR01: the month's depreciation spread over the asset's cost accounts (st.konta_kosztowe, 359).</summary>
    [Collection("Eden")]
    public class S1CostAccountsShareReportTests
    {
        /// <summary>An asset depreciated by 10 a month (its 2026 book account) whose cost accounts, 60 % and 40 %, were entered in February: March's share of each is printed.</summary>
        [Fact]
        public void StkontaPrintsTheMonthsDepreciationOfEachCostAccountOfTheAsset()
        {
            var panel = S1ReportTests.Open("edenstkonta", "MMS1TR01", "TR01");
            var id = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa, b_dat1p, dataf) VALUES ('SK-1', 'Spycharka', 'SK4', '2025-06-05', '2025-06-01') RETURNING id");
            var stam = EdenHost.Scalar("INSERT INTO st_stam (id_st_stewi, typam, rok, st_am, metld) VALUES (:i, 'B', 2026, 20, 'L') RETURNING id", "i", id);
            EdenHost.Execute("INSERT INTO st_stam_m (id_st_stam, mc, wzw_da, wzm_da, rata, uzw, uzm) VALUES (:s, 0, 600, 0, 0, 0, 0), (:s, 2, 0, 0, 10, 0, 0), (:s, 3, 0, 0, 10, 0, 0)", "s", stam);
            EdenHost.Execute("INSERT INTO st_koszt (id_st_stewi, konto, procent, rok_kal, mc_kal, rok, mc) VALUES (:i, '402-SK', 60, 2026, 2, 2026, 2), (:i, '403-SK', 40, 2026, 2, 2026, 2)", "i", id);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "TBTR01KONTA", true, new Dictionary<string, object> { ["rokKala"] = 2026, ["mcKala"] = 3 });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var lines = S1ReportTests.AllLines(printer);
            Assert.Contains(lines, l => l.StartsWith("STKONTA;p03;SK-1;") && l.Contains(";402-SK;6.00;"));
            Assert.Contains(lines, l => l.StartsWith("STKONTA;p03;SK-1;") && l.Contains(";403-SK;4.00;"));
            panel.MyForm.Dispose();
        }
    }
}
