/*
 * Checks the removal runs' tab by editing cells on seeded rows, then reading the dialogs the host
 * records and the cell values the panel controller returns. The finally block disposes the form
 * and deletes the seeded rows whether or not an assert failed.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// The removal runs' field rules on their tab (SR07): the date against the working month
    /// (SR07_data) and the route's registration number (SR07_id_sl_trasa).
    /// </summary>
    [Collection("Eden")]
    public class M1RemovalRunRulesTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        [Fact]
        public void Sr07WarnsOfADateOutsideTheWorkingMonthAndTakesTheRoutesRegistrationWhileItHasNone()
        {
            EdenHost.Connect();
            var route = EdenHost.Scalar("INSERT INTO sl_trasa (numer, nr_rejestracyjny) VALUES ('T-54', 'KNS 54A') RETURNING id");
            // This run has no registration number, so choosing a route for it should fill one in.
            var run = EdenHost.Scalar("INSERT INTO zallelor_wywoz (numer, data) VALUES ('W-54', DATE '2026-03-10') RETURNING id");
            // This second run already carries a registration number, which choosing the same route
            // must leave unchanged.
            var registered = EdenHost.Scalar("INSERT INTO zallelor_wywoz (numer, data, nr_rejestracyjny) VALUES ('W-55', DATE '2026-03-11', 'KR 1') RETURNING id");
            var panel = B1PanelTests.Open("edensr07rules", "MMB1SR07", "SR07", 3);
            try
            {
                EdenPanels.SelectRow(panel, "id", run);
                // Cleared after the row is selected, so only dialogs raised by the edits below are
                // counted.
                EdenHost.Dialogs.Clear();
                // A day in the run's own month raises no dialog; the day in the following month,
                // set next, raises the working-month warning.
                EdenPanels.ChangeCell(panel, "data", new DateTime(2026, 3, 20));
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                EdenPanels.ChangeCell(panel, "data", new DateTime(2026, 4, 2));
                Assert.Contains("Data dokumentu jest niezgodna z miesiącem obliczeniowym!", Dialogs);

                EdenPanels.ChangeCell(panel, "id_sl_trasa", route);
                Assert.Equal("KNS 54A", panel.ControlPanelController.GetCellValue("nr_rejestracyjny"));
                // The edit is cancelled before the second run is selected, so the date and route
                // changed above are not kept on the first run.
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.CancelEdit(); return true; });

                EdenPanels.SelectRow(panel, "id", registered);
                EdenPanels.ChangeCell(panel, "id_sl_trasa", route);
                Assert.Equal("KR 1", panel.ControlPanelController.GetCellValue("nr_rejestracyjny"));
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.CancelEdit(); return true; });
            }
            finally
            {
                panel.MyForm.Dispose();
                // The runs are deleted before the route they may refer to.
                EdenHost.Execute("DELETE FROM zallelor_wywoz WHERE id IN (:a, :b); DELETE FROM sl_trasa WHERE id = :t", "a", run, "b", registered, "t", route);
            }
        }
    }
}
