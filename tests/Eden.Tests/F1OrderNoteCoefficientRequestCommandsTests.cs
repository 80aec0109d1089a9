/*
 * Adds, deletes and edits rows on four F1 panels through their toolbar items, then checks the
 * database. Each test inserts or names its own rows and deletes them in finally, so a failed
 * assertion leaves nothing behind. A save sets the given cells and makes the panel's form the
 * active window while the save item is clicked with OK answered. It then releases the window, and
 * the panel leaving edit mode counts as success.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's orders KS09, interest notes FR04, coefficients KK06C and advance requests KAR03, added, edited or deleted from their tabs' TBSTD items.</summary>
    [Collection("Eden")]
    public class F1OrderNoteCoefficientRequestCommandsTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>The values typed and TBSTDSAVE clicked (the form the active window); whether the row was saved.</summary>
        private static bool Save(MyControlPanel panel, params object[] values)
        {
            // Values come as name/value pairs: ("nr_zlece", "ZL/77", "opis", "Remont dachu") sets
            // two cells.
            for (var i = 0; i < values.Length; i += 2)
                panel.ControlPanelController.SetCellValue((string)values[i], values[i + 1]);
            // Clearing first leaves only the save's own boxes in the failure message.
            EdenHost.Dialogs.Clear();
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.Click(panel, "TBSTDSAVE", "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            return !panel.ControlPanelController.IsEdit;
        }

        [Fact]
        public void Ks09AddsAnOrder()
        {
            F1AlgorTests.LogIn();
            var panel = F1AlgorTests.OpenPanel("MMF1KS09", "KS09");
            try
            {
                // Add is answered OK to any box it shows, and it must leave the panel in edit mode
                // before the save.
                EdenPanels.Click(panel, "TBSTDADD", "OK");
                Assert.True(panel.ControlPanelController.IsEdit, Dialogs);
                Assert.True(Save(panel, "nr_zlece", "ZL/77", "opis", "Remont dachu"), Dialogs);
                Assert.Equal("Remont dachu", EdenHost.Scalar("SELECT opis FROM sl_zlece WHERE nr_zlece = 'ZL/77'"));
            }
            finally
            {
                panel.MyForm.Dispose();
                // Deleting by the order's number removes it whether or not the save succeeded.
                EdenHost.Execute("DELETE FROM sl_zlece WHERE nr_zlece = 'ZL/77'");
            }
        }

        [Fact]
        public void Fr04DeletesAnInterestNote()
        {
            F1AlgorTests.LogIn();
            // The note is inserted directly, so only the delete item is under test.
            var note = F1AlgorTests.Id("INSERT INTO ks_notaods (numer, numer_lp) VALUES ('N-DEL77', 77)");
            var panel = F1AlgorTests.OpenPanel("MMF1FR04", "FR04");
            try
            {
                EdenPanels.SelectRow(panel, "id", note);
                EdenHost.Dialogs.Clear();
                // Yes answers the delete's confirmation and OK any box after it; a count of zero
                // shows the row left the table.
                EdenPanels.Click(panel, "TBSTDDELETE", "Yes", "OK");
                Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_notaods WHERE id = :id", "id", note)));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_notaods WHERE id = :id", "id", note);
            }
        }

        [Fact]
        public void Kk06cDeletesACoefficientOfTheChosenMonth()
        {
            F1AlgorTests.LogIn();
            // Two coefficients of one month and books differ only in analit, so the check shows
            // that only the selected one was removed.
            var gone = F1AlgorTests.Id("INSERT INTO ks_tabwsp_smg (rok, mc, ksiegi, analit, wspol) VALUES (2100, 12, 1, 'A1', 0.5)");
            var kept = F1AlgorTests.Id("INSERT INTO ks_tabwsp_smg (rok, mc, ksiegi, analit, wspol) VALUES (2100, 12, 1, 'A2', 0.5)");
            var panel = F1AlgorTests.OpenPanel("MMF1KK06C", "KK06C");
            try
            {
                EdenPanels.SelectRow(panel, "id", gone);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDDELETE", "Yes");
                Assert.Equal("A2", EdenHost.Scalar("SELECT string_agg(analit, ',') FROM ks_tabwsp_smg WHERE rok = 2100"));
                // The panel's row count dropping to one shows it reloaded after the delete.
                Assert.Equal(1, panel.ControlPanelController.Count);
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_tabwsp_smg WHERE id IN (:a, :b)", "a", gone, "b", kept);
            }
        }

        [Fact]
        public void Kar03SavesAnEditedAdvanceRequest()
        {
            F1AlgorTests.LogIn();
            var request = F1AlgorTests.Id("INSERT INTO ks_wnioski (numer, rok, data, skrot, wyplata) VALUES (77, 2026, '2026-12-01', 'KOWAL', 'K')");
            var panel = F1AlgorTests.OpenPanel("MMF1KAR03", "KAR03");
            try
            {
                EdenPanels.SelectRow(panel, "id", request);
                // Edit is begun on the controller directly, inside WithAnswers, so any box it
                // raises is answered OK.
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; }, "OK");
                Assert.True(panel.ControlPanelController.IsEdit, Dialogs);
                // Changing wyplata from "K" to "B" and saving must write the new value to the
                // stored request.
                Assert.True(Save(panel, "wyplata", "B"), Dialogs);
                Assert.Equal("B", EdenHost.Scalar("SELECT wyplata FROM ks_wnioski WHERE id = :id", "id", request));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_wnioski WHERE id = :id", "id", request);
            }
        }
    }
}
