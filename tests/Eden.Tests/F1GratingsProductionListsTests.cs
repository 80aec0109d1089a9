/*
 * Drives PRR03's three tool strip items on two production lists inserted with status 0 and reads
 * kraty.kr_listyproduk.status after each click. Sending needs a Yes to its question, finishing
 * follows sending, and cancelling one list leaves the other untouched.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's buttons on M1's production lists PRR03: a list sent to production, finished, cancelled.</summary>
    [Collection("Eden")]
    public class F1GratingsProductionListsTests
    {
        /// <summary>
        /// Appends RETURNING id, so the SQL passed must be a bare INSERT.
        /// </summary>
        private static long Id(string sql) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id"));

        private static string Status(long id) => Convert.ToString(EdenHost.Scalar("SELECT status FROM kraty.kr_listyproduk WHERE id = :id", "id", id));

        [Fact]
        public void Prr03SendsAListToProductionOnlyWhenConfirmedThenFinishesItAndCancelsAnother()
        {
            EdenHost.Connect();
            var list = Id("INSERT INTO kraty.kr_listyproduk (rok_kal, nrlistyproduk, status) VALUES (2026, 41, 0)");
            var other = Id("INSERT INTO kraty.kr_listyproduk (rok_kal, nrlistyproduk, status) VALUES (2026, 42, 0)");
            var panel = M1Shipped.Open("edenf1prr03", "PRR03");
            try
            {
                // Answering No keeps status 0; Yes then moves the list to 1, finishing moves it to
                // 3, and cancelling moves the other list to -1.
                var dialogs = M1Shipped.Run(panel, list, "F1PRR03FP", "No");
                Assert.Contains("Czy chcesz przesłać listę produkcyjną do produkcji?", dialogs);
                Assert.Equal("0", Status(list));

                M1Shipped.Run(panel, list, "F1PRR03FP", "Yes");
                Assert.Equal("1", Status(list));
                M1Shipped.Run(panel, list, "F1PRR03FZ", "Yes");
                Assert.Equal("3", Status(list));
                M1Shipped.Run(panel, other, "F1PRR03FA", "Yes");
                Assert.Equal("-1", Status(other));
                Assert.Equal("3", Status(list));
            }
            finally
            {
                panel.MyForm.Dispose();
                // Runs even when an assertion fails, so both inserted lists are removed.
                EdenHost.Execute("DELETE FROM kraty.kr_listyproduk WHERE id IN (:a, :b)", "a", list, "b", other);
            }
        }
    }
}
