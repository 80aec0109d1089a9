/*
 * Checks the cash-desk and bank balance reports, run as items of the turnover panel, against
 * seeded desks, banks, reports and entries. Each test fills the variables the report would ask
 * for, runs the item and reads the spooled lines. Rows does this for the first test: it opens the
 * panel, runs "F1R" plus the report's name, fails on any dialog, keeps the p02 lines of this
 * test's desks and bank, and disposes the report's form before returning them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's balances of the cash desks SIKF01 and banks SIKF02 (items on the turnover panel F1ZSZ, modulf1.raport_saldo_kb).</summary>
    [Collection("Eden")]
    public class F1ReportCashBankBalancesTests
    {
        [Fact]
        public void Sikf01AndSikf02PrintEachDesksAndBanksBalanceAndItsInsAndOutsOfTheRange()
        {
            EdenHost.LogInNewUser("edensikf0102", "Leon Księgowy", "Led#2026pF1", "Firma Księgi", "Kielce", "FKS", 1);
            // Every later lookup takes the highest id for a symbol, so a symbol added more than
            // once still maps to one row, the newest.
            EdenHost.Execute("INSERT INTO sl_sd (sd) VALUES ('KP'), ('KW'), ('BP'), ('BW')");
            var eux = EdenHost.Scalar("INSERT INTO ks_waluta (symbw) VALUES ('EUX') RETURNING id");
            var pln = EdenHost.Scalar("INSERT INTO sl_kasa (kods, opis) VALUES ('KS-SK1', 'Kasa SIKF zł') RETURNING id");
            var eur = EdenHost.Scalar("INSERT INTO sl_kasa (kods, opis, id_ks_waluta) VALUES ('KS-SK2', 'Kasa SIKF euro', :w) RETURNING id", "w", eux);
            var bank = EdenHost.Scalar("INSERT INTO sl_bank (kods, opis) VALUES ('BK-SK1', 'Bank SIKF') RETURNING id");
            // Each desk and the bank get a single report, so entries joined on the desk or bank
            // alone land exactly once each.
            EdenHost.Execute("INSERT INTO ks_kasa (id_sl_kasa, nr_rap, rok_kal, mc_kal) VALUES (:a, 1, 2045, 3), (:b, 1, 2045, 3)", "a", pln, "b", eur);
            EdenHost.Execute("INSERT INTO ks_bank (id_sl_bank, nr_rap, rok_kal, mc_kal) VALUES (:b, 1, 2045, 3)", "b", bank);
            // The zł desk: 50 in before March, 100 in and 30 out in it, 7 in after; the euro desk 400 zł (100 EUX) in, 40 (10) out.
            EdenHost.Execute("INSERT INTO ks_kasa_poz (id_ks_kasa, id_sl_sd, d_dowodu, kwota, kwotaw) SELECT k.id, (SELECT max(id) FROM sl_sd WHERE sd = v.s), v.d::date, v.kwota, v.kwotaw " +
                "FROM (VALUES (:a, 'KP', '2045-02-20', 50, NULL), (:a, 'KP', '2045-03-05', 100, NULL), (:a, 'KW', '2045-03-10', 30, NULL), (:a, 'KP', '2045-04-02', 7, NULL), " +
                "(:b, 'KP', '2045-03-15', 400, 100), (:b, 'KW', '2045-03-20', 40, 10)) v (k, s, d, kwota, kwotaw) JOIN ks_kasa k ON k.id_sl_kasa = v.k", "a", pln, "b", eur);
            // The bank on 5 March: 1000 in, 200 out; 5 more in on the 6th.
            EdenHost.Execute("INSERT INTO ks_bank_poz (id_ks_bank, id_sl_sd, d_dowodu, kwota) SELECT b.id, (SELECT max(id) FROM sl_sd WHERE sd = v.s), v.d::date, v.kwota " +
                "FROM (VALUES ('BP', '2045-03-05', 1000), ('BW', '2045-03-05', 200), ('BP', '2045-03-06', 5)) v (s, d, kwota) JOIN ks_bank b ON b.id_sl_bank = :b", "b", bank);

            // With "<=>" the expected rows follow the range data1 to data2: the zł desk ends it at
            // 50 + 100 − 30 = 120, without the 7 booked after it, and shows ins 100 and outs 30;
            // the euro desk ends at 400 − 40 = 360 zł and 100 − 10 = 90 in its currency.
            var kasy = Rows("SIKF01", new Dictionary<string, object> { ["data"] = new DateTime(2045, 3, 1), ["dataO"] = "<=>", ["data1"] = new DateTime(2045, 3, 1), ["data2"] = new DateTime(2045, 3, 31) });
            // With "=" only data is set: the bank's balance at that day is 1000 − 200 = 800, and
            // the 5 of the next day is not counted.
            var banki = Rows("SIKF02", new Dictionary<string, object> { ["data"] = new DateTime(2045, 3, 5), ["dataO"] = "=" });

            // Name, currency, balance at the range's end, ins and outs within it, in zł and in the currency.
            Assert.Equal(new[] { "Kasa SIKF zł;PLN;120.00;100.00;30.00;0.00;0.00;0.00;", "Kasa SIKF euro;EUX;360.00;400.00;40.00;90.00;100.00;10.00;" }, kasy);
            Assert.Equal(new[] { "Bank SIKF;PLN;800.00;1000.00;200.00;0.00;0.00;0.00;" }, banki);
        }

        [Fact]
        public void Sikf02PrintsTheGrandTotalOfTwoCurrenciesInTheColumnsOfTheirTotals()
        {
            EdenHost.LogInNewUser("edensikf02w", "Leon Walutowy", "Led#2026pF2", "Firma Księgi", "Kielce", "FKS", 1);
            var usx = EdenHost.Scalar("INSERT INTO ks_waluta (symbw) VALUES ('USX') RETURNING id");
            EdenHost.Execute("INSERT INTO sl_bank (kods, opis) VALUES ('BK-SW1', 'Bank W2 zł')");
            EdenHost.Execute("INSERT INTO sl_bank (kods, opis, id_ks_waluta) VALUES ('BK-SW2', 'Bank W2 usx', :w)", "w", usx);

            // Two banks in different currencies and no entries are enough to produce one total per
            // currency plus a grand total.
            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZSZ", "F1ZSZ"), "F1RSIKF02", false,
                new Dictionary<string, object> { ["data"] = new DateTime(2046, 1, 5), ["dataO"] = "=" });
            // The totals are the p03 lines whose first cell is "Razem". The check needs at least
            // three of them with equal cell counts, so the amounts of each currency and of the
            // grand total sit in the same columns.
            var totals = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).Where(l => l.StartsWith("SIKF02;p03;Razem")).ToList();
            printer.MyForm.Dispose();
            // Each currency's total, then the grand total: all in p03's eight cells, the amounts under the same columns.
            Assert.True(totals.Count >= 3 && totals.All(l => l.Split(';').Length == totals[0].Split(';').Length), string.Join("\n", totals));
        }

        private static List<string> Rows(string report, Dictionary<string, object> vars)
        {
            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZSZ", "F1ZSZ"), "F1R" + report, false, vars);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Substring cuts the report's name and ";p02;", e.g. 6 + 5 = 11 characters for SIKF01.
            // The " SIKF" filter keeps only rows whose names contain it, which are this test's
            // desks and bank.
            var rows = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value)
                .Where(l => l.StartsWith(report + ";p02;") && l.Contains(" SIKF")).Select(l => l.Substring(report.Length + 5)).ToList();
            printer.MyForm.Dispose();
            return rows;
        }
    }
}
