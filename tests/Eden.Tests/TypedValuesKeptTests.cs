using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace Eden.Tests
{
    /// <summary>What a user types is kept, and a slip while typing does not end the program: a refused value's message
    /// taking the letters typed next, an emptied date cell left, a form field typed and saved by the strip's Zapisz.</summary>
    [Collection("Eden")]
    public class TypedValuesKeptTests
    {
        private static Control Focused(Control control) => control.Focused ? control : control.Controls.Cast<Control>().Select(Focused).FirstOrDefault(c => c != null);

        private static void Send(Control target, int message, IntPtr wParam, IntPtr lParam) =>
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { Message.Create(target.Handle, message, wParam, lParam) });

        /// <summary>A key's message as the message loop hands it on: first for the controls' own handling (a dialog's keys), then to the control.</summary>
        private static void Post(Control target, int message, int key)
        {
            var m = Message.Create(target.Handle, message, (IntPtr)key, IntPtr.Zero);
            if (target.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed) Send(target, message, (IntPtr)key, IntPtr.Zero);
        }

        /// <summary>Keys typed on the control holding the focus under root (a key pressed: its key-down; a letter: its character).</summary>
        private static void Press(Control root, Keys key) => Post(Focused(root) ?? root, 0x0100, (int)key);

        /// <summary>Text typed on the control holding the focus under root, each key as the keyboard gives it: its key-down, then
        /// its character.</summary>
        private static void Type(Control root, string text)
        {
            foreach (var key in text)
            {
                Press(root, key == '-' ? Keys.OemMinus : key == '\b' ? Keys.Back : key == '\t' ? Keys.Tab : (Keys)char.ToUpperInvariant(key));
                Post(Focused(root) ?? root, 0x0102, key);
            }
        }

        /// <summary>A left click on the current row's cell of the column.</summary>
        private static void Click(GridDataBoundGrid grid, string column)
        {
            var p = grid.ViewLayout.RowColToPoint(grid.CurrentCell.RowIndex, grid.Binder.NameToColIndex(column), GridCellSizeKind.ActualSize);
            var at = (IntPtr)(((p.Y + 4) << 16) | (p.X + 4));
            Send(grid, 0x0201, (IntPtr)1, at);
            Send(grid, 0x0202, IntPtr.Zero, at);
        }

        /// <summary>Runs the action; a message opening meanwhile gets the letters typed into it, then its OK; its text is returned.</summary>
        private static string TypedIntoMessage(Action action, string letters)
        {
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        texts.Add(string.Join(" ", form.Controls.OfType<Label>().Select(l => l.Text)));
                        Type(form, letters);
                        form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    }
                };
                timer.Start();
                action();
            }
            return string.Join(" | ", texts);
        }

        /// <summary>F1's Symbole dowodów (KA05), Dodaj, "BW" typed into the true/false column and Tab: the refused value's message
        /// takes the letters typed next ("i" ended the program in Mono's own box), and after its OK the cell is still edited.</summary>
        [Fact]
        public void LettersTypedIntoARefusedValuesMessageLeaveTheProgramUpAndTheCellEdited()
        {
            F1AlgorTests.LogIn();
            var panel = F1AlgorTests.OpenPanel("MMF1KA05", "KA05");
            var grid = panel.Grid;
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                grid.Focus();
                EdenPanels.Click(panel, "TBSTDADD");
                Click(grid, "koszty");
                Type(grid, "BW");
                Assert.Contains("Boolean", TypedIntoMessage(() => Press(grid, Keys.Tab), "Nie"));
                Assert.True(grid.CurrentCell.IsEditing);
                Assert.Equal(grid.Binder.NameToColIndex("koszty"), grid.CurrentCell.ColIndex);
                Assert.Equal("BW", grid.CurrentCell.Renderer.ControlText);
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.CancelEdit(); return true; }, "OK");
                panel.MyForm.Dispose();
            }
        }

        /// <summary>A cash report's line (KR04RAP) edited: "4" typed into its rate date by mistake and Tab, refused with its
        /// message; after its OK Backspace clears the cell (the keys went to the grid), and Tab leaves it with no date.</summary>
        [Fact]
        public void ADateCellTypedIntoThenEmptiedIsLeftAsAnEmptyValue()
        {
            F1AlgorTests.LogIn();
            var report = F1AlgorTests.Id("INSERT INTO ks_kasa (rok, ksiegi, mc, rok_kal, mc_kal, nr_rap) VALUES (2093, 1, 5, 2093, 5, 1)");
            var line = F1AlgorTests.Id("INSERT INTO ks_kasa_poz (id_ks_kasa, pozrap, kwota, nr_dowodu) VALUES (:r, 1, 40, 'KP/1')", "r", report);
            MyControlPanel lines = null;
            try
            {
                lines = F1LedgerDocumentsStatementsTests.CashReportLines(report);
                EdenPanels.SelectRow(lines, "id", line);
                var grid = lines.Grid;
                PanelAddTests.SetActiveWindow(lines.MyForm.Handle);
                grid.Focus();
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { lines.ControlPanelController.BeginEdit(); return true; }, "OK");
                Click(grid, "data_kurs");
                Type(grid, "4");
                EdenPanels.WithAnswers(() => { Press(grid, Keys.Tab); return true; }, "OK");
                Assert.Equal(1, EdenHost.Dialogs.Count);
                EdenHost.Dialogs.Clear();
                Type(grid, "\b");
                Assert.Equal("", grid.CurrentCell.Renderer.ControlText);
                EdenPanels.WithAnswers(() => { Press(grid, Keys.Tab); return true; }, "OK");
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal(grid.Binder.NameToColIndex("nr_tabeli"), grid.CurrentCell.ColIndex);
                Assert.Equal(DBNull.Value, lines.ControlPanelController.GetCellValue("data_kurs"));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                if (lines != null)
                {
                    EdenPanels.WithAnswers(() => { lines.ControlPanelController.CancelEdit(); return true; }, "OK");
                    lines.MyForm.Dispose();
                }
                EdenHost.Execute("DELETE FROM ks_kasa_poz WHERE id_ks_kasa = :r", "r", report);
                EdenHost.Execute("DELETE FROM ks_kasa WHERE id = :r", "r", report);
            }
        }

        /// <summary>F1's postings of a ledger document (KR01DEK), Dodaj, Tab from cell to cell up to the last (kurs), past the
        /// grid's right edge: the edited cell is scrolled into view, whole within the grid.</summary>
        [Fact]
        public void TheCellTabbedToPastTheGridsEdgeIsScrolledIntoView()
        {
            F1AlgorTests.LogIn();
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd) VALUES ('PX') RETURNING id");
            var document = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, ksiegi, id_sl_sd, d_dowodu, nr_dowodu) VALUES (2092, 1, :sd, '2092-02-01', 'PX/92')", "sd", sd);
            var documents = F1AlgorTests.OpenPanel("MMF1KR01", "KR01", ":rok", (short)2092, ":ksiegi", 1, ":mc", (short)2);
            try
            {
                EdenPanels.SelectRow(documents, "id", document);
                EdenPanels.Click(documents, "F1KR01DEK");
                Application.DoEvents();
                var postings = (MyControlPanel)Eden.Src.Gui.DalvofenBuilder.FindBottomControl(documents.MyForm.TabControl.SelectedTab, "KR01DEK");
                var grid = postings.Grid;
                PanelAddTests.SetActiveWindow(postings.MyForm.Handle);
                grid.Focus();
                EdenPanels.Click(postings, "TBSTDADD", "OK");
                Click(grid, "lporz");
                while (grid.CurrentCell.ColIndex < grid.Binder.NameToColIndex("kurs")) EdenPanels.WithAnswers(() => { Press(grid, Keys.Tab); return true; }, "OK");
                var box = grid.CurrentCell.Renderer.Control;
                Assert.True(grid.CurrentCell.IsEditing && box.Left >= 0 && box.Width > 0 && box.Right <= grid.VScrollBar.Left, box.Bounds + " in " + grid.ClientRectangle);
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                EdenPanels.WithAnswers(() => { documents.MyForm.Dispose(); return true; }, "OK");
                EdenHost.Execute("DELETE FROM ks_dekret WHERE id_ks_velsavik = :d", "d", document);
                EdenHost.Execute("DELETE FROM ks_velsavik WHERE id = :d", "d", document);
                EdenHost.Execute("DELETE FROM sl_sd WHERE id = :sd", "sd", sd);
            }
        }

        /// <summary>P1's certificates (HR01D1C), Dodaj: an exam date typed, Tab, a validity date before it typed, Tab (the last
        /// cell: the edit ends) and Zapisz on the strip: the validity date's rule answers and nothing is stored.</summary>
        [Fact]
        public void ACellsRuleRunsWhenItsCellIsLeftByTabAndTheStripsZapisz()
        {
            var panel = P1PanelTests.OpenShipped("edenhr01d1c", "HR01D1C");
            var grid = panel.Grid;
            var before = EdenHost.Scalar("SELECT coalesce(max(id), 0) FROM ka_ew_swiad");
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                grid.Focus();
                EdenPanels.Click(panel, "TBSTDADD");
                Click(grid, "d_egzamin");
                Type(grid, "2026-05-10\t2026-01-10\t");
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDSAVE", "OK");
                Assert.Contains("'Data ważności' nie może być wcześniejsza od 'Data egazminu'", string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM ka_ew_swiad WHERE id > :b", "b", before));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.CancelEdit(); return true; }, "OK");
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ka_ew_swiad WHERE id > :b", "b", before);
            }
        }

        /// <summary>Koszty's settlement (KK01A), "Zamknięcie miesiąca kosztów" run with the branch left empty: the firm's routine
        /// fails while its progress bar runs, and after its message the form is usable again.</summary>
        [Fact]
        public void ARoutineFailingWhileItsProgressBarRunsLeavesItsFormUsable()
        {
            KosztyTests.LogInToF1("edenkoszt131", 3, "DEM");
            var panel = EdenPanels.OpenModuleTab("MMMODKOSZTY", "MMKOSZTYKK01A", "KK01A");
            KosztyTests.Choose(panel, "1");
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "KOSZTYBKK01AOBL", "OK", "OK");
            Assert.Contains("ROZKOSZTDEM,1", string.Join(" | ", EdenHost.Dialogs));
            Assert.True(panel.MyForm.Enabled);
            panel.MyForm.Dispose();
        }

        /// <summary>P1's payroll components (PA07), F2 on a component's "entered by hand" flag (a check-box cell) and Space: the
        /// flag toggles, as by a click on it, and Zapisz stores it.</summary>
        [Fact]
        public void ACheckBoxCellTogglesBySpace()
        {
            EdenHost.Connect();
            var component = EdenHost.Scalar("INSERT INTO pl_skladniki (kodskl, nazskl, bpedit) VALUES (9131, 'Premia', false) RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenpa07chk", "PA07");
            var grid = panel.Grid;
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                EdenPanels.SelectRow(panel, "id", component);
                grid.Focus();
                Click(grid, "bpedit");
                EdenPanels.WithAnswers(() => { Press(grid, Keys.F2); Type(grid, " "); return true; }, "OK");
                EdenPanels.Click(panel, "TBSTDSAVE", "OK");
                Assert.Equal(true, EdenHost.Scalar("SELECT bpedit FROM pl_skladniki WHERE id = :c", "c", component));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM pl_skladniki WHERE id = :c", "c", component);
            }
        }

        /// <summary>P1's employee addresses (HR01D2C), residence: Dodaj, "05" typed into Kod NFZ (a form field) and Zapisz
        /// clicked at once on the strip: the address is stored with it.</summary>
        [Fact]
        public void AFormFieldTypedThenSavedByTheStripsZapiszIsStored()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Nefzetowy', 'Jan', 'P') RETURNING id");
            var employees = P1PanelTests.OpenShipped("edenhr01nfz", "HR01");
            try
            {
                EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(employees, "id", person); return true; }, "OK");
                EdenPanels.Click(employees, "TBHR01ADRESY");
                var panel = employees.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR01D2C");
                EdenPanels.WithAnswers(() => ((ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "HR01D2C_rodzaj")).ComboBox.SelectedValue = "2", "OK");
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                EdenPanels.Click(panel, "TBSTDADD", "OK");
                var field = (Control)panel.BindedControls["kod_nfz"];
                field.Controls[0].Focus();
                Type(field, "05");
                EdenPanels.Click(panel, "TBSTDSAVE", "OK", "OK");
                Assert.Equal("05", EdenHost.Scalar("SELECT string_agg(kod_nfz, ',') FROM ka_adresy WHERE id_ka_perso = :p", "p", person));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                employees.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ka_adresy WHERE id_ka_perso = :p", "p", person);
                EdenHost.Execute("DELETE FROM ka_perso WHERE id = :p", "p", person);
            }
        }
    }
}
