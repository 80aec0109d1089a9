/*
 * Checks the send button of the PRR06K shipments panel. A dated shipment goes from status 0 to 1,
 * while one with no datawys is refused with a message and stays at 0. Status reads the stored
 * status as text, and the rows are deleted in finally.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's button on M1's shipments to customers PRR06K: a shipment sent to the customer (BPRR06KW, kraty.wys_klient).</summary>
    [Collection("Eden")]
    public class F1GratingsCustomerShipmentSendingTests
    {
        private static long Id(string sql) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id"));

        private static string Status(long id) => Convert.ToString(EdenHost.Scalar("SELECT status FROM kraty.kr_wysylki WHERE id = :id", "id", id));

        [Fact]
        public void Prr06kSendsADatedShipmentToTheCustomerAndRefusesOneWithoutADate()
        {
            EdenHost.Connect();
            // Both rows are status 0 with ocynkownia false; only datawys differs between them.
            var dated = Id("INSERT INTO kraty.kr_wysylki (rok_kal, lporz, status, ocynkownia, datawys) VALUES (2037, 1, 0, false, '2037-05-12')");
            var undated = Id("INSERT INTO kraty.kr_wysylki (rok_kal, lporz, status, ocynkownia) VALUES (2037, 2, 0, false)");
            var panel = M1Shipped.Open("edenf1prr06k", "PRR06K");
            try
            {
                // The button runs on the undated row, with OK ready to close the refusal.
                var dialogs = M1Shipped.Run(panel, undated, "F1BPRR06KW", "OK");
                Assert.Contains("Brak daty wysyłki !!!", dialogs);
                Assert.Equal("0", Status(undated));

                dialogs = M1Shipped.Run(panel, dated, "F1BPRR06KW", "OK");
                // A dated shipment is sent without any message.
                Assert.Equal("", dialogs);
                Assert.Equal("1", Status(dated));
                // Sending the dated row leaves the undated one untouched.
                Assert.Equal("0", Status(undated));
                // The list is refreshed on the shipment sent, which stays chosen and shows its new state.
                Assert.Equal(dated, Convert.ToInt64(panel.ControlPanelController.GetCellValue("id")));
                Assert.Equal("1", Convert.ToString(panel.ControlPanelController.GetCellValue("status")));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kr_wysylki WHERE id IN (:a, :b)", "a", dated, "b", undated);
            }
        }
    }
}
