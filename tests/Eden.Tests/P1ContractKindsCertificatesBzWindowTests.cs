/*
 * Opens three shipped Kadry panels on data of their own and checks them through the grid, toolbar
 * and dialogs. The checks cover HR14's contract-kind combo and its template window, the adding and
 * saving of a certificate in HR01D1C, and the calendar layout of HR05BZ. Each test wraps its steps
 * in try/finally, so the panel's form is disposed even when an assertion fails. The first two
 * tests also delete the rows they added there.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Kadry on a fresh database: Umowy o pracę (HR14) offers the contract kinds and its print templates open; a certificate
    /// (HR01D1C) is entered for its employee; Harmonogramy BZ's window (HR05BZ) holds its month calendar whole.
    /// </summary>
    [Collection("Eden")]
    public class P1ContractKindsCertificatesBzWindowTests
    {
        /// <summary>
        /// HR14's kind combo offers the shipped kinds with their names: "D" chosen, Dodaj makes a contract for a specific work;
        /// on an agreement, "Szablony wydruków" opens with its date of today and no error box.
        /// </summary>
        [Fact]
        public void Hr14OffersTheContractKindsAndItsTemplatesOpen()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, zlec) VALUES ('Dziełowy', 'Piotr', 'Z') RETURNING id");
            var agreement = EdenHost.Scalar("INSERT INTO ka_umowa (id_ka_perso, rodzaj_um, d_od) VALUES (:p, 'D', '2026-02-01') RETURNING id", "p", person);
            var contracts = P1PanelTests.OpenShipped("edenhr14kind", "HR14");
            try
            {
                // ToolItem finds the toolbar item CBHR14R. Choosing D under WithAnswers sets the
                // kind that a new contract is given.
                var kinds = (MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(contracts, "CBHR14R");
                EdenPanels.WithAnswers(() => kinds.ComboBox.SelectedValue = "D");
                Assert.Equal("D - Umowa o dzieło", kinds.ComboBox.Text);
                // Add is clicked with the form as the active window and its grid focused. The
                // active window is reset to zero afterwards, here and in finally, so later tests
                // do not start with this form active.
                PanelAddTests.SetActiveWindow(contracts.MyForm.Handle);
                contracts.Grid.Focus();
                EdenHost.Dialogs.Clear();
                P1PayrollListLinesComponentEditorTests.Click(contracts, "TBSTDADD");
                // If no new row was started, the dialogs shown during the click become the failure
                // message.
                Assert.True(contracts.ControlPanelController.IsNew, string.Join(" | ", EdenHost.Dialogs));
                // The new row takes its kind, D, from the combo's selection.
                Assert.Equal("D", contracts.ControlPanelController.GetCellValue("rodzaj_um"));
                // Yes and OK are passed as the answers for the dialogs this cancel raises.
                P1PayrollListLinesComponentEditorTests.Click(contracts, "TBSTDCANCEL", "Yes", "OK");
                PanelAddTests.SetActiveWindow(IntPtr.Zero);

                EdenPanels.SelectRow(contracts, "id", agreement);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(contracts, "TBHR14WORD");
                var templates = contracts.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR11WORD");
                // No dialog may appear while HR11WORD opens. Its date picker is hosted in a
                // toolbar as myData and must start at today's date.
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                var date = templates.ToolStrips.SelectMany(t => t.Items.OfType<ToolStripControlHost>()).Single(i => i.Name == "myData");
                Assert.Equal(DateTime.Today, ((DateTimePicker)date.Control).Value.Date);
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                contracts.MyForm.Dispose();
                // Removes the agreements added for this person so a rerun starts from the same
                // data.
                EdenHost.Execute("DELETE FROM ka_umowa WHERE id_ka_perso = :p", "p", person);
            }
        }

        /// <summary>Świadectwa i egzaminy: Dodaj, the employee picked, the dates typed, Zapisz: the certificate is the employee's.</summary>
        [Fact]
        public void ACertificateIsEnteredForItsEmployee()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Egzaminowany', 'Adam', 'P') RETURNING id");
            var certificates = P1PanelTests.OpenShipped("edenhr01d1c", "HR01D1C");
            PanelAddTests.SetActiveWindow(certificates.MyForm.Handle);
            try
            {
                certificates.Grid.Focus();
                EdenHost.Dialogs.Clear();
                P1PayrollListLinesComponentEditorTests.Click(certificates, "TBSTDADD");
                Assert.True(certificates.ControlPanelController.IsNew, string.Join(" | ", EdenHost.Dialogs));
                // Each value goes in through ChangeCell: the employee, the certificate name SEP,
                // the exam date and an expiry five years later.
                foreach (var (column, value) in new (string, object)[] { ("id_ka_perso", person), ("nazwa", "SEP"), ("d_egzamin", new DateTime(2026, 3, 2)), ("d_waznosci", new DateTime(2031, 3, 2)) })
                    EdenPanels.ChangeCell(certificates, column, value);
                P1PayrollListLinesComponentEditorTests.Click(certificates, "TBSTDSAVE", "OK");
                // The database must hold the saved row as SEP 2031-03-02. Any dialog text is
                // appended to the actual value, so an error box fails the assertion and shows in
                // its output.
                Assert.Equal("SEP 2031-03-02", EdenHost.Scalar("SELECT string_agg(nazwa || ' ' || d_waznosci, ', ') FROM ka_ew_swiad WHERE id_ka_perso = :p", "p", person) + string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                certificates.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ka_ew_swiad WHERE id_ka_perso = :p", "p", person);
            }
        }

        /// <summary>Harmonogramy BZ, a contract's row, "Harmonogram BZ": the window shows every day box of its calendar.</summary>
        [Fact]
        public void TheBzScheduleWindowHoldsItsCalendarWhole()
        {
            EdenHost.Connect();
            // P1's calendar period is set to June 2026, and any earlier row is replaced.
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (NULL, DATE '2025-01-01') RETURNING id");
            var contracts = P1PanelTests.OpenShipped("edenhr05bzwin", "HR05");
            try
            {
                EdenPanels.SelectRow(contracts, "id", contract);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(contracts, "TBHR05HARM");
                var days = contracts.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR05BZ");
                // Pending window messages run first so the boxes are laid out before their
                // positions are read.
                Application.DoEvents();
                // Only visible boxes whose names start with pdz or premia count. pdz30 must be
                // among them, and the lowest box bottom must fit within the PictureBox's height.
                var boxes = days.PictureBox.Controls.OfType<MyTextBox>().Where(b => b.Visible && (b.Name.StartsWith("pdz") || b.Name.StartsWith("premia"))).ToList();
                Assert.Contains(boxes, b => b.Name == "pdz30");
                Assert.True(boxes.Max(b => b.Bottom) <= days.PictureBox.Height, boxes.Max(b => b.Bottom) + " " + days.PictureBox.Height);
            }
            finally
            {
                contracts.MyForm.Dispose();
            }
        }
    }
}
