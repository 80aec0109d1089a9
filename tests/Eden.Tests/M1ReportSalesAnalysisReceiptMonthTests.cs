/*
 * Seeds a month holding a warehouse receipt (opera "1", no invoice) and an issue (opera "2") on an
 * invoice, with the same two items on both. It sets the period views of panel SR01, runs FASR02
 * and FASR03, and checks that each prints one p06 total ending with the issue's sums alone. Every
 * test row is inserted through Id, which returns the new id. The finally block deletes the
 * document lines, documents and invoice, even when an assertion fails.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// M1 reports started from their items: "Raport sprzedaży - Analitycznie" (FASR02, FASR03) on a month holding
    /// a warehouse receipt beside an invoiced issue totals the sale alone, the receipt being no sales line of v_mg_obroty_analiza.
    /// </summary>
    [Collection("Eden")]
    public class M1ReportSalesAnalysisReceiptMonthTests
    {
        /// <summary>
        /// Takes the SQL and alternating parameter names and values, handing them to the shared
        /// helper.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => M1ReportEntryRoutinesSalesViewColumnsTests.Id(sql, nameValuePairs);

        [Fact]
        public void Fasr02AndFasr03TotalTheSaleAloneInAMonthHoldingAReceipt()
        {
            EdenHost.Connect();
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('M161', 'Magazyn')");
            var register = Id("INSERT INTO mg_rejestry (rejestr, nazwa, netto_brutto) VALUES ('F161', 'Faktury', 'N')");
            var invoice = Id("INSERT INTO mg_sprzedaz (id_mg_rejestry, nr_faktury, netto_brutto, rok, mc, rok_kal, mc_kal, ksiegi, d_dowodu) " +
                "VALUES (:r, 1, 'N', 2035, 2, 2035, 2, 1, DATE '2035-02-10')", "r", register);
            // The items T1611 at 23% and T1612 at 8%; a receipt of 100 of each, then their issue of 4 x 10.00 and 10 x 3.50 on
            // the invoice: 40.00 purchase, 75.00 net, 87.00 gross.
            var items = new[] { 23, 8 }.Select((vat, i) => Id("WITH v AS (INSERT INTO sl_vat (st_vat, st_vat_n) VALUES (:v::text, :v) RETURNING id) " +
                "INSERT INTO mg_slin (indek, nazwa, id_sl_vat) SELECT 'T161' || :i, 'Towar', v.id FROM v", "v", vat, "i", i + 1)).ToArray();
            var documents = new List<long>();
            // A sale id of 0L becomes NULL through nullif, so the receipt belongs to no invoice.
            foreach (var (typdo, opera, sale, q1, q2) in new[] { ("PW161", "1", 0L, 100m, 100m), ("WZ161", "2", invoice, 4m, 10m) })
            {
                var document = Id("WITH d AS (INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES (:t, 'Dowód', :o) RETURNING id) " +
                    "INSERT INTO mg_velsavik (id_mg_sprzedaz, id_mg_magazyny, id_mg_dowody, opera, numer, data, rok, mc, ksiegi, rok_kal, mc_kal) " +
                    "SELECT nullif(:f, 0), :s, d.id, :o, 1, DATE '2035-02-05', 2035, 2, 1, 2035, 2 FROM d", "t", typdo, "o", opera, "f", sale, "s", store);
                documents.Add(document);
                foreach (var (lp, ilosc, cena0, cena) in new[] { (1, q1, 5m, 10m), (2, q2, 2m, 3.5m) })
                    EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, opera, id_sl_vat, ilosc, cena0, cena1, cena2) " +
                        "SELECT :d, :lp, id, :o, id_sl_vat, :q, :c0, :c, :c FROM mg_slin WHERE id = :s",
                        "d", document, "lp", lp, "s", items[lp - 1], "o", opera, "q", ilosc, "c0", cena0, "c", cena);
            }
            // Called with the same name that M1Shipped.Open uses next.
            M1ReportEntryRoutinesSalesViewColumnsTests.Period("eden161fasr", 2035, 2);
            var panel = M1Shipped.Open("eden161fasr", "SR01");
            // Each view value is saved as a short.
            foreach (var (view, value) in new[] { (":rok", 2035), (":rokKal", 2035), (":mc", 2), (":mcKal", 2), (":ksiegi", 1) })
                panel.MyForm.SaveView(view, (short)value);
            try
            {
                // The receipt's 100 of each item would raise these totals if it were counted.
                foreach (var (report, sums) in new[] { ("FASR02", ";40.00;75.00;;75.00;;87.00;"), ("FASR03", ";75.00;;87.00;") })
                {
                    EdenHost.Dialogs.Clear();
                    var printer = EdenPanels.RunReportItem(panel, "M1" + report, false, new Dictionary<string, object> { ["WarSelekt"] = "" });
                    Assert.True(EdenHost.Dialogs.Count == 0, report + ": " + string.Join(" | ", EdenHost.Dialogs));
                    // Every p06 line on any page is collected, so a second total would fail the
                    // length check.
                    var total = printer.myImage.Spooler.SelectMany(p => p.Value).Where(l => l.StartsWith(report + ";p06;")).ToArray();
                    Assert.True(total.Length == 1 && total[0].EndsWith(sums), report + ": " + string.Join(" | ", total));
                }
            }
            finally
            {
                panel.MyForm.Dispose();
                // Lines are deleted before their documents, and documents before the invoice they
                // reference.
                EdenHost.Execute("DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik = ANY(:d); DELETE FROM mg_velsavik WHERE id = ANY(:d); " +
                    "DELETE FROM mg_sprzedaz WHERE id = :f", "d", documents.ToArray(), "f", invoice);
            }
        }
    }
}
