/*
 * Adds a project on PRO00 with the standard toolbar, refused while no year is chosen on the strip
 * and then accepted for 2037, and checks that deleting it is refused once the login loses its
 * service flag. Click makes the form's window active and focuses the grid before each toolbar
 * click, and resets the active window in finally even when the click throws.
 */
using System;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A project added on PRO00 through TBSTD for the year chosen on its strip, and its deleting refused to a user
    /// without the project's 'E' right (290_m1_project_add_delete.sql).</summary>
    [Collection("Eden")]
    public class M1ProjectAddDeleteTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static void Click(MyControlPanel panel, string item, params string[] answers)
        {
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid?.Focus();
            try
            {
                EdenPanels.Click(panel, item, answers);
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
        }

        [Fact]
        public void Pro00AddsAProjectOfTheChosenYearAndRefusesDeletingItWithoutTheRight()
        {
            var panel = M1Shipped.Open("edenproad", "PRO00");
            var controller = panel.ControlPanelController;
            try
            {
                // No year chosen: the add is refused.
                Click(panel, "TBSTDADD", "OK");
                Assert.True(!controller.IsNew && Dialogs.Contains("Przed dodaniem rekordu wybierz rok"), Dialogs);

                // The year combo on the panel's strip; choosing 2037 is what the second add needs.
                var combo = (MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(panel, "PRO00_rok_kal");
                combo.ComboBox.SelectedValue = "2037";
                EdenHost.Dialogs.Clear();
                Click(panel, "TBSTDADD", "OK");
                Assert.True(controller.IsNew, Dialogs);
                controller.SetCellValue("rok_kal", 2037);
                controller.SetCellValue("nr_projekt", 7);
                Click(panel, "TBSTDSAVE", "OK");
                Assert.False(controller.IsEdit, Dialogs);
                // Finds the saved project by the year and number set just above.
                var project = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM produkcja.projekt WHERE rok_kal = 2037 AND nr_projekt = 7"));

                // With the service flag off, the delete is left to the project's right, which this
                // login lacks.
                EdenHost.Execute("UPDATE iksys.users SET is_service = false WHERE user_name = 'edenproad'");
                EdenPanels.SelectRow(panel, "id", project);
                EdenHost.Dialogs.Clear();
                // Yes confirms the delete prompt, OK closes the refusal.
                Click(panel, "TBSTDDELETE", "Yes", "OK");
                Assert.True(Dialogs.Contains("Nie posiadasz uprawnień"), Dialogs);
                // The project row is still there after the refusal.
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM produkcja.projekt WHERE id = :p", "p", project));
            }
            finally
            {
                panel.MyForm.Dispose();
                // Deletes by year, which also removes a project saved before a failed assertion.
                EdenHost.Execute("DELETE FROM produkcja.projekt WHERE rok_kal = 2037");
            }
        }
    }
}
