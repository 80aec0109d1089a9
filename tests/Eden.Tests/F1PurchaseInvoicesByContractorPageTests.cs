using Xunit;

namespace Eden.Tests
{
    /// <summary>F1's "Zestawienie faktur wg Kontrahenta" (RAPORTA10 on Zakup's ZR02) drawing its rows under its lost layout.</summary>
    [Collection("Eden")]
    public class F1PurchaseInvoicesByContractorPageTests
    {
        /// <summary>
        /// A purchase invoice of a contractor (a line of 100 net, 23 VAT) in the strip's month: the item draws, under the
        /// column heads, the invoice, the contractor's sum by rate and its "Razem:", the report's by rate and its "Ogółem:":
        /// the table's rules with the rows' texts between them.
        /// </summary>
        [Fact]
        public void TheInvoicesByContractorDrawTheInvoiceAndItsSums()
        {
            F1AlgorTests.LogIn();
            var kontr = F1AlgorTests.Id("INSERT INTO kontr (skrot, nazwa1, nip) VALUES ('Hurt54', 'Hurtownia 154', '1540000154')");
            var kp = F1AlgorTests.Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", kontr);
            var invoice = F1AlgorTests.Id("INSERT INTO ks_faz (nr_dowodu, lp_fak, rok_fak, rok_kal, mc_kal, ksiegi, zlepr, id_kontr_perso, d_dowodu, kwota, anul) " +
                "VALUES ('FZ/154/1', 1, 2091, 2091, 4, 1, 'K', :kp, '2091-04-07', 123.00, false)", "kp", kp);
            EdenHost.Execute("INSERT INTO ks_faz_poz (id_ks_faz, k_netto, k_vat, kwota) VALUES (:f, 100, 23, 123)", "f", invoice);
            var panel = F1AlgorTests.OpenPanel("MMF1ZR02", "ZR02", ":rok", (short)2091, ":rokKal", (short)2091, ":mcKal", (short)4, ":ksiegi", (short)1);
            try
            {
                var page = N1StockReportPagesTests.Page(panel, "F1RRAPORTA10", "RAPORTA10");
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                var rules = N1StockReportPagesTests.Rules(page);
                Assert.True(rules.Length >= 6, "rules: " + string.Join(", ", rules));
                Assert.True(N1StockReportPagesTests.Ink(page, rules[1] + 3, rules[2] - 2) > 50, "the invoice's texts");
                Assert.True(N1StockReportPagesTests.Ink(page, rules[rules.Length - 2] + 3, rules[rules.Length - 1] - 2) > 50, "the sum's texts");
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
