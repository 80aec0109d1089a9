using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The modules form's entries after a module's window was closed by its title bar's X.</summary>
    [Collection("Eden")]
    public class A1ModuleWindowClosingTests
    {
        /// <summary>The modules form's entry clicked as a user clicks it (the host's click handler, which acts where the focus is).</summary>
        private static MyForm Enter(MyForm moduly, string item)
        {
            var entry = (ToolStripMenuItem)EdenPanels.MenuItems(moduly).Single(i => i.Name == item);
            var before = MyForm.OpenedForms.ToList();
            EdenPanels.WithAnswers(() => { entry.PerformClick(); Application.DoEvents(); return true; });
            return MyForm.OpenedForms.Except(before).SingleOrDefault();
        }

        [Fact]
        public void AModuleWindowClosedByItsTitleBarLeavesTheModulesFormOpeningAnother()
        {
            EdenHost.Connect();
            Assert.True(EdenHost.LogIn("postgres", "postgres"), string.Join(" | ", EdenHost.Dialogs));
            EdenPanels.ReloadDefinitions();
            var moduly = EdenPanels.OpenForm("eden||1|MMMODULY");
            try
            {
                PanelAddTests.SetActiveWindow(moduly.Handle);
                moduly.Activate();
                Application.DoEvents();
                var a1 = Enter(moduly, "MMMODA1");
                Assert.True(a1 != null, "A1: " + string.Join(" | ", EdenHost.Dialogs));

                // The X of its title bar: the window manager's close (WM_CLOSE); the window manager then makes active the
                // form that owned it, which the program asks it to activate (Xvfb runs none: done here).
                PanelAddTests.SetActiveWindow(a1.Handle);
                EdenPanels.WithAnswers(() => { a1.Close(); Application.DoEvents(); return true; });
                PanelAddTests.SetActiveWindow(moduly.Handle);
                Application.DoEvents();

                var w1 = Enter(moduly, "MMMODW1");
                Assert.True(w1 != null && w1.Visible, "W1: " + string.Join(" | ", EdenHost.Dialogs));
                w1.Dispose();
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                moduly.Dispose();
            }
        }
    }
}
