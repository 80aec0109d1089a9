/*
 * Checks that items added on the register panel WR01 take the register picked in its strip combo
 * box. AddTyped adds a row with Dodaj, types each named cell's text as keystrokes on the grid, and
 * saves with Zapisz. The test calls it twice, with a different register picked each time. It then
 * reads both items back by name. The form's active-window setting is cleared in finally even when
 * an assertion fails.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>W1's register (WR01): an item added takes the register picked on the strip (343_strip_picks_new_rows_lists_barcode_payer.sql).</summary>
    [Collection("Eden")]
    public class W1NewItemRegisterTests
    {
        /// <summary>Dodaj, each cell's text typed on the grid as keys, Zapisz (the form active, the grid holding the focus).</summary>
        internal static void AddTyped(MyControlPanel panel, params string[] cellsAndTexts)
        {
            var grid = panel.Grid;
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                grid.Focus();
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDADD", "OK");
                Assert.True(panel.ControlPanelController.IsNew, string.Join(" | ", EdenHost.Dialogs));
                // Arguments come in pairs: a column name, then the text typed into it, so
                // ("nazwa", "Szafa 133") is one pass with i = 0; an odd count makes the last
                // name's text index fall outside the array.
                for (var i = 0; i < cellsAndTexts.Length; i += 2)
                {
                    // Moves to the named column on the current new row; the grid is focused again
                    // before typing so the keys reach it.
                    grid.CurrentCell.MoveTo(grid.CurrentCell.RowIndex, grid.Binder.NameToColIndex(cellsAndTexts[i]));
                    grid.Focus();
                    GridCellTypingTests.TypeKeys(grid, cellsAndTexts[i + 1]);
                }
                EdenPanels.Click(panel, "TBSTDSAVE", "OK");
                Assert.False(panel.ControlPanelController.IsEdit, string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
        }

        [Fact]
        public void ItemsAddedTakeTheRegisterPickedOnTheStrip()
        {
            EdenHost.Connect();
            var r1 = Convert.ToInt64(EdenHost.Scalar("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('R1', 'Biuro 133') RETURNING id"));
            var r2 = Convert.ToInt64(EdenHost.Scalar("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('R2', 'Hala 133') RETURNING id"));
            var panel = W1ReportTests.Open("edenwr01rej", "MMW1WR01", "WR01");
            try
            {
                var combo = (ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "WR01_id_wp_rejestry");
                // R2 is picked before the first item and R1 before the second, so a pick that did
                // not reach the new row would show as a wrong pairing below.
                combo.ComboBox.SelectedValue = r2.ToString();
                AddTyped(panel, "nazwa", "Szafa 133");
                combo.ComboBox.SelectedValue = r1.ToString();
                AddTyped(panel, "nazwa", "Biurko 133");
                // Ordered by name, Biurko comes before Szafa; each name is paired with its
                // register id, and an item saved with no register would show nothing after the
                // bar.
                Assert.Equal($"Biurko 133|{r1}, Szafa 133|{r2}", EdenHost.Scalar("SELECT string_agg(nazwa || '|' || coalesce(id_wp_rejestry::text, ''), ', ' ORDER BY nazwa) FROM wp_ewidencja WHERE nazwa LIKE '% 133'"));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
