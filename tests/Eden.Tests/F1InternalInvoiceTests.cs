/*
 * Runs inside F1ExternalOrderReservationsInvoicesTests.WithOpenMonth with two purchase invoices of
 * month 3, one with bloka_dekr true and one false. It drives ZR01's F1ZR01WEWF and F1ZR01WEWU
 * through M1Shipped.Run. It checks the message each returns, the mg_sprzedaz row the issue
 * creates, and the removal that deletes it.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006 ZaFunkcje on MMF1's purchase invoices ZR01: the internal (sale) invoice issued by BZAR01WEWF and removed by BZAR01WEWU.</summary>
    [Collection("Eden")]
    public class F1InternalInvoiceTests
    {
        [Fact]
        public void Bzar01wewfIssuesAPostedInvoicesInternalInvoiceOnceAndBzar01wewuRemovesIt()
        {
            F1AlgorTests.LogIn();
            F1ExternalOrderReservationsInvoicesTests.WithOpenMonth(() =>
            {
                var posted = Convert.ToInt64(EdenHost.Scalar("INSERT INTO ks_faz (nr_dowodu, rok_fak, lp_fak, rok_kal, mc_kal, bloka_dekr, d_dowodu) " +
                    "VALUES ('FZ/WEW/1', 2026, 71, 2026, 3, true, DATE '2026-03-05') RETURNING id"));
                var open = Convert.ToInt64(EdenHost.Scalar("INSERT INTO ks_faz (nr_dowodu, rok_fak, lp_fak, rok_kal, mc_kal, bloka_dekr) VALUES ('FZ/WEW/2', 2026, 72, 2026, 3, false) RETURNING id"));
                var invoices = F1AlgorTests.OpenPanel("MMF1ZR01", "ZR01");
                try
                {
                    // The invoice with bloka_dekr false is refused. The other creates a sale row,
                    // linked through ks_faz.id_mg_sprzedaz, that carries the invoice's document
                    // date and calendar year and month.
                    Assert.Contains("Faktura nie zadekretowana", M1Shipped.Run(invoices, open, "F1ZR01WEWF", "OK"));
                    Assert.Contains("Wystawiono fakturę wewnętrzną", M1Shipped.Run(invoices, posted, "F1ZR01WEWF", "OK"));
                    var sale = EdenHost.Scalar("SELECT id_mg_sprzedaz FROM ks_faz WHERE id = :f", "f", posted);
                    Assert.Equal("2026-03-05 2026 3", EdenHost.Scalar("SELECT d_dowodu || ' ' || rok_kal || ' ' || mc_kal FROM mg_sprzedaz WHERE id = :s", "s", sale));
                    // Once the sale has a number, a second issue on the same invoice is refused
                    // with a message quoting that number.
                    EdenHost.Execute("UPDATE mg_sprzedaz SET nr_dowodu = 'FW/7' WHERE id = :s", "s", sale);
                    Assert.Contains("Faktura była już wystawiona pod numerem FW/7", M1Shipped.Run(invoices, posted, "F1ZR01WEWF", "OK"));

                    Assert.Contains("Faktura została usunięta", M1Shipped.Run(invoices, posted, "F1ZR01WEWU", "Yes", "OK"));
                    Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM mg_sprzedaz WHERE id = :s", "s", sale));
                    // Removal deletes the sale row and clears the invoice's link to it.
                    Assert.Equal(true, EdenHost.Scalar("SELECT id_mg_sprzedaz IS NULL FROM ks_faz WHERE id = :f", "f", posted));
                }
                finally
                {
                    invoices.MyForm.Dispose();
                }
                // The helper takes a function with a result, and this test does not use the value
                // it returns.
                return true;
            });
        }
    }
}
