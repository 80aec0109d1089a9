using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Eden.Tests
{
    /// <summary>An invoice (SR01) as a user drives it: "Duplikat faktury" on the picked row (its query names :SR01.id, the host
    /// gives the panel's current row), and the lines of an invoice with no contractor yet opened below its document.</summary>
    [Collection("Eden")]
    public class M1InvoiceDuplicateLinesTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void DuplikatFakturyStoresTheDateOnThePickedInvoiceWithNoErrorBox()
        {
            EdenHost.Connect();
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury, b_cykliczna) VALUES (12101, false)");
            var other = Id("INSERT INTO mg_sprzedaz (nr_faktury, b_cykliczna) VALUES (12102, false)");
            var panel = M1Shipped.Open("edensr01dup", "SR01");
            try
            {
                EdenPanels.SelectRow(panel, "id", invoice);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "M1FASDUPLIKAT", "2026-12-21", "OK");

                var dialogs = string.Join(" | ", EdenHost.Dialogs);
                Assert.True(dialogs.Contains("można wydrukować duplikat") && !dialogs.Contains("FASDUPLIKAT"), dialogs);
                Assert.Equal("2026-12-21 -", EdenHost.Scalar("SELECT string_agg(coalesce(d_duplikatu::text, '-'), ' ' ORDER BY id) FROM mg_sprzedaz WHERE id IN (:s, :o)", "s", invoice, "o", other));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void TheLinesOfAnInvoiceWithNoContractorYetOpenWithNoErrorBox()
        {
            EdenHost.Connect();
            var customer = Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", Id("INSERT INTO kontr (skrot) VALUES ('Bez NIP')"));
            var register = Id("INSERT INTO mg_rejestry (rejestr, nazwa, netto_brutto) VALUES ('FV121', 'Faktury', 'N')");
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury, rodzaj, id_mg_rejestry, netto_brutto) VALUES (12103, 'F', :r, 'N')", "r", register);
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('M121', 'Magazyn')");
            var kind = Id("INSERT INTO mg_dowody (typdo, nazwa, opera, alg_pozycji) VALUES ('WZ', 'Wydanie zewnętrzne', '2', '00')");
            var document = Id("INSERT INTO mg_velsavik (id_mg_sprzedaz, numer, opera, id_mg_magazyny, id_mg_dowody, rok_kal, mc_kal, ksiegi) VALUES (:s, 121, '2', :m, :k, 2026, 1, 1)",
                "s", invoice, "m", store, "k", kind);
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, ilosc, cena1, cena2, nazwa) VALUES (:d, 1, 1, 15, 15, 'Towar')", "d", document);
            var sales = M1Shipped.Open("edensr01pozk", "SR01");
            try
            {
                var docs = M1Shipped.Spec(sales, invoice, "M1SR01VELSAVIK", "SR01VELSAVIK");
                EdenHost.Dialogs.Clear();
                var lines = EdenPanels.WithAnswers(() => M1Shipped.Spec(docs, document, "M1SR01POZ", "SR01POZ"), "OK");
                Application.DoEvents();

                Assert.True(!EdenHost.Dialogs.Any(d => d.Contains("SR01POZ")), string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal(1, lines.ControlPanelController.Count);

                // "Dokument WZ" prints the document of a customer with no NIP, given since (the address block is left out only for "NIE").
                EdenPanels.SelectRow(docs, "id", document);
                EdenHost.Execute("UPDATE mg_sprzedaz SET zlepr = 'K', id_kontr_perso = :c WHERE id = :s", "c", customer, "s", invoice);
                EdenHost.Execute("UPDATE mg_velsavik SET id_kontr_perso = :c WHERE id = :d", "c", customer, "d", document);
                EdenHost.Dialogs.Clear();
                var printer = EdenPanels.RunReportItem(docs, "M1WZFAKTURA", true);
                var printed = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                Assert.Contains(printed, l => l.StartsWith("WZFAKTURA;STR;Dokument magazynowy: WZ nr 121;"));
                Assert.Contains(printed, l => l.StartsWith("WZFAKTURA;v02;Magazyn:;M121 - Magazyn;"));
            }
            finally
            {
                sales.MyForm.Dispose();
            }
        }
    }
}
