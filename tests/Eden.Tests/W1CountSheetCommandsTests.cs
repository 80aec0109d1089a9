/*
 * Drives the count-sheet panel WI02 through its standard Dodaj, Zapisz and Usuń toolbar items
 * against the test database. The test makes an open group and a closed group holding one sheet. It
 * then adds sheet 7 to the open group. Next it checks that deleting the closed group's sheet is
 * refused and its row stays. Last, it deletes the new sheet after a reload. The finally block
 * removes the rows the test made, sheets before their groups.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 012's count sheets WI02 added and deleted from their tab's TBSTD items, as the panel's own rules allow.</summary>
    [Collection("Eden")]
    public class W1CountSheetCommandsTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Wi02AddsASheetToAGroupAndRefusesDeletingOneOfAClosedGroup()
        {
            EdenHost.Connect();
            var group = Id("INSERT INTO wp_grupy_inw (grupa, rok) VALUES ('G-ADD77', 2026)");
            var closed = Id("INSERT INTO wp_grupy_inw (grupa, rok, zakonczona) VALUES ('G-END77', 2026, true)");
            var kept = Id("INSERT INTO wp_arkusze_inw (id_wp_grupy_inw, numer) VALUES (:g, 1)", "g", closed);
            var panel = W1ReportTests.Open("edenwi02cmd", "MMW1WI02", "WI02");
            try
            {
                W1RegisterStocktakingTests.Type(panel, "rok", "2026");
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDADD", "OK");
                Assert.True(panel.ControlPanelController.IsEdit, Dialogs);
                Assert.DoesNotContain("Błąd", Dialogs);
                panel.ControlPanelController.SetCellValue("id_wp_grupy_inw", group);
                panel.ControlPanelController.SetCellValue("numer", 7);
                // Zapisz is clicked with the panel's form as the active window and the grid
                // focused; the active window is released right after the click.
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                panel.Grid.Focus();
                EdenPanels.Click(panel, "TBSTDSAVE", "OK");
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                Assert.False(panel.ControlPanelController.IsEdit, Dialogs);
                var sheet = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM wp_arkusze_inw WHERE id_wp_grupy_inw = :g AND numer = 7", "g", group));

                EdenPanels.SelectRow(panel, "id", kept);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDDELETE", "OK");
                // The closed group's sheet is refused with the lock message, and the count query
                // proves the row was not deleted anyway.
                Assert.Contains("Wybrana grupa jest zablokowana", Dialogs);
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM wp_arkusze_inw WHERE id = :id", "id", kept)));

                // The data is reloaded so the sheet saved above is among the panel's rows before
                // SelectRow looks it up by id.
                panel.ControlPanelController.ReloadData(true);
                EdenPanels.SelectRow(panel, "id", sheet);
                EdenHost.Dialogs.Clear();
                // This time the confirmation is answered Yes, and the sheet's row must be gone
                // from the table.
                EdenPanels.Click(panel, "TBSTDDELETE", "Yes");
                Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM wp_arkusze_inw WHERE id = :id", "id", sheet)));
            }
            finally
            {
                panel.MyForm.Dispose();
                // Sheets are deleted before the groups they point to through id_wp_grupy_inw; both
                // group ids are bound once and used by both statements.
                EdenHost.Execute("DELETE FROM wp_arkusze_inw WHERE id_wp_grupy_inw IN (:a, :b); DELETE FROM wp_grupy_inw WHERE id IN (:a, :b)", "a", group, "b", closed);
            }
        }
    }
}
