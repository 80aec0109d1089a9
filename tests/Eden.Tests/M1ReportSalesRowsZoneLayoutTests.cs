using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// M1 reports started from their items: the sales reports on SR01 print a sale invoice's three lines and their
    /// totals through their row routines, which were lost; FASK01 prints each line with its own item's name; MGSTREFAAM on
    /// SR06 draws its month's row under its heads, its layout having been lost.
    /// </summary>
    [Collection("Eden")]
    public class M1ReportSalesRowsZoneLayoutTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => M1ReportEntryRoutinesSalesViewColumnsTests.Id(sql, nameValuePairs);

        /// <summary>
        /// A sale invoice of the month in a net register to a contractor, its warehouse issue of three lines at 23% VAT (2 x 10.00,
        /// 3 x 5.00, 4 x 1.50: 41.00 net, 9.43 VAT, 50.43 gross). Returns SR01 opened in that month and the issue's id.
        /// </summary>
        private static (MyControlPanel panel, long issue) Invoice(string login, int month)
        {
            EdenHost.Connect();
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('szt')");
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('M154', 'Magazyn')");
            var kind = Id("INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES ('WZ154', 'Wydanie', '2')");
            var register = Id("INSERT INTO mg_rejestry (rejestr, nazwa, netto_brutto) VALUES ('F154', 'Faktury', 'N')");
            var buyer = Id("WITH k AS (INSERT INTO kontr (nazwa1, skrot, nip) VALUES ('Odbiorca', 'Odbiorca 154', '5550001154') RETURNING id) " +
                "INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k");
            var invoice = Id("INSERT INTO mg_sprzedaz (id_mg_rejestry, id_kontr_perso, nr_faktury, netto_brutto, rok, mc, rok_kal, mc_kal, ksiegi, d_dowodu) " +
                "VALUES (:r, :k, 7, 'N', 2034, :m, 2034, :m, 1, make_date(2034, :m, 10))", "r", register, "k", buyer, "m", month);
            var issue = Id("INSERT INTO mg_velsavik (id_mg_sprzedaz, id_mg_magazyny, id_mg_dowody, opera, numer, data, rok, mc, ksiegi, rok_kal, mc_kal) " +
                "VALUES (:f, :s, :d, '2', 3, make_date(2034, :m, 10), 2034, :m, 1, 2034, :m)", "f", invoice, "s", store, "d", kind, "m", month);
            foreach (var (lp, indek, nazwa, ilosc, cena) in new[] { (1, "A154-1", "Śruba 154", 2m, 10m), (2, "A154-2", "Nakrętka 154", 3m, 5m), (3, "A154-3", "Podkładka 154", 4m, 1.5m) })
                EdenHost.Execute("WITH s AS (INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar, id_sl_vat) VALUES (:i, :n, :j, :v) RETURNING id) " +
                    "INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, opera, nazwa2, id_mg_jmiar, id_sl_vat, ilosc, cena0, cena1, cena2) " +
                    "SELECT :d, :lp, s.id, '2', :n, :j, :v, :q, :c, :c, :c FROM s", "i", indek, "n", nazwa, "j", unit, "v", vat, "d", issue, "lp", lp, "q", ilosc, "c", cena);
            return (Open(login, "SR01", month), issue);
        }

        /// <summary>The shipped M1 tab of the panel for a new user whose M1 period is the month of 2034, as its period combo gives it.</summary>
        private static MyControlPanel Open(string login, string panelName, int month)
        {
            M1ReportEntryRoutinesSalesViewColumnsTests.Period(login, 2034, month);
            var panel = M1Shipped.Open(login, panelName);
            foreach (var (view, value) in new[] { (":rok", 2034), (":rokKal", 2034), (":mc", month), (":mcKal", month), (":ksiegi", 1) })
                panel.MyForm.SaveView(view, (short)value);
            return panel;
        }

        private static void Drop(long issue) => EdenHost.Execute("DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d; " +
            "WITH v AS (DELETE FROM mg_velsavik WHERE id = :d RETURNING id_mg_sprzedaz) DELETE FROM mg_sprzedaz WHERE id IN (SELECT id_mg_sprzedaz FROM v)", "d", issue);

        /// <summary>The rows the report started from the panel's item drew, as "p01;..." (its name dropped).</summary>
        private static string[] Rows(MyControlPanel panel, string report)
        {
            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(panel, "M1" + report, false, new Dictionary<string, object> { ["WarSelekt"] = "" });
            Assert.True(EdenHost.Dialogs.Count == 0, report + ": " + string.Join(" | ", EdenHost.Dialogs));
            return printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).Where(l => l.StartsWith(report + ";"))
                .Select(l => l.Substring(report.Length + 1)).ToArray();
        }

        [Fact]
        public void TheSalesReportsPrintTheInvoicesLinesAndTheirTotals()
        {
            var (panel, issue) = Invoice("eden154rows", 3);
            try
            {
                // Each line, then the invoice's or the contractor's total as the report sums it (FASNIP and FASK02 the
                // net amounts, FASR02-04 the gross of the lines' gross prices).
                foreach (var (report, total, sums) in new[] { ("FASNIP", "p03;1;5550001154;Odbiorca 154;", ";41.00;;9.43;50.43;"),
                    ("FASR02", "p20;2;F154;M154;;7;", ";9.000;41.00;41.00;;41.00;;50.45;"), ("FASR03", "p20;2;F154;M154;;7;", ";9.000;;;;41.00;;50.45;"),
                    ("FASR04", "p20;2;F154;M154;;7;", ";9.000;;;50.45;"), ("FASK02", "p03;Ogółem;", ";9.000;4.56;41.00;41.00;") })
                {
                    var rows = Rows(panel, report);
                    var all = report + ": " + string.Join(" | ", rows);
                    Assert.True(rows.Count(r => r.StartsWith("p01;") && (r.Contains(";A154-") || r.Contains(";Odbiorca 154;"))) == 3, all);
                    Assert.True(rows.Any(r => r.StartsWith(total) && r.EndsWith(sums)), all);
                }
            }
            finally
            {
                panel.MyForm.Dispose();
                Drop(issue);
            }
        }

        [Fact]
        public void Fask01PrintsEachLineWithItsOwnItemsName()
        {
            var (panel, issue) = Invoice("eden154name", 4);
            try
            {
                var rows = Rows(panel, "FASK01").Where(r => r.StartsWith("p01;")).ToArray();
                Assert.Equal(new[] { "p01;A154-1;Śruba 154;", "p01;A154-2;Nakrętka 154;", "p01;A154-3;Podkładka 154;" },
                    rows.Select(r => string.Join(";", r.Split(';').Take(3)) + ";"));
            }
            finally
            {
                panel.MyForm.Dispose();
                Drop(issue);
            }
        }

        [Fact]
        public void MgstrefaamDrawsItsMonthsRowUnderItsHeads()
        {
            EdenHost.Connect();
            var issue = Id("WITH d AS (INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES ('WZ', 'Abonamenty', '2') RETURNING id), " +
                "m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('S154', 'Strefa') RETURNING id) " +
                "INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, numer, data, rok, mc, ksiegi, rok_kal, mc_kal) " +
                "SELECT m.id, d.id, '2', 1, DATE '2034-05-12', 2034, 5, 1, 2034, 5 FROM d, m");
            EdenHost.Execute("WITH s AS (INSERT INTO mg_slin (indek, nazwa) VALUES ('B', 'Abonament B') RETURNING id) " +
                "INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, opera, ilosc, cena1, cena2, drugi_sam, um_cyw, il_mc) " +
                "SELECT :d, 1, s.id, '2', 12, 30, 30, false, false, 3 FROM s; " +
                "INSERT INTO mg_wpl_park (data, rok, mc, status) VALUES (DATE '2034-05-17', 2034, 5, false)", "d", issue);
            var panel = Open("eden154zone", "SR06", 5);
            try
            {
                var page = N1StockReportPagesTests.Page(panel, "M1MGSTREFAAM", "MGSTREFAAM");
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // The title's two bold lines, then the heads' top and bottom rules; the month's row under them.
                var rules = N1StockReportPagesTests.Rules(page);
                Assert.True(rules.Length >= 4, "rules: " + string.Join(", ", rules));
                Assert.True(N1StockReportPagesTests.Ink(page, rules[rules.Length - 1] + 3, rules[rules.Length - 1] + 18) > 20, "the month's row");
            }
            finally
            {
                panel.MyForm.Dispose();
                Drop(issue);
                EdenHost.Execute("DELETE FROM mg_wpl_park WHERE rok = 2034 AND mc = 5");
            }
        }
    }
}
