using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Keys typed on a grid cell, each sent as its character message to the control holding the focus, as they arrive from the keyboard.</summary>
    [Collection("Eden")]
    public class GridCellTypingTests
    {
        private static Control Focused(Control control) => control.Focused ? control : control.Controls.Cast<Control>().Select(Focused).FirstOrDefault(c => c != null);

        private static void Send(Control target, int message, IntPtr wParam, IntPtr lParam) =>
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { Message.Create(target.Handle, message, wParam, lParam) });

        /// <summary>Each key as its character message to the control holding the focus.</summary>
        internal static void TypeKeys(Control grid, string text)
        {
            foreach (var key in text)
                Send(Focused(grid) ?? grid, 0x0102, (IntPtr)key, IntPtr.Zero);
        }

        /// <summary>A key pressed on the control holding the focus: its key-down message as the message loop hands it on, first for the controls' own handling.</summary>
        internal static void Press(Control grid, Keys key)
        {
            var target = Focused(grid) ?? grid;
            var down = Message.Create(target.Handle, 0x0100, (IntPtr)key, IntPtr.Zero);
            if (target.PreProcessControlMessage(ref down) != PreProcessControlState.MessageProcessed) Send(target, 0x0100, (IntPtr)key, IntPtr.Zero);
        }

        /// <summary>A left click (button down, up) on the current row's cell of the column.</summary>
        internal static void Click(GridDataBoundGrid grid, string column)
        {
            var p = grid.ViewLayout.RowColToPoint(grid.CurrentCell.RowIndex, grid.Binder.NameToColIndex(column), GridCellSizeKind.ActualSize);
            var at = (IntPtr)(((p.Y + 4) << 16) | (p.X + 4));
            Send(grid, 0x0201, (IntPtr)1, at);
            Send(grid, 0x0202, IntPtr.Zero, at);
        }

        /// <summary>
        /// Another program holding the clipboard (CLIPBOARD) on a connection of its own to the X server: it answers
        /// whatever format it is asked for with its text in UTF-8, as xclip does.
        /// </summary>
        private sealed class OtherProgram : IDisposable
        {
            [DllImport("libX11")] private static extern IntPtr XOpenDisplay(IntPtr name);
            [DllImport("libX11")] private static extern int XCloseDisplay(IntPtr display);
            [DllImport("libX11")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
            [DllImport("libX11")] private static extern IntPtr XCreateSimpleWindow(IntPtr display, IntPtr parent, int x, int y, uint width, uint height, uint border, UIntPtr borderColor, UIntPtr background);
            [DllImport("libX11")] private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
            [DllImport("libX11")] private static extern int XSetSelectionOwner(IntPtr display, IntPtr selection, IntPtr owner, IntPtr time);
            [DllImport("libX11")] private static extern int XPending(IntPtr display);
            [DllImport("libX11")] private static extern int XNextEvent(IntPtr display, IntPtr[] e);
            [DllImport("libX11")] private static extern int XChangeProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr type, int format, int mode, byte[] data, int count);
            [DllImport("libX11")] private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, IntPtr[] e);
            [DllImport("libX11")] private static extern int XFlush(IntPtr display);
            [DllImport("libX11")] private static extern int XSync(IntPtr display, bool discard);

            private readonly IntPtr display;
            private readonly Thread thread;
            private volatile bool stop;

            public OtherProgram(string text)
            {
                display = XOpenDisplay(IntPtr.Zero);
                var utf8 = XInternAtom(display, "UTF8_STRING", false);
                XSetSelectionOwner(display, XInternAtom(display, "CLIPBOARD", false), XCreateSimpleWindow(display, XDefaultRootWindow(display), 0, 0, 1, 1, 0, UIntPtr.Zero, UIntPtr.Zero), IntPtr.Zero);
                // Waits until the server has made this the owner: a request the program sends after this is answered by it,
                // not by the program itself (the owner since its last paste) on a server still reading this one.
                XSync(display, false);
                var bytes = Encoding.UTF8.GetBytes(text);
                thread = new Thread(() =>
                {
                    // An XEvent as longs: SelectionRequest (30) is type, serial, send_event, display, owner, requestor, selection,
                    // target, property, time; the SelectionNotify (31) answering it the same without the owner.
                    var e = new IntPtr[24];
                    while (!stop)
                    {
                        if (XPending(display) == 0) { Thread.Sleep(5); continue; }
                        XNextEvent(display, e);
                        if ((int)e[0] != 30) continue;
                        XChangeProperty(display, e[5], e[8], utf8, 8, 0, bytes, bytes.Length);
                        XSendEvent(display, e[5], false, IntPtr.Zero, new[] { (IntPtr)31, IntPtr.Zero, IntPtr.Zero, display, e[5], e[6], e[7], e[8], e[9] }.Concat(new IntPtr[15]).ToArray());
                        XFlush(display);
                    }
                }) { IsBackground = true };
                thread.Start();
            }

            public void Dispose()
            {
                stop = true;
                thread.Join();
                XCloseDisplay(display);
            }
        }

        [Fact]
        public void CtrlVOnAnEditedCellPastesTheTextAnotherProgramCopied()
        {
            N1ReportTests.LogIn();
            var index = N1ReportTests.Id("INSERT INTO na_slin (indek, nazwa) VALUES ('IX-98', 'Wiertło')");
            var panel = EdenPanels.OpenModuleTab("MMMODN1", "MMN1NS01", "NS01");
            var grid = panel.Grid;
            EdenPanels.SelectRow(panel, "id", index);
            panel.ControlPanelController.BeginEdit();
            grid.CurrentCell.MoveTo(grid.CurrentCell.RowIndex, grid.Binder.NameToColIndex("nazwa"));
            grid.CurrentCell.BeginEdit();
            var box = (TextBoxBase)grid.CurrentCell.Renderer.Control;

            // Twice: a paste leaves its text on the clipboard as the program's own, after which Mono took what another
            // program hands for that format (System.String) as a serialized object.
            foreach (var copied in new[] { "Wiertło kręte", "Wiertło stopniowe" })
            {
                using (new OtherProgram(copied))
                {
                    box.SelectAll();
                    typeof(MyGridDataBoundGrid).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(grid, new object[] { Message.Create(box.Handle, 0x0100, (IntPtr)Keys.V, IntPtr.Zero), Keys.Control | Keys.V });
                    Assert.Equal(copied, box.Text);
                }
            }
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.CancelEdit(); return true; }, "OK");
            panel.MyForm.Dispose();
        }

        [Fact]
        public void AKropkiCellsTypedValueIsKeptWhenAnotherCellIsClicked()
        {
            EdenHost.Connect();
            var register = N1ReportTests.Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('W98', 'Wyposażenie biura')");
            var entry = N1ReportTests.Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, rok, mc) VALUES (:r, 'A-98', 'Biurko', 2026, 6)", "r", register);
            var panel = W1ReportTests.Open("edenwr01kropki", "MMW1WR01", "WR01");
            var grid = panel.Grid;
            EdenPanels.SelectRow(panel, "id", entry);
            panel.ControlPanelController.BeginEdit();
            var row = grid.CurrentCell.RowIndex;
            grid.CurrentCell.MoveTo(row, grid.Binder.NameToColIndex("nr_inw"));
            grid.Focus();
            foreach (var key in "B-98")
            {
                Send(Focused(grid) ?? grid, 0x0102, (IntPtr)key, IntPtr.Zero);
            }

            // A click on the next cell (nazwa), as the mouse gives it to the grid.
            var point = grid.ViewLayout.RowColToPoint(row, grid.Binder.NameToColIndex("nazwa"), GridCellSizeKind.VisibleSize);
            var at = (IntPtr)((point.Y + 5) << 16 | (point.X + 5));
            EdenPanels.WithAnswers(() => { Send(grid, 0x0201, (IntPtr)1, at); Send(grid, 0x0202, IntPtr.Zero, at); return true; });

            Assert.Equal("B-98", panel.ControlPanelController.GetCellValue("nr_inw"));
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.CancelEdit(); return true; }, "OK");
            panel.MyForm.Dispose();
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

        /// <summary>P1's Działy, Dodaj: kods typed, Tab, opis typed, Zapisz: Tab ends the edit of kods and moves to opis, so each value is stored in its own column.</summary>
        [Fact]
        public void ARowTypedWithTabBetweenItsCellsStoresEachValueInItsOwnColumn()
        {
            EdenHost.LogInNewUser("edenks118", "Jan Kadrowy", "Kad#2026Tab", "Firma Kadrowa", "Krosno", "DEM", 1);
            var panel = EdenPanels.OpenModuleTab("MMMODP1", "MMP1KSDZIAL", "KSDZIAL");
            var grid = panel.Grid;
            var before = EdenHost.Scalar("SELECT coalesce(max(id), 0) FROM ka_slownik_poz");
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                grid.Focus();
                EdenPanels.Click(panel, "TBSTDADD");
                Click(grid, "kods");
                TypeKeys(grid, "ADM");
                Press(grid, Keys.Tab);
                // The capital letter comes after Shift is pressed, as from the keyboard (its key-down ends the Tab's suppressed character).
                Press(grid, Keys.ShiftKey);
                TypeKeys(grid, "Administracja");
                EdenPanels.Click(panel, "TBSTDSAVE", "OK");
                Assert.Equal("ADM|Administracja", EdenHost.Scalar("SELECT string_agg(kods || '|' || opis, ', ') FROM ka_slownik_poz WHERE id > :b", "b", before));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ka_slownik_poz WHERE id > :b", "b", before);
            }
        }

        /// <summary>
        /// Two indexes typed one after the other on N1's dictionary (NS01, opened beside the kinds' tab where its kind was
        /// typed, the kind picked on its strip): Dodaj, a click on the new row's cell, its text typed, Zapisz; each is
        /// stored with its own values (the second was saved as the first row, whose id it then repeated).
        /// </summary>
        [Fact]
        public void TwoRowsTypedOneAfterTheOtherAreEachStored()
        {
            N1ReportTests.LogIn();
            // The kind entered on its own dictionary's tab first.
            var kinds = EdenPanels.OpenModuleTab("MMMODN1", "MMN1NA_ASLIN", "NA_ASLIN");
            PanelAddTests.SetActiveWindow(kinds.MyForm.Handle);
            kinds.Grid.Focus();
            EdenPanels.Click(kinds, "TBSTDADD");
            Click(kinds.Grid, "aslin");
            TypeKeys(kinds.Grid, "Q");
            EdenPanels.Click(kinds, "TBSTDSAVE", "OK");
            var kind = Convert.ToString(EdenHost.Scalar("SELECT max(id) FROM na_aslin WHERE aslin = 'Q'"));
            var panel = EdenPanels.OpenTab(kinds.MyForm, "MMN1NS01", "NS01");
            var grid = panel.Grid;
            var combo = panel.ToolStrips.SelectMany(t => t.Items.OfType<MyToolStripComboBox>()).Single(c => c.Name == "NS01_id_na_aslin");
            EdenPanels.WithAnswers(() => { combo.ComboBox.SelectedValue = kind; return true; });
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                grid.Focus();
                foreach (var index in new[] { "Q-001", "Q-002" })
                {
                    EdenPanels.Click(panel, "TBSTDADD");
                    Click(grid, "indek");
                    TypeKeys(grid, index);
                    Click(grid, "nazwa");
                    TypeKeys(grid, "Frez");
                    EdenPanels.Click(panel, "TBSTDSAVE", "OK");
                    Assert.True(!panel.ControlPanelController.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                }
                Assert.Equal("Q-001 Q-002", EdenHost.Scalar("SELECT string_agg(indek, ' ' ORDER BY indek) FROM na_slin WHERE id_na_aslin = :k", "k", long.Parse(kind)));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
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
                TypeKeys(grid, "Ola");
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
                TypeKeys(grid, "Zielinski");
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
