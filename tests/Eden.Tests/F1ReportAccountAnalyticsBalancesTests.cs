/*
 * Runs three account analytics reports on the F1ZSZ panel against postings and statement rows
 * seeded for far-off years, and checks the spooled lines. Both tests build a period dictionary
 * whose parameter names end in a for the range's start and b for its end, pass it to RunReportItem
 * with true, and look for exact semicolon-separated lines that begin with the report's name and a
 * p-code. The first test covers a one-sided month and an account without turnover; the second a
 * range crossing a year's end.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's account analytics on F1ZSZ (ANALITKONTZL, ANALKONTZL2, ANALKONTZL3WODY): the accounts and months they list and the balances they print.</summary>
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
            // Only the synthetic account 201 is in the plan; postings and statement rows use its
            // analytic accounts 201-01 and 201-02.
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, poza_bil) VALUES (2074, 1, '201', false)");
            // One posting of 100 on 201-01 in January 2074, the only turnover in the range.
            EdenHost.Execute("INSERT INTO ks_dekret (rok, ksiegi, mc, rok_kal, mc_kal, konto, sd, ndowo, lporz, d_dowodu, nr_dowodu, opera, kwota, opis, poza_bil) " +
                "VALUES (2074, 1, 1, 2074, 1, '201-01', 'PK', 1, 1, '2074-01-05', 'PK/1', 1, 100.00, 'Odbiorca', false)");
            // The CTE inserts the statement row and its month row in one statement, the month row
            // taking the returned id: debit 100, credit 0, kind 'M'.
            EdenHost.Execute("WITH z AS (INSERT INTO ks_zsz (rok, ksiegi, konto, nazwa) VALUES (2074, 1, '201-01', 'Odbiorcy') RETURNING id) " +
                "INSERT INTO ks_zsz_m (id_ks_zsz, mc, wn, ma, rodz, rok_kal, mc_kal) SELECT id, 1, 100.00, 0, 'M', 2074, 1 FROM z");
            // 201-02 gets a statement row but no month rows, the account with nothing on it.
            EdenHost.Execute("INSERT INTO ks_zsz (rok, ksiegi, konto, nazwa) VALUES (2074, 1, '201-02', 'Bez obrotów')");
            var period = new Dictionary<string, object> { ["WarSelekt"] = "" };
            foreach (var ab in new[] { "a", "b" })
            {
                // The chained assignment gives rok and rokKal the same short; with a and b both
                // set to January 2074, the range is a single month.
                period["rok" + ab] = period["rokKal" + ab] = (short)2074;
                period["mc" + ab] = period["mcKal" + ab] = (short)1;
                period["ksiegi" + ab] = (short)1;
            }

            // Only two of the three reports run here; the third is run in the next test.
            foreach (var report in new[] { "ANALITKONTZL", "ANALKONTZL2" })
            {
                // Each report gets a freshly opened panel and its own print.
                var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZSZ", "F1ZSZ"), "F1R" + report, true, period);
                var lines = printer.myImage.Spooler.SelectMany(p => p.Value).ToList();
                // The expected balance line: report name, p13, empty fields, then the "*" mark
                // with 100.00 debit and 0.00 credit, though the credit side has no turnover.
                Assert.Contains(report + ";p13;;;;;;;;;;;;;;;*;100.00;0.00;", lines);
                // Checked for both reports: the name of 201-02 appears on no line.
                Assert.DoesNotContain(lines, l => l.Contains("Bez obrotów"));
                printer.MyForm.Dispose();
            }
        }

        /// <summary>
        /// December 2068 to January 2069: "Analityka kont (księgi)" lists the two months' postings of 201-01, not the
        /// opening balance of 2069 (its month 00) as a month between them.
        /// </summary>
        [Fact]
        public void ARangeOverTheYearsEndLeavesOutTheNextYearsOpeningMonth()
        {
            F1AlgorTests.LogIn();
            // Plan rows for both years, as the range spans them.
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, poza_bil) VALUES (2068, 1, '201', false), (2069, 1, '201', false)");
            // Two postings on 201-01: 100 in December 2068 and 30 in January 2069.
            EdenHost.Execute("INSERT INTO ks_dekret (rok, ksiegi, mc, rok_kal, mc_kal, konto, sd, ndowo, lporz, d_dowodu, nr_dowodu, opera, kwota, opis, poza_bil) VALUES " +
                "(2068, 1, 12, 2068, 12, '201-01', 'PK', 1, 1, '2068-12-05', 'PK/1', 1, 100.00, 'Grudzien', false), " +
                "(2069, 1, 1, 2069, 1, '201-01', 'PK', 2, 1, '2069-01-05', 'PK/69', 1, 30.00, 'Styczen', false)");
            var december = EdenHost.Scalar("INSERT INTO ks_zsz (rok, ksiegi, konto, nazwa) VALUES (2068, 1, '201-01', 'Odbiorcy') RETURNING id");
            var january = EdenHost.Scalar("INSERT INTO ks_zsz (rok, ksiegi, konto, nazwa) VALUES (2069, 1, '201-01', 'Odbiorcy') RETURNING id");
            // The month rows: December 2068 with 100 (kind 'M'), 2069's month 0 with 100 (kind
            // 'B'), and January 2069 with 30 (kind 'M').
            EdenHost.Execute("INSERT INTO ks_zsz_m (id_ks_zsz, mc, wn, ma, rodz, rok_kal, mc_kal) VALUES " +
                "(:d, 12, 100.00, 0, 'M', 2068, 12), (:j, 0, 100.00, 0, 'B', 2069, 0), (:j, 1, 30.00, 0, 'M', 2069, 1)", "d", december, "j", january);
            // The range runs from 2068.12 to 2069.01 on both the booking and the calendar months.
            var period = new Dictionary<string, object>
            {
                ["WarSelekt"] = "", ["roka"] = (short)2068, ["mca"] = (short)12, ["rokKala"] = (short)2068, ["mcKala"] = (short)12, ["ksiegia"] = (short)1,
                ["rokb"] = (short)2069, ["mcb"] = (short)1, ["rokKalb"] = (short)2069, ["mcKalb"] = (short)1, ["ksiegib"] = (short)1,
            };

            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZSZ", "F1ZSZ"), "F1RANALKONTZL3WODY", true, period);
            var lines = printer.myImage.Spooler.SelectMany(p => p.Value).ToList();
            // Each month in the range gets a p08 heading line, "*** year.month ***" with a 1
            // inside it.
            Assert.Contains("ANALKONTZL3WODY;p08;;;*** 2068.12 1 ***;;;;;;;;;;;;;;;", lines);
            Assert.Contains("ANALKONTZL3WODY;p08;;;*** 2069.01 1 ***;;;;;;;;;;;;;;;", lines);
            // The month-0 row of 2069 lies between the two months by number but must not become a
            // heading.
            Assert.DoesNotContain(lines, l => l.Contains("2069.00"));
            printer.MyForm.Dispose();
        }
    }
}
