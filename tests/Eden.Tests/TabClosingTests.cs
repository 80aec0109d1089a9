/*
 * One test opens two tabs on a module form and sends Escape to the second tab's grid the way the
 * message loop would. It then checks that the form stays open with only the first tab left,
 * selected and visible, and with no dialog raised.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A module form's tab closed by Escape on its grid, the key as the message loop hands it to the focused grid.</summary>
    [Collection("Eden")]
    public class TabClosingTests
    {
        [Fact]
        public void EscapeOnTheFormsLastTabClosesItAndTheFormShowsTheTabBefore()
        {
            N1ReportTests.LogIn();
            var groups = EdenPanels.OpenModuleTab("MMMODM1", "MMM1SLMG_GRUPY", "M1SLMG_GRUPY");
            var form = groups.MyForm;
            try
            {
                var units = EdenPanels.OpenTab(form, "MMM1SLMG_JMIAR", "M1SLMG_JMIAR");
                EdenHost.Dialogs.Clear();
                units.Grid.Focus();
                // 0x0100 is the Windows key-down message, here carrying Escape.
                var key = Message.Create(units.Grid.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);
                // The key goes through the grid's pre-processing, as the message loop would pass
                // it, and not straight to its window procedure.
                units.Grid.PreProcessControlMessage(ref key);
                Application.DoEvents();

                Assert.Contains(form, MyForm.OpenedForms);
                Assert.False(form.IsDisposed);
                // The groups tab and the units tab were open, so one tab remains, and it is the
                // earlier one.
                Assert.Equal(1, form.TabControl.TabCount);
                Assert.Same(form.TabControl.TabPages[0], form.TabControl.SelectedTab);
                Assert.True(form.TabControl.SelectedTab.Visible);
                Assert.Empty(EdenHost.Dialogs);
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}
