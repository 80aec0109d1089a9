/*
 * Covers three flows on the F1 panels: a purchase invoice added on ZR01 and checked in
 * ks_rozrachunki; a bank statement line paying that invoice through the contractor's settlements
 * panel opened below it, followed by the statement's print; and an interest note's print. Each
 * test logs in first, inserts its own rows, works the panels through the helpers below and deletes
 * its rows in finally. Click finds a named item only on the panel's own strips, Set writes cells
 * in name/value pairs, and Contractor adds a contractor and returns its 'K' kontr_perso id. Two of
 * the tests fill iksys.users.osoba for edenf1 and set it back to NULL afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006 on MMF1: a purchase invoice entered on ZR01 owed in ks_rozrachunki, a bank statement's line
    /// paying it from the contractor's settlements below it (KR04RAPROZ, BKR05DEKRF: iksys.ks_rozrachunki_kb) and the
    /// statement's print; an interest note printed (FR04, BFR04DRU1).</summary>
    [Collection("Eden")]
    public class F1SettlementsOwedPaidTests
    {
        /// <summary>
        /// Joins every collected dialog text, so a failed assertion shows what the application
        /// said.
        /// </summary>
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Orders the spooler's pages by key and flattens them, so lines come out in page order and
        /// then in their order within a page.
        /// </summary>
        private static List<string> AllLines(MyPrinter printer) => printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();

        /// <summary>The shipped item of the panel's own strip (not of a tab below it) clicked with the panel's form active,
        /// as the save command wants it.</summary>
        private static void Click(MyControlPanel panel, string item, params string[] answers)
        {
            // The active window is cleared in finally, so a failing click does not leave this form
            // active for the next test.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid?.Focus();
            try
            {
                // First throws if no strip item has that name. Strips never walks into a nested
                // MyControlPanel, so a same-named item on a child panel below cannot be picked
                // instead.
                var own = panel.Controls.Cast<Control>().SelectMany(Strips).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == item);
                EdenPanels.ClickItem((IEdenClickable)own, answers);
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
        }

        /// <summary>
        /// A nested MyControlPanel yields nothing, and neither does anything inside it. A ToolStrip
        /// yields itself and then any strips among its children. Any other control only passes the
        /// search down to its children.
        /// </summary>
        private static IEnumerable<ToolStrip> Strips(Control c) =>
            c is MyControlPanel ? Enumerable.Empty<ToolStrip>() : (c is ToolStrip t ? new[] { t } : Enumerable.Empty<ToolStrip>()).Concat(c.Controls.Cast<Control>().SelectMany(Strips));

        /// <summary>
        /// Takes names and values in alternating pairs. Set(panel, "kwota", 1230m) becomes
        /// SetCellValue("kwota", 1230m). A name that is not a string fails the cast, and an odd
        /// count runs past the end of the array.
        /// </summary>
        private static void Set(MyControlPanel panel, params object[] values)
        {
            for (var i = 0; i < values.Length; i += 2)
                panel.ControlPanelController.SetCellValue((string)values[i], values[i + 1]);
        }

        /// <summary>
        /// Inserts a contractor whose short name and first name are both set to name. It then reads
        /// the kontr_perso row of kind 'K' that the database holds for it, and that id is what the
        /// panels' id_kontr_perso cells take.
        /// </summary>
        private static long Contractor(string name)
        {
            var kontr = EdenHost.Scalar("INSERT INTO kontr (skrot, nazwa1) VALUES (:n, :n) RETURNING id", "n", name);
            return Convert.ToInt64(EdenHost.Scalar("SELECT id FROM kontr_perso WHERE id_kontr = :k AND kp = 'K'", "k", kontr));
        }

        /// <summary>
        /// Expects the saved invoice as one settlement row with opera 2, amount 1230.00, side Z and
        /// the typed payment term 2026-10-15.
        /// </summary>
        [Fact]
        public void Zr01InvoiceTypedWithItsSaleDateIsOwedToItsContractor()
        {
            F1AlgorTests.LogIn();
            var kope = Contractor("ACME125");
            var panel = F1AlgorTests.OpenPanel("MMF1ZR01", "ZR01");
            try
            {
                Click(panel, "TBSTDADD");
                Assert.True(panel.ControlPanelController.IsNew, Dialogs());
                Set(panel, "nr_dowodu", "FZ/125/2026", "d_dowodu", new DateTime(2026, 10, 1), "term_p", new DateTime(2026, 10, 15),
                    "id_kontr_perso", kope, "zlepr", "K", "k_netto", 1000m, "k_vat", 230m, "kwota", 1230m);
                // The sale date typed: its column rule reads the row's other dates as :ZR01.d_wplywu, ...
                EdenPanels.ChangeCell(panel, "d_sprzedazy", new DateTime(2026, 10, 1));
                // The column rule on d_sprzedazy must raise no dialog before the save.
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
                Click(panel, "TBSTDSAVE", "Yes");
                Assert.False(panel.ControlPanelController.IsEdit, Dialogs());
                Assert.Equal("FZ/125/2026 2 1230.00 Z 2026-10-15", EdenHost.Scalar(
                    "SELECT concat_ws(' ', nr_dowodu, opera, kwota, nal_zob, term_p) FROM ks_rozrachunki WHERE id_kontr_perso = :k", "k", kope));
            }
            finally
            {
                panel.MyForm.Dispose();
                // Removes the contractor's invoices so the next run starts without them.
                EdenHost.Execute("DELETE FROM ks_faz WHERE id_kontr_perso = :k", "k", kope);
            }
        }

        [Fact]
        public void Kr05rapLinePaysTheInvoiceChosenBelowItAndTheStatementPrintsItsAmounts()
        {
            F1AlgorTests.LogIn();
            // Gives edenf1 a person name for the run. The finally block sets it back to NULL.
            EdenHost.Execute("UPDATE iksys.users SET osoba = real_name WHERE user_name = 'edenf1'");
            var kope = Contractor("BETA125");
            var invoice = F1AlgorTests.Id("INSERT INTO ks_faz (nr_dowodu, d_dowodu, term_p, kwota, id_kontr_perso, zlepr, anul, bloka_dekr) " +
                "VALUES ('FZ/126/2026', '2026-10-01', '2026-10-15', 1230, :k, 'K', false, false)", "k", kope);
            var bank = EdenHost.Scalar("INSERT INTO sl_bank (kods) VALUES ('PKO125') RETURNING id");
            var bw = EdenHost.Scalar("INSERT INTO sl_sd (sd) VALUES ('BW') RETURNING id");
            var statement = F1AlgorTests.Id("INSERT INTO ks_bank (id_sl_bank, rok, ksiegi, mc, rok_kal, mc_kal, nr_rap, data_od, data_do) " +
                "VALUES (:b, 2026, 1, 10, 2026, 10, 1, '2026-10-20', '2026-10-20')", "b", bank);
            var statements = F1AlgorTests.OpenPanel("MMF1KR05", "KR05");
            try
            {
                EdenPanels.SelectRow(statements, "id", statement);
                EdenPanels.Click(statements, "F1KR05RAP");
                Application.DoEvents();
                // The lines panel opens at the bottom of the statements' form, so it is looked up
                // there rather than among the panel's children.
                var lines = (MyControlPanel)DalvofenBuilder.FindBottomControl(statements.MyForm, "KR05RAP");
                Assert.True(lines != null && EdenHost.Dialogs.Count == 0, Dialogs());
                Click(lines, "TBSTDADD");
                Assert.True(lines.ControlPanelController.IsNew, Dialogs());
                Set(lines, "id_sl_sd", bw, "d_dowodu", new DateTime(2026, 10, 20), "id_kontr_perso", kope, "konto", "202", "kwota", 1230m, "opis", "Zapłata");
                Click(lines, "TBSTDSAVE", "Yes");
                Assert.False(lines.ControlPanelController.IsEdit, Dialogs());

                // The contractor's settlements below the line: the invoice chosen and paid.
                EdenPanels.Click(lines, "F1KR04RAPROZ");
                Application.DoEvents();
                var settlements = (MyControlPanel)DalvofenBuilder.FindBottomControl(statements.MyForm, "KR04RAPROZ");
                Assert.True(settlements != null, Dialogs());
                EdenPanels.SelectRow(settlements, "id_ks_faz", invoice);
                Assert.True(settlements.Grid != null, "grid");
                // Selects the grid row at the controller's current position, which is the invoice
                // chosen by SelectRow. The binder turns that position into a grid row index.
                settlements.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(settlements.Grid.Binder.PositionToRowIndex(settlements.ControlPanelController.Position)), true);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(settlements, "F1KR04RAPROZR");
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
                // Cross-joins the invoice with the statement's lines; with the single line added
                // above this gives one row. It expects the statement date as the invoice's payment
                // date and the invoice number on the bank line.
                Assert.Equal("2026-10-20 FZ/126/2026", EdenHost.Scalar(
                    "SELECT f.data_zaplaty || ' ' || p.nr_dowodu FROM ks_faz f, ks_bank_poz p WHERE f.id = :f AND p.id_ks_bank = :s", "f", invoice, "s", statement));

                // "Wyciąg bankowy": the line's amount paid out, the balances.
                var printer = EdenPanels.RunReportItem(statements, "F1KR05DRU1A", false);
                // Joining the lines lets Contains find values whatever line they were printed on.
                var text = string.Join("\n", AllLines(printer));
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
                Assert.Contains("FZ/126/2026", text);
                Assert.Contains("1230.00", text);
            }
            finally
            {
                statements.MyForm.Dispose();
                EdenHost.Execute("UPDATE iksys.users SET osoba = NULL WHERE user_name = 'edenf1'");
                // Deletes the lines before their statement, and the sl_sd and sl_bank rows only
                // after the rows that refer to them.
                EdenHost.Execute("DELETE FROM ks_bank_poz WHERE id_ks_bank = :s", "s", statement);
                EdenHost.Execute("DELETE FROM ks_bank WHERE id = :s", "s", statement);
                EdenHost.Execute("DELETE FROM ks_faz WHERE id = :f", "f", invoice);
                EdenHost.Execute("DELETE FROM sl_sd WHERE id = :bw", "bw", bw);
                EdenHost.Execute("DELETE FROM sl_bank WHERE id = :b", "b", bank);
            }
        }

        [Fact]
        public void Fr04InterestNotePrintsTheContractorAndTheInterest()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("UPDATE iksys.users SET osoba = real_name WHERE user_name = 'edenf1'");
            var kope = Contractor("GAMMA125");
            // One note with a single position: 20 days late at 11.5 percent on 1230, with 7.75
            // interest.
            var note = F1AlgorTests.Id("INSERT INTO ks_notaods (numer, data, id_kontr_perso, zlepr, rok_kal, mc_kal, osoba) VALUES ('NO/1/2026', '2026-11-05', :k, 'K', 2026, 11, 'Ewa Księgowa')", "k", kope);
            EdenHost.Execute("INSERT INTO ks_notaods_poz (id_ks_notaods, nr_dowodu, d_dowodu, term_p, d_zaplaty, kwota, dni_zwloki, procent, k_odsetek) " +
                "VALUES (:n, 'FZ/127/2026', '2026-10-01', '2026-10-15', '2026-11-04', 1230, 20, 11.5, 7.75)", "n", note);
            // The panel's month parameter is given as 2026-11, which matches the note's rok_kal
            // and mc_kal.
            var notes = F1AlgorTests.OpenPanel("MMF1FR04", "FR04", ":CBROKMCF1", "2026-11");
            try
            {
                EdenPanels.SelectRow(notes, "id", note);
                var printer = EdenPanels.RunReport(notes, "BFR04DRU1");
                var text = string.Join("\n", AllLines(printer));
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
                Assert.Contains("GAMMA125", text);
                Assert.Contains("FZ/127/2026", text);
                // Expects amounts printed with two decimals and a point, so 1230 appears as
                // 1230.00.
                Assert.True(text.Contains("7.75") && text.Contains("1230.00"), text);
            }
            finally
            {
                notes.MyForm.Dispose();
                EdenHost.Execute("UPDATE iksys.users SET osoba = NULL WHERE user_name = 'edenf1'");
                // Deletes the note's positions before the note itself.
                EdenHost.Execute("DELETE FROM ks_notaods_poz WHERE id_ks_notaods = :n", "n", note);
                EdenHost.Execute("DELETE FROM ks_notaods WHERE id = :n", "n", note);
            }
        }
    }
}
