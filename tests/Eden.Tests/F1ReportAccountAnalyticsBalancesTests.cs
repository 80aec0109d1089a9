using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's account analytics on F1ZSZ (ANALITKONTZL, ANALKONTZL2): the accounts they list and the balances they print.</summary>
    [Collection("Eden")]
    public class F1ReportAccountAnalyticsBalancesTests
    {
        /// <summary>
        /// January 2074: account 201-01 with a debit of 100 only, 201-02 in the statement with no turnover. Each report
        /// prints the synthetic account's balance (*) under its turnover, though only one side has any; ANALKONTZL2
        /// leaves out the account with nothing on it.
        /// </summary>
        [Fact]
        public void AOneSidedAccountGetsItsBalanceLineAndAnAccountWithNoTurnoverIsLeftOut()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, poza_bil) VALUES (2074, 1, '201', false)");
            EdenHost.Execute("INSERT INTO ks_dekret (rok, ksiegi, mc, rok_kal, mc_kal, konto, sd, ndowo, lporz, d_dowodu, nr_dowodu, opera, kwota, opis, poza_bil) " +
                "VALUES (2074, 1, 1, 2074, 1, '201-01', 'PK', 1, 1, '2074-01-05', 'PK/1', 1, 100.00, 'Odbiorca', false)");
            EdenHost.Execute("WITH z AS (INSERT INTO ks_zsz (rok, ksiegi, konto, nazwa) VALUES (2074, 1, '201-01', 'Odbiorcy') RETURNING id) " +
                "INSERT INTO ks_zsz_m (id_ks_zsz, mc, wn, ma, rodz, rok_kal, mc_kal) SELECT id, 1, 100.00, 0, 'M', 2074, 1 FROM z");
            EdenHost.Execute("INSERT INTO ks_zsz (rok, ksiegi, konto, nazwa) VALUES (2074, 1, '201-02', 'Bez obrotów')");
            var period = new Dictionary<string, object> { ["WarSelekt"] = "" };
            foreach (var ab in new[] { "a", "b" })
            {
                period["rok" + ab] = period["rokKal" + ab] = (short)2074;
                period["mc" + ab] = period["mcKal" + ab] = (short)1;
                period["ksiegi" + ab] = (short)1;
            }

            foreach (var report in new[] { "ANALITKONTZL", "ANALKONTZL2" })
            {
                var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZSZ", "F1ZSZ"), "F1R" + report, true, period);
                var lines = printer.myImage.Spooler.SelectMany(p => p.Value).ToList();
                Assert.Contains(report + ";p13;;;;;;;;;;;;;;;*;100.00;0.00;", lines);
                Assert.DoesNotContain(lines, l => l.Contains("Bez obrotów"));
                printer.MyForm.Dispose();
            }
        }
    }
}
