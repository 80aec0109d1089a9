/*
 * Three helpers serve the OR02 tests: WithOpenMonth fixes M1 and F1 at March 2026 around a test,
 * Order creates an order with three lines, and Docs summarises the order's issue documents. Each
 * OR02 test runs inside WithOpenMonth and creates one order in March and one in February. After
 * each tool-strip routine, the test compares the Docs string or the returned message. The last
 * test uses own orders on OR01 and needs no month.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 006 ZmFunkcje on M1's external orders OR02: the stock reservation (OR02R, OR02K), its issue notes
    /// (OR02W, OR02P) and the sale invoice (OR02S, OR02D), from OR02's tool strip; OR01K on OR01.
    /// </summary>
    [Collection("Eden")]
    public class F1ExternalOrderReservationsInvoicesTests
    {
        /// <summary>
        /// Each document line becomes "opera:quantity:has sale", ordered by lporz; two opera 8
        /// lines of 5 and 7 with no sale give "8:5:false 8:7:false". With no documents, string_agg
        /// yields NULL, which Convert.ToString turns into an empty string.
        /// </summary>
        static string Docs(long order) => Convert.ToString(EdenHost.Scalar(
            "SELECT string_agg(d.opera || ':' || p.ilosc::int || ':' || (d.id_mg_sprzedaz IS NOT NULL), ' ' ORDER BY p.lporz) FROM mg_velsavik d " +
            "JOIN mg_velsavik_pozycje p ON p.id_mg_velsavik = d.id WHERE d.id_mg_zam_obce = :o", "o", order));

        /// <summary>
        /// This wraps a test the same way the cancellation test does: it ensures both module rows
        /// exist, saves their months, sets March 2026 and restores the saved values in finally,
        /// even when run throws. It returns whatever run returns.
        /// </summary>
        internal static T WithOpenMonth<T>(Func<T> run)
        {
            EdenHost.Connect();
            foreach (var module in new[] { "M1", "F1" })
            {
                EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) SELECT :m, 2026, 3 WHERE NOT EXISTS (SELECT 1 FROM iksys.moduly WHERE modul = :m)", "m", module);
            }
            var saved = Convert.ToString(EdenHost.Scalar("SELECT string_agg(modul || ':' || rok_kal || ':' || mc_kal, ',') FROM iksys.moduly WHERE modul IN ('M1', 'F1')"));
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 3 WHERE modul IN ('M1', 'F1')");
            try
            {
                return run();
            }
            finally
            {
                foreach (var row in saved.Split(','))
                {
                    var v = row.Split(':');
                    EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = :r, mc_kal = :c WHERE modul = :m", "r", int.Parse(v[1]), "c", int.Parse(v[2]), "m", v[0]);
                }
            }
        }

        /// <summary>
        /// Each call inserts a new mg_slin row, so every order has its own item. The tests expect
        /// documents only for the two item lines (5 and 7), not for the line without an item.
        /// </summary>
        static long Order(int month)
        {
            var order = Convert.ToInt64(EdenHost.Scalar("INSERT INTO mg_zam_obce (status, rok_kal, mc_kal) VALUES (0, 2026, :m) RETURNING id", "m", month));
            var item = Convert.ToInt64(EdenHost.Scalar("INSERT INTO mg_slin (indek, nazwa) VALUES ('F1OR02R', 'Kratka') RETURNING id"));
            EdenHost.Execute("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, id_mg_slin, nazwa, ilosc) VALUES (:o, 1, :s, 'Kratka', 5), (:o, 2, :s, 'Kratka', 7), (:o, 3, NULL, 'Usługa', 1)",
                "o", order, "s", item);
            return order;
        }

        [Fact]
        public void Or02ReservesIssuesAndReturnsAnExternalOrdersStock()
        {
            // The lambda returns true only because WithOpenMonth takes a Func<T>.
            WithOpenMonth(() =>
            {
                var order = Order(3);
                var closed = Order(2);
                var panel = M1Shipped.Open("edenor02r", "OR02");
                // Reserving creates opera 8 documents for the two item lines; the next step
                // removes them again.
                M1Shipped.Run(panel, order, "F1OR02REZERWUJ", "Yes");
                Assert.Equal("8:5:false 8:7:false", Docs(order));
                M1Shipped.Run(panel, order, "F1OR02REZKAS", "Yes");
                Assert.Equal("", Docs(order));

                M1Shipped.Run(panel, order, "F1OR02REZERWUJ", "Yes");
                // The issue turns the reservation into opera 2 documents, and WZKAS below reverts
                // them to opera 8.
                M1Shipped.Run(panel, order, "F1OR02WZ", "Yes");
                Assert.Equal("2:5:false 2:7:false", Docs(order));
                M1Shipped.Run(panel, order, "F1OR02WZKAS", "Yes");
                Assert.Equal("8:5:false 8:7:false", Docs(order));

                // The February order can still be reserved, but its issue is refused and its
                // documents stay at opera 8.
                M1Shipped.Run(panel, closed, "F1OR02REZERWUJ", "Yes");
                var refused = M1Shipped.Run(panel, closed, "F1OR02WZ", "OK");
                Assert.Contains("W archiwalnych miesiącach w magazynie nie można wystawić dokumentu WZ", refused);
                Assert.Equal("8:5:false 8:7:false", Docs(closed));
                panel.MyForm.Dispose();
                return true;
            });
        }

        [Fact]
        public void Or02InvoicesAnExternalOrderOnceAndDeletesTheInvoice()
        {
            WithOpenMonth(() =>
            {
                var order = Order(3);
                var closed = Order(2);
                foreach (var o in new[] { order, closed })
                    EdenHost.Execute("SELECT zam.zam_obce_rezerwacja(:o), zam.zam_obce_rezerwacja_realizacja(:o)", "o", o);
                var panel = M1Shipped.Open("edenor02s", "OR02");
                // Deleting before any invoice exists must be refused with a message.
                var none = M1Shipped.Run(panel, order, "F1OR02FAKKAS", "OK");
                Assert.Contains("Brak faktury do skasowania", none);

                M1Shipped.Run(panel, order, "F1OR02FAKTURA", "Yes");
                var invoice = EdenHost.Scalar("SELECT id_mg_sprzedaz FROM mg_zam_obce WHERE id = :o", "o", order);
                Assert.NotNull(invoice);
                Assert.Equal("2:5:true 2:7:true", Docs(order));
                // The invoice number is set to 41 so the deletion can be seen copying it into
                // faktura_old.
                EdenHost.Execute("UPDATE mg_sprzedaz SET nr_faktury = 41 WHERE id = :f", "f", invoice);
                var again = M1Shipped.Run(panel, order, "F1OR02FAKTURA", "OK");
                Assert.Contains("Faktura jest już wystawiona", again);

                M1Shipped.Run(panel, order, "F1OR02FAKKAS", "Yes");
                // The expected "|41|0" means the order's link is cleared, faktura_old holds 41,
                // and the sale row is gone.
                Assert.Equal("|41|0", Convert.ToString(EdenHost.Scalar(
                    "SELECT coalesce(id_mg_sprzedaz::text, '') || '|' || faktura_old || '|' || (SELECT count(*) FROM mg_sprzedaz WHERE id = :f) FROM mg_zam_obce WHERE id = :o",
                    "o", order, "f", invoice)));
                Assert.Equal("2:5:false 2:7:false", Docs(order));

                // An order of an archived month gets no invoice.
                Assert.Contains("Miesiąc jest zamknięty", M1Shipped.Run(panel, closed, "F1OR02FAKTURA", "Yes"));
                Assert.Equal("2:5:false 2:7:false", Docs(closed));
                panel.MyForm.Dispose();
                return true;
            });
        }

        [Fact]
        public void Or01kRemovesAnOwnOrdersProFormaReceipts()
        {
            EdenHost.Connect();
            // The own order is created with column defaults only.
            var order = Convert.ToInt64(EdenHost.Scalar("INSERT INTO mg_zam_wlasne DEFAULT VALUES RETURNING id"));
            // The opera values are text; one document of each kind is created.
            EdenHost.Execute("INSERT INTO mg_velsavik (opera, id_mg_zam_wlasne) VALUES ('4', :o), ('1', :o)", "o", order);
            var panel = M1Shipped.Open("edenor01k", "OR01");
            M1Shipped.Run(panel, order, "F1OR01PZKAS", "Yes");
            // Only the opera 1 document is left.
            Assert.Equal("1", Convert.ToString(EdenHost.Scalar("SELECT string_agg(opera, ' ') FROM mg_velsavik WHERE id_mg_zam_wlasne = :o", "o", order)));
            panel.MyForm.Dispose();
        }
    }
}
