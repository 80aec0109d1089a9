/*
 * Drives the work card panel PRO10 through its day rule and its closed-project guard. It seeds a
 * project with status 100 and one work row dated the 14th of February of the current year. The
 * test chooses month 2 and refreshes, then tries to add a row first with no day chosen and then
 * with day 30, expecting both to be refused. Next it adds on the 14th and expects the new row to
 * carry that date and the selected row's description. Last it edits and then deletes the existing
 * row through the panel's own save and delete items, expecting a closed-project message each time
 * and the stored description left unchanged.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The work card PRO10's own rules: a row added on a day chosen that the month has, a closed project's rows kept.</summary>
    [Collection("Eden")]
    public class M1WorkCardDayTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>
        /// Joins every captured dialog text; it serves as the failure message and as the text
        /// Assert.Contains searches.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static void Choose(MyControlPanel panel, string combo, object value)
        {
            var box = (ToolStripComboBox)EdenPanels.FindItem(panel, combo);
            // The value is set inside WithAnswers so any dialog raised by the combo's change
            // handling is answered.
            EdenPanels.WithAnswers(() => { box.ComboBox.SelectedValue = value; return true; });
            Application.DoEvents();
        }

        [Fact]
        public void Pro10AddsARowOnlyOnAnExistingDayChosenAndKeepsAClosedProjectsRows()
        {
            EdenHost.Connect();
            var year = DateTime.Today.Year;
            var closed = Id("INSERT INTO produkcja.projekt (status) VALUES (100)");
            var row = Id("INSERT INTO produkcja.projekt_praca (data, id_projekt, opis) VALUES (make_date(:y, 2, 14), :p, 'Spawanie')", "y", year, "p", closed);
            var panel = M1Shipped.Open("edenpro10day", "PRO10");
            var c = panel.ControlPanelController;
            try
            {
                // The month chosen lists once refreshed (only a day's change reloads the card).
                Choose(panel, "PRO10_mc", 2);
                // Choosing the month alone does not reload the list, so the refresh item is
                // clicked before the row is selected.
                EdenPanels.Click(panel, "TBSTDREFRESH");
                EdenPanels.SelectRow(panel, "id", row);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { c.AddNew(); return true; }, "OK");
                // IsEdit staying false shows the add was refused before any new row opened.
                Assert.False(c.IsEdit);
                Assert.Contains("Przed dodaniem rekordu wybierz właściwy dzień", Dialogs);
                // February never has a 30th day, so this add must be refused with the non-existing
                // day message.
                Choose(panel, "CBDZIEN", "30");
                EdenPanels.WithAnswers(() => { c.AddNew(); return true; }, "OK");
                Assert.False(c.IsEdit);
                Assert.Contains("Dany dzień w tym miesiącu nie istnieje", Dialogs);

                // The 14th lists the row; a row added there is dated so and takes the description above it.
                Choose(panel, "CBDZIEN", "14");
                EdenPanels.SelectRow(panel, "id", row);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { c.AddNew(); return true; }, "OK");
                Assert.True(c.IsEdit, Dialogs);
                // The new row's date is built from the chosen month and day: month 2 and day 14 of
                // the current year.
                Assert.Equal(new DateTime(year, 2, 14), Convert.ToDateTime(c.GetCellValue("data")));
                Assert.Equal("Spawanie", c.GetCellValue("opis"));
                // Cancelling the new row keeps it from being inserted before the save check on the
                // existing row.
                c.CancelEdit();

                // The closed project's row is neither saved nor deleted.
                EdenPanels.SelectRow(panel, "id", row);
                EdenPanels.WithAnswers(() => { c.BeginEdit(); return true; }, "OK");
                c.SetCellValue("opis", "Cięcie");
                EdenHost.Dialogs.Clear();
                // The form is set as the active window and the grid focused for the save click;
                // the active window is reset to zero right after.
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                panel.Grid.Focus();
                // The two "OK" answers close the dialogs the refused save shows.
                EdenPanels.Click(M1GratingOffersOrdersTests.OwnStrip(panel, panel), "TBSTDSAVE", "OK", "OK");
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                Assert.Contains("Projekt zamknięty", Dialogs);
                c.CancelEdit();
                EdenHost.Dialogs.Clear();
                // "Yes" confirms the delete and "OK" closes the refusal that follows.
                EdenPanels.Click(M1GratingOffersOrdersTests.OwnStrip(panel, panel), "TBSTDDELETE", "Yes", "OK");
                Assert.Contains("Projekt zamknięty", Dialogs);
                // The stored description still reading "Spawanie" shows the edit was not saved and
                // the row was not deleted.
                Assert.Equal("Spawanie", EdenHost.Scalar("SELECT opis FROM produkcja.projekt_praca WHERE id = :r", "r", row));
            }
            finally
            {
                panel.MyForm.Dispose();
                // The work rows are deleted before the project row they point to.
                EdenHost.Execute("DELETE FROM produkcja.projekt_praca WHERE id_projekt = :p; DELETE FROM produkcja.projekt WHERE id = :p", "p", closed);
            }
        }
    }
}
