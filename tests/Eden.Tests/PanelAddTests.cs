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

        [Fact]
        public void AddingOnAPanelThatShowsRowsWritesANewRowAndLeavesTheOthers()
        {
            // F1's chart of accounts (KA01) with two accounts shown: Dodaj, the cells typed, Zapisz.
            F1AlgorTests.LogIn();
            var first = F1AlgorTests.Id("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis) VALUES (2095, 1, '100', 'Kasa')");
            F1AlgorTests.Id("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis) VALUES (2095, 1, '130', 'Bank')");
            var panel = F1AlgorTests.OpenPanel("MMF1KA01", "KA01", ":rok", (short)2095, ":ksiegi", 1);
            var controller = panel.ControlPanelController;
            try
            {
                SetActiveWindow(panel.MyForm.Handle);
                panel.Grid.Focus();
                EdenPanels.Click(panel, "TBSTDADD");
                Assert.True(controller.IsNew, string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal(3, controller.Count);
                controller.SetCellValue("konto", "200");
                controller.SetCellValue("opis", "Rozrachunki");
                EdenPanels.Click(panel, "TBSTDSAVE");

                Assert.False(controller.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal("100:Kasa 130:Bank 200:Rozrachunki", EdenHost.Scalar(
                    "SELECT string_agg(konto || ':' || opis, ' ' ORDER BY konto) FROM ks_plan_kont WHERE rok = 2095"));
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM ks_plan_kont WHERE konto = '200' AND rok = 2095 AND id > :f", "f", first));
                Assert.Empty(EdenHost.Dialogs);
            }
            finally
            {
                SetActiveWindow(IntPtr.Zero);
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_plan_kont WHERE rok = 2095");
            }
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
