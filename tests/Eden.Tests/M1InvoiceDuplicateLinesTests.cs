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
    }
}
