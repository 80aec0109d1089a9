using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.Grid;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Keys typed into grid cells and a logout, as a user gives them: Tab over hidden columns, a text with the word
    /// "Cancel" from the large input box, a number in another culture's form, a list cell entered and left by Tab, a new row's list pick, and P1 closed by the main window's Wyloguj after a residence
    /// address was saved.</summary>
    [Collection("Eden")]
    public class GridKeysAndModuleClosingTests
    {
        /// <summary>A key pressed on the control holding the focus under root (the answers given to what it opens).</summary>
        private static void Press(Control root, Keys key, params string[] answers) =>
            EdenPanels.WithAnswers(() => { GridCellTypingTests.Press(root, key); return true; }, answers);

        /// <summary>The panel's row edited (its grid holding the focus, its form the active window) and the column's cell clicked.</summary>
        private static GridDataBoundGrid Edit(MyControlPanel panel, object id, string column)
        {
            EdenPanels.SelectRow(panel, "id", id);
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; }, "OK");
            GridCellTypingTests.Click(panel.Grid, column);
            return panel.Grid;
        }

        private static string Column(GridDataBoundGrid grid) => grid.Binder.GridBoundColumns[grid.CurrentCell.ColIndex - 1].MappingName;

        /// <summary>F1's cash report line (KR04RAP) of a local-currency desk, whose A01 hides the currency columns after the
        /// account: Tab from the account goes to the next column shown, not into the hidden currency.</summary>
        [Fact]
        public void TabFromACellGoesToTheNextColumnShown()
        {
            F1AlgorTests.LogIn();
            var desk = F1AlgorTests.Id("INSERT INTO sl_kasa (kods) VALUES ('KPLN')");
            var report = F1AlgorTests.Id("INSERT INTO ks_kasa (id_sl_kasa, rok, ksiegi, mc, rok_kal, mc_kal, nr_rap) VALUES (:k, 2094, 1, 5, 2094, 5, 1)", "k", desk);
            var line = F1AlgorTests.Id("INSERT INTO ks_kasa_poz (id_ks_kasa, pozrap, kwota, nr_dowodu) VALUES (:r, 1, 40, 'KP/1')", "r", report);
            var lines = F1LedgerDocumentsStatementsTests.CashReportLines(report);
            try
            {
                var grid = Edit(lines, line, "konto");
                GridCellTypingTests.TypeKeys(grid, "100");
                Press(grid, Keys.Tab, "OK");
                Assert.True(grid.GetColWidth(grid.CurrentCell.ColIndex) > 0, Column(grid) + " is hidden");
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                EdenPanels.WithAnswers(() => { lines.ControlPanelController.CancelEdit(); return true; }, "OK");
                lines.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_kasa_poz WHERE id_ks_kasa = :r; DELETE FROM ks_kasa WHERE id = :r", "r", report);
            }
        }

        /// <summary>F1's cash report line (KR04RAP): its document number edited in the large input box (the ~ key) to a text
        /// holding the word "Cancel" is written to the cell, not taken for the box's cancel.</summary>
        [Fact]
        public void TextHoldingTheWordCancelFromTheLargeInputBoxIsKept()
        {
            F1AlgorTests.LogIn();
            var desk = F1AlgorTests.Id("INSERT INTO sl_kasa (kods) VALUES ('KCAN')");
            var report = F1AlgorTests.Id("INSERT INTO ks_kasa (id_sl_kasa, rok, ksiegi, mc, rok_kal, mc_kal, nr_rap) VALUES (:k, 2094, 1, 6, 2094, 6, 1)", "k", desk);
            var line = F1AlgorTests.Id("INSERT INTO ks_kasa_poz (id_ks_kasa, pozrap, kwota, nr_dowodu) VALUES (:r, 1, 40, 'KP/2')", "r", report);
            var lines = F1LedgerDocumentsStatementsTests.CashReportLines(report);
            try
            {
                var grid = Edit(lines, line, "nr_dowodu");
                Press(grid, Keys.Oemtilde, "Cancelled KP/2");
                Assert.Equal("Cancelled KP/2", lines.ControlPanelController.GetCellValue("nr_dowodu"));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                EdenPanels.WithAnswers(() => { lines.ControlPanelController.CancelEdit(); return true; }, "OK");
                lines.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_kasa_poz WHERE id_ks_kasa = :r; DELETE FROM ks_kasa WHERE id = :r", "r", report);
            }
        }

        /// <summary>M1's warehouse document line (MR01SPEC): "2,50" typed into its price, then Zapisz clicked at once, then Tab: each
        /// is refused with its message (the program writes decimals with '.'), the cell still edited with the text typed, not read
        /// as 250, and the line keeps its stored price.</summary>
        [Fact]
        public void ANumberWithACommaIsRefused()
        {
            EdenHost.Connect();
            var store = EdenHost.Scalar("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('CEN', 'Ceny z przecinkiem') RETURNING id");
            var document = EdenHost.Scalar("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, numer, data, rok, mc, rok_kal, mc_kal, ksiegi, opera) " +
                "SELECT :m, id, 1, current_date, 2026, 12, 2026, 12, 1, '1' FROM mg_dowody WHERE typdo = 'PWKOM' RETURNING id", "m", store);
            var line = EdenHost.Scalar("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera, ilosc, cena0) VALUES (:d, 1, '1', 2, 1) RETURNING id", "d", document);
            var panel = M1Shipped.Open("edenmr01cen", "MR01");
            try
            {
                var lines = M1Shipped.Spec(panel, document, "M1MR01SPEC", "MR01SPEC");
                var grid = Edit(lines, line, "cena0");
                GridCellTypingTests.TypeKeys(grid, "2,50");
                EdenPanels.Click(M1GratingOffersOrdersTests.OwnStrip(lines, lines), "TBSTDSAVE", "OK");
                Assert.Single(EdenHost.Dialogs);
                Assert.True(lines.ControlPanelController.IsEdit);
                Assert.Equal(1m, EdenHost.Scalar("SELECT cena0 FROM mg_velsavik_pozycje WHERE id = :l", "l", line));
                Press(grid, Keys.Tab, "OK");
                Assert.Equal(2, EdenHost.Dialogs.Count);
                Assert.Equal("cena0", Column(grid));
                Assert.True(grid.CurrentCell.IsEditing);
                Assert.Equal("2,50", grid.CurrentCell.Renderer.ControlText);
                EdenPanels.WithAnswers(() => { lines.ControlPanelController.CancelEdit(); return true; }, "OK");
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                panel.MyForm.Dispose();
            }
        }

        /// <summary>M1's shop sale line (SR02POZ) of VAT "S23" (a rate text of its own): Tab into its VAT list cell shows
        /// the rate, and Tab out of it keeps it.</summary>
        [Fact]
        public void AListCellEnteredAndLeftByTabKeepsItsValue()
        {
            EdenHost.Connect();
            var vat = EdenHost.Scalar("INSERT INTO sl_vat (st_vat) VALUES ('S23') RETURNING id");
            var sale = EdenHost.Scalar("INSERT INTO mg_velsavik (numer, opera, data) VALUES (956, '2', DATE '2026-03-05') RETURNING id");
            var line = EdenHost.Scalar("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera, nazwa2, ilosc, cena3, id_sl_vat) " +
                "VALUES (:s, 1, '2', 'Kabel', 1, 5, :v) RETURNING id", "s", sale, "v", vat);
            var panel = M1Shipped.Open("edensr02vat", "SR02", "Kasa#2026M1");
            try
            {
                var lines = M1Shipped.Spec(panel, sale, "M1SR02POZ", "SR02POZ");
                var grid = Edit(lines, line, "cena3");
                Press(grid, Keys.Tab, "OK");
                Assert.Equal("S23", grid.CurrentCell.Renderer.ControlText);
                Press(grid, Keys.Tab, "OK");
                Assert.Equal(vat, lines.ControlPanelController.GetCellValue("id_sl_vat"));
                EdenPanels.WithAnswers(() => { lines.ControlPanelController.CancelEdit(); return true; }, "OK");
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                panel.MyForm.Dispose();
            }
        }

        /// <summary>P1's Nieobecności (PR14C), Dodaj: an employee's agreement with no number (its entry's text ending in a space)
        /// picked in the new row's "Umowa" list by Down and Return, left by Tab, keeps the pick (the text set as the list closed
        /// was no change of the cell, and the cell's trimmed text matched no entry).</summary>
        [Fact]
        public void AListCellPickedOnANewRowKeepsItsValueWhenLeftByTab()
        {
            EdenHost.LogInNewUser("edenpr14ctab", "Nina Nieobecna", "Nie#2026Tab", "Firma Chora", "Radom", "DEM", 1);
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nr_zlec, nazwisko, imie, prac) VALUES ('N-156', 'N-156', 'Aaaczek', 'Ewa', 'P') RETURNING id");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowa (id_ka_perso, rodzaj_um, numer, zlepr, d_od) VALUES (:p, 'Z', NULL, 'Z', DATE '2026-01-01') RETURNING id", "p", perso);
            var panel = EdenPanels.OpenModuleTab("MMMODP1", "MMP1PR14C", "PR14C");
            var grid = panel.Grid;
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                grid.Focus();
                EdenPanels.Click(panel, "TBSTDADD", "OK");
                GridCellTypingTests.Click(grid, "id_ka_umowa");
                Press(grid, Keys.Down);
                var list = ((MyGridComboBoxCellRenderer)grid.CurrentCell.Renderer).Lb;
                // Down until the employee's agreement is the entry marked, as the user finds it in the list.
                for (var i = 0; i < list.Count && !(list.Dct.GetItem(list.SelectedIndex, out var entry) && entry.Key == umowa.ToString()); i++)
                    Press(list, Keys.Down);
                Press(list, Keys.Return);
                Press(grid, Keys.Tab, "OK");
                Assert.Equal("d_od", Column(grid));
                Assert.Equal(umowa, panel.ControlPanelController.GetCellValue("id_ka_umowa"));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.CancelEdit(); return true; }, "OK");
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ka_umowa WHERE id = :u; DELETE FROM ka_perso WHERE id = :p", "u", umowa, "p", perso);
            }
        }

        /// <summary>P1's employee addresses (HR01D2C), a residence address (its tax office and health fund fields shown, left
        /// empty) added with its street and saved, its window left open: the main window's Wyloguj (the focus there) closes P1,
        /// which then leaves the forms the program holds, so a new login opens it anew.</summary>
        [Fact]
        public void AModuleWindowClosesAtLogoutAfterAnAddressWithEmptyFieldsWasSaved()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Zamkowy', 'Jan', 'P') RETURNING id");
            var employees = P1PanelTests.OpenShipped("edenhr01zam", "HR01");
            var form = employees.MyForm;
            var moduly = EdenPanels.OpenForm("eden||1|MMMODULY");
            try
            {
                EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(employees, "id", person); return true; }, "OK");
                EdenPanels.Click(employees, "TBHR01ADRESY");
                var panel = employees.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR01D2C");
                EdenPanels.WithAnswers(() => ((ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "HR01D2C_rodzaj")).ComboBox.SelectedValue = "2", "OK");
                PanelAddTests.SetActiveWindow(form.Handle);
                panel.Grid.Focus();
                EdenPanels.Click(panel, "TBSTDADD", "OK");
                GridCellTypingTests.Click(panel.Grid, "ulica");
                GridCellTypingTests.TypeKeys(panel.Grid, "Polna");
                EdenPanels.Click(panel, "TBSTDSAVE", "OK", "OK");
                Assert.Equal("Polna", EdenHost.Scalar("SELECT string_agg(ulica, ',') FROM ka_adresy WHERE id_ka_perso = :p", "p", person));

                // The main window clicked (the window manager makes it active), whose Wyloguj closes each open form in turn.
                PanelAddTests.SetActiveWindow(moduly.Handle);
                moduly.Activate();
                EdenPanels.WithAnswers(() => { moduly.Close(); form.Close(); Application.DoEvents(); return true; });
                Assert.True(form.IsDisposed && !MyForm.OpenedForms.Contains(form));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                form.Dispose();
                moduly.Dispose();
                EdenHost.Execute("DELETE FROM ka_adresy WHERE id_ka_perso = :p; DELETE FROM ka_perso WHERE id = :p", "p", person);
            }
        }
    }
}
