/*
 * The test ensures modules M1 and F1 have a row, saves their calendar year and month, sets both to
 * March 2026, and restores the saved values in finally. Two orders with status 0 are created, one
 * in February and one in March 2026. Cancelling the February order must show a single refusal
 * message, while cancelling the March order asks two questions. The statuses read back show that
 * only the March order changed.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006 on M1's external orders OR02: an order cancelled by OR02A (ZmFunkcje), not in a month M1 has closed.</summary>
    [Collection("Eden")]
    public class F1ExternalOrderCancellationTests
    {
        [Fact]
        public void Or02aCancelsAnExternalOrderOfAnOpenMonthOnly()
        {
            // This test connects without logging in.
            EdenHost.Connect();
            var modules = new[] { "M1", "F1" };
            foreach (var module in modules)
            {
                // A module row is inserted only when missing, so the saved string below always
                // lists both modules.
                EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) SELECT :m, 2026, 3 WHERE NOT EXISTS (SELECT 1 FROM iksys.moduly WHERE modul = :m)", "m", module);
            }
            // The saved string has the form "M1:2026:3,F1:2026:3"; each entry names its module, so
            // the order string_agg returns does not matter for the restore.
            var saved = Convert.ToString(EdenHost.Scalar("SELECT string_agg(modul || ':' || rok_kal || ':' || mc_kal, ',') FROM iksys.moduly WHERE modul IN ('M1', 'F1')"));
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 3 WHERE modul IN ('M1', 'F1')");
            try
            {
                // This order belongs to February, a month before the modules' current month.
                var closed = Convert.ToInt64(EdenHost.Scalar("INSERT INTO mg_zam_obce (status, rok_kal, mc_kal) VALUES (0, 2026, 2) RETURNING id"));
                var open = Convert.ToInt64(EdenHost.Scalar("INSERT INTO mg_zam_obce (status, rok_kal, mc_kal) VALUES (0, 2026, 3) RETURNING id"));
                var panel = M1Shipped.Open("edenor02a", "OR02");
                EdenPanels.SelectRow(panel, "id", closed);
                EdenHost.Dialogs.Clear();
                // Only one scripted answer is given; the single dialog must be the refusal.
                EdenPanels.Click(panel, "F1OR02ANULUJ", "OK");
                Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("W archiwalnych miesiącach w magazynie nie można anulować zamówienia obcego"),
                    string.Join(" | ", EdenHost.Dialogs));

                EdenPanels.SelectRow(panel, "id", open);
                EdenHost.Dialogs.Clear();
                // Both questions are answered Yes, and the check reads the text of the second one.
                EdenPanels.Click(panel, "F1OR02ANULUJ", "Yes", "Yes");
                Assert.True(EdenHost.Dialogs.Count == 2 && EdenHost.Dialogs[1].Contains("Anulowanie zamówienia obcego spowoduje zablokowanie go do edycji"),
                    string.Join(" | ", EdenHost.Dialogs));
                // Statuses are listed by id: the February order must still be 0 and the March
                // order -1.
                Assert.Equal("0 -1", EdenHost.Scalar("SELECT string_agg(status::text, ' ' ORDER BY id) FROM mg_zam_obce WHERE id IN (:a, :b)", "a", closed, "b", open));
                panel.MyForm.Dispose();
            }
            finally
            {
                // Each saved entry is split on ':' into module, year and month; int.Parse throws
                // if a saved value is not a number.
                foreach (var row in saved.Split(','))
                {
                    var v = row.Split(':');
                    EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = :r, mc_kal = :c WHERE modul = :m", "r", int.Parse(v[1]), "c", int.Parse(v[2]), "m", v[0]);
                }
            }
        }
    }
}
