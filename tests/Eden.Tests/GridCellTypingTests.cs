using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Keys typed on a grid cell, each sent as its character message to the control holding the focus, as they arrive from the keyboard.</summary>
    [Collection("Eden")]
    public class GridCellTypingTests
    {
        private static Control Focused(Control control) => control.Focused ? control : control.Controls.Cast<Control>().Select(Focused).FirstOrDefault(c => c != null);

        private static void Send(Control target, int msg, IntPtr wParam, IntPtr lParam) =>
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { Message.Create(target.Handle, msg, wParam, lParam) });

        /// <summary>Each key as its character message to the control holding the focus.</summary>
        private static void Type(Control grid, string text)
        {
            foreach (var key in text)
                Send(Focused(grid) ?? grid, 0x0102, (IntPtr)key, IntPtr.Zero);
        }

        /// <summary>A left click (button down, up) on the current row's cell of the column.</summary>
        private static void Click(GridDataBoundGrid grid, string column)
        {
            var p = grid.ViewLayout.RowColToPoint(grid.CurrentCell.RowIndex, grid.Binder.NameToColIndex(column), GridCellSizeKind.ActualSize);
            var at = (IntPtr)(((p.Y + 4) << 16) | (p.X + 4));
            Send(grid, 0x0201, (IntPtr)1, at);
            Send(grid, 0x0202, IntPtr.Zero, at);
        }

        [Fact]
        public void TypingOnTheGridOverANewDocumentsDateKeepsEveryKey()
        {
            F1AlgorTests.LogIn();
            var panel = F1AlgorTests.OpenPanel("MMF1KR01", "KR01");
            var grid = panel.Grid;
            try
            {
                EdenPanels.Click(panel, "TBSTDADD");
                grid.CurrentCell.MoveTo(grid.CurrentCell.RowIndex, grid.Binder.NameToColIndex("d_dowodu"));
                // The grid holds the focus over the cell (as after a click on it or a message box closed).
                grid.Focus();
                Type(grid, "2026-12-10");
                Assert.Equal("2026-12-10", grid.CurrentCell.Renderer.ControlText);
            }
            finally
            {
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.CancelEdit(); return true; }, "OK");
                panel.MyForm.Dispose();
            }
        }

        /// <summary>
        /// HR01's Dodaj with only imie typed, Zapisz: its routine 9 shows its own message (no surname) and lets the save go
        /// on, so the employee is stored and numbered and the panel is back to browsing, where the grid takes no keys. F2
        /// begins the edit, as the program asks; a click on nazwisko makes it current and the keys typed go into it.
        /// </summary>
        [Fact]
        public void AfterHr01sMessageAClickedCellTakesTheKeysTyped()
        {
            EdenHost.LogInNewUser("edenhr01box", "Jan Kadrowy", "Kad#2026Box", "Firma Kadrowa", "Krosno", "DEM", 1);
            var panel = EdenPanels.OpenModuleTab("MMMODP1", "MMP1HR01", "HR01");
            var grid = panel.Grid;
            object id = null;
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                grid.Focus();
                EdenPanels.Click(panel, "TBSTDADD");
                Click(grid, "imie");
                Type(grid, "Ola");
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDSAVE", "OK");
                Assert.Contains("Podane NAZWISKO jest puste.", string.Join(" | ", EdenHost.Dialogs));
                id = panel.ControlPanelController.GetCellValue("id");
                Assert.False(panel.ControlPanelController.IsEdit);
                Assert.False(string.IsNullOrEmpty(EdenHost.Scalar("SELECT nr_prac FROM ka_perso WHERE id = :id AND imie = 'Ola'", "id", id) as string));

                var f2 = Message.Create(grid.Handle, 0x0100, (IntPtr)Keys.F2, IntPtr.Zero);
                EdenPanels.WithAnswers(() => grid.PreProcessMessage(ref f2), "OK");
                Click(grid, "nazwisko");
                Assert.Equal(grid.Binder.NameToColIndex("nazwisko"), grid.CurrentCell.ColIndex);
                Type(grid, "Zielinski");
                EdenPanels.Click(panel, "TBSTDSAVE", "OK");
                Assert.Equal("Zielinski", EdenHost.Scalar("SELECT nazwisko FROM ka_perso WHERE id = :id", "id", id));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ka_perso WHERE id = :id", "id", id ?? 0L);
            }
        }
    }
}
