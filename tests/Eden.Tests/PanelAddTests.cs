using System;
using System.Runtime.InteropServices;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Adding a record on a panel, as its "add" and "save" commands do.</summary>
    [Collection("Eden")]
    public class PanelAddTests
    {
        [Fact]
        public void AddingARecordOnAPanelWritesItsRowWhenSaved()
        {
            // The W1 module form's document types (WRTYPDOK); a new record's id (a hidden column) comes from
            // the table's sequence (the column's default NextVal).
            var panel = W1ReportTests.Open("edenaddx1", "MMW1WRTYPDOK", "WRTYPDOK");
            var controller = panel.ControlPanelController;
            EdenHost.Dialogs.Clear();

            // The panel's shipped add command (TBSTDADD: AddNew), a field typed, its save command
            // (which wants the keyboard focus in the active form).
            EdenPanels.Click(panel, "TBSTDADD");
            Assert.True(controller.IsNew, string.Join(" | ", EdenHost.Dialogs));
            SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.WithAnswers(() => { controller.SetCellValue("symbol", "DOD"); controller.Save(panel); return true; });
            SetActiveWindow(IntPtr.Zero);

            Assert.False(controller.IsEdit, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(controller.GetCellValue("id"), EdenHost.Scalar("SELECT id FROM wp_typ_dokumentu WHERE symbol = 'DOD'"));
            Assert.Empty(EdenHost.Dialogs);
            panel.MyForm.Dispose();
        }

        [DllImport("libX11")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11")] private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11")] private static extern int XChangeProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr type, int format, int mode, IntPtr[] data, int count);
        [DllImport("libX11")] private static extern int XDeleteProperty(IntPtr display, IntPtr window, IntPtr property);
        [DllImport("libX11")] private static extern int XCloseDisplay(IntPtr display);

        /// <summary>
        /// Names the window active on the root window (_NET_ACTIVE_WINDOW, type WINDOW), as a window
        /// manager does; Xvfb runs none, and Mono's Form.ActiveForm reads it there. Zero takes it away.
        /// </summary>
        internal static void SetActiveWindow(IntPtr window)
        {
            var display = XOpenDisplay(IntPtr.Zero);
            var atom = XInternAtom(display, "_NET_ACTIVE_WINDOW", false);
            if (window == IntPtr.Zero)
            {
                XDeleteProperty(display, XDefaultRootWindow(display), atom);
            }
            else
            {
                XChangeProperty(display, XDefaultRootWindow(display), atom, (IntPtr)33, 32, 0, new[] { window }, 1);
            }
            XCloseDisplay(display);
        }
    }
}
