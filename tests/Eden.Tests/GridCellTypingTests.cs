using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Keys typed on a grid cell, each sent as its character message to the control holding the focus, as they arrive from the keyboard.</summary>
    [Collection("Eden")]
    public class GridCellTypingTests
    {
        private static Control Focused(Control control) => control.Focused ? control : control.Controls.Cast<Control>().Select(Focused).FirstOrDefault(c => c != null);

        /// <summary>Sends each key as its character message to the control under the grid holding the focus.</summary>
        internal static void TypeKeys(Control grid, string text)
        {
            foreach (var key in text)
            {
                var target = Focused(grid) ?? grid;
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { Message.Create(target.Handle, 0x0102, (IntPtr)key, IntPtr.Zero) });
            }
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
                TypeKeys(grid, "2026-12-10");
                Assert.Equal("2026-12-10", grid.CurrentCell.Renderer.ControlText);
            }
            finally
            {
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.CancelEdit(); return true; }, "OK");
                panel.MyForm.Dispose();
            }
        }
    }
}
