/*
 * Drives the OPL35 demands and OPL25 interest-note panels through the hosted application, with an
 * assertion after each step on the dialogs the host recorded and on the rows in the database. Each
 * test seeds its rows by SQL, sets the module's working period, logs in, opens the panel and
 * selects rows by id. It then begins edits, saves, adds or deletes with canned answers and checks
 * the messages and the stored numbers. The finally blocks dispose the form and delete the seeded
 * rows, so the next test sees the tables as before.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's fees' demands for payment OPL35 and interest notes OPL25 with their lines OPL35S, OPL25S (AvFinanse):
    /// numbered on the period chosen, a posted demand kept as it is, a line's rate from its interest.</summary>
    [Collection("Eden")]
    public class F1FeeDemandsTests
    {
        /// <summary>
        /// Joins every recorded dialog text into one string, used both as the text that
        /// Assert.Contains searches and as the failure message.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        [Fact]
        public void Opl35NumbersADemandOnThePeriodAndSewerAndKeepsAPostedDemandAndItsLines()
        {
            // Connects before the inserts, because the seeding runs ahead of the log-in.
            EdenHost.Connect();
            // Setting id_ks_velsavik is what separates this demand from the open one below, which
            // leaves it unset; the test then expects edit, delete and adding lines to be refused
            // for it.
            var posted = F1AlgorTests.Id("INSERT INTO wpx_oplaty_wezwanie (numer, numer_lp, zlew, id_ks_velsavik) VALUES ('W-POSTED', 3, 'Z1', 1)");
            var open = F1AlgorTests.Id("INSERT INTO wpx_oplaty_wezwanie (numer, numer_lp, zlew) VALUES ('W-OPEN', 4, 'Z2')");
            // The line is flagged auto, and the test expects it not to be deletable through the
            // lines panel.
            var auto = F1AlgorTests.Id("INSERT INTO wpx_oplaty_wezwanie_poz (id_wpx_oplaty_wezwanie, znak_sprawy, kwota, auto) VALUES (:w, 'ZN/2', 50, true)", "w", open);
            // Fixes F1's calendar and working month at 3/2026, so the number expected after the
            // save has a known period; every F1 row gets the same values.
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 3, rok = 2026, mc = 3 WHERE modul = 'F1'");
            F1AlgorTests.LogIn();
            var panel = F1AlgorTests.OpenPanel("MMF1OPL35", "OPL35");
            var c = panel.ControlPanelController;
            try
            {
                EdenPanels.SelectRow(panel, "id", posted);
                EdenHost.Dialogs.Clear();
                // Beginning an edit on the posted demand is expected to be refused with a message
                // rather than entering edit mode.
                EdenPanels.WithAnswers(() => { c.BeginEdit(); return true; }, "OK");
                Assert.Contains("Nie można poprawiać pozycji zadekretowanych.", Dialogs);
                EdenPanels.Click(panel, "TBSTDDELETE", "Yes", "OK");
                Assert.Contains("Nie można kasować pozycji zadekretowanych.", Dialogs);
                var lines = M1Shipped.Spec(panel, posted, "F1OPL35S", "OPL35S");
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { lines.ControlPanelController.AddNew(); return true; }, "OK");
                Assert.Contains("Nie można dodawać pozycji do odsetek zadekretowanych.", Dialogs);
                // The refused delete must leave the demand in the table: exactly one row with its
                // id.
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM wpx_oplaty_wezwanie WHERE id = :id", "id", posted)));

                // Reopens the lines tab, this time under the open demand, so that its auto line
                // can be selected.
                lines = M1Shipped.Spec(panel, open, "F1OPL35S", "OPL35S");
                EdenPanels.SelectRow(lines, "id", auto);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(lines, "TBSTDDELETE", "Yes", "OK");
                Assert.Contains("Ta pozycje można skasować tylko za pomocą funkcji <Odłącz pozycję od noty>", Dialogs);
                // The auto line is still there after the delete, since it can only be detached
                // through the note function the message names.
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM wpx_oplaty_wezwanie_poz WHERE id = :id", "id", auto)));

                // Reads the period back from the first F1 row by id, so the expected number uses
                // what the panel will see, here March 2026.
                var period = Convert.ToDateTime(EdenHost.Scalar("SELECT make_date(rok_kal, mc_kal, 1) FROM iksys.moduly WHERE modul = 'F1' ORDER BY id LIMIT 1"));
                // The number starts with the branch code of the newest nf_cnf row; a NULL code
                // becomes an empty prefix.
                var branch = Convert.ToString(EdenHost.Scalar("SELECT coalesce(idoddz, '') FROM iksys.nf_cnf ORDER BY id DESC LIMIT 1"));
                EdenPanels.SelectRow(panel, "id", open);
                EdenPanels.WithAnswers(() => { c.BeginEdit(); return true; }, "OK");
                Assert.True(c.IsEdit, Dialogs);
                // Makes the panel's form active and focuses its grid before Save, and the active
                // window is cleared again right after.
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                panel.Grid.Focus();
                EdenPanels.WithAnswers(() => { c.Save(panel); return true; }, "OK");
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                // Expected number: branch, WEZ, sewer, the demand's numer_lp, month without a
                // leading zero, year; with no branch and period 3/2026 that is WEZZ2/4/3/2026.
                Assert.Equal($"{branch}WEZZ2/4/{period.Month}/{period.Year}", EdenHost.Scalar("SELECT numer FROM wpx_oplaty_wezwanie WHERE id = :id", "id", open));
            }
            finally
            {
                panel.MyForm.Dispose();
                // Deletes the line before the demands, since it points at the open demand through
                // id_wpx_oplaty_wezwanie.
                EdenHost.Execute("DELETE FROM wpx_oplaty_wezwanie_poz WHERE id = :a; DELETE FROM wpx_oplaty_wezwanie WHERE id IN (:p, :o)", "a", auto, "p", posted, "o", open);
            }
        }

        [Fact]
        public void Opl25AddsANoteOnlyOfAChosenKindNumbersItAndGivesALineTheRateOfItsInterest()
        {
            EdenHost.Connect();
            var note = F1AlgorTests.Id("INSERT INTO wpx_oplaty_notaods (numer, numer_lp, zlew) VALUES ('N-OPEN', 2, 'Z5')");
            // Interest of 59.8 on 1000 over 365 days is about 6 percent a year; the line's procent
            // is expected to read 6.00 once its edit begins.
            var line = F1AlgorTests.Id("INSERT INTO wpx_oplaty_notaods_poz (id_wpx_oplaty_notaods, kwota, dni_zwloki, k_odsetek) VALUES (:n, 1000, 365, 59.8)", "n", note);
            // OPL25's closed months are the fee module O1's: its working month as F1's, the period combo's first choice.
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 3, rok = 2026, mc = 3 WHERE modul = 'F1'; " +
                "DELETE FROM iksys.moduly WHERE modul = 'O1'; INSERT INTO iksys.moduly (modul, rok_kal, mc_kal, rok, mc) " +
                "SELECT 'O1', rok_kal, mc_kal, rok_kal, mc_kal FROM iksys.moduly WHERE modul = 'F1' ORDER BY id LIMIT 1");
            F1AlgorTests.LogIn();
            var panel = F1AlgorTests.OpenPanel("MMF1OPL25", "OPL25");
            var c = panel.ControlPanelController;
            try
            {
                EdenHost.Dialogs.Clear();
                // With no kind of interest chosen yet, AddNew is expected to be refused with a
                // message and to leave the panel out of edit mode.
                EdenPanels.WithAnswers(() => { c.AddNew(); return true; }, "OK");
                Assert.Contains("Przed dodaniem rekordu wybierz rodzaj odsetek", Dialogs);
                Assert.False(c.IsEdit);

                var lines = M1Shipped.Spec(panel, note, "F1OPL25S", "OPL25S");
                EdenPanels.SelectRow(lines, "id", line);
                EdenPanels.WithAnswers(() => { lines.ControlPanelController.BeginEdit(); return true; }, "OK");
                Assert.Equal(6.00m, Convert.ToDecimal(lines.ControlPanelController.GetCellValue("procent")));
                lines.ControlPanelController.CancelEdit();

                ((System.Windows.Forms.ToolStripComboBox)EdenPanels.FindItem(panel, "OPL25CBRODZODS")).ComboBox.SelectedValue = "Z";
                // The period combo's value is later cut as text: its first four characters are the
                // year and characters 5 and 6 the month.
                var period = Convert.ToString(((System.Windows.Forms.ToolStripComboBox)EdenPanels.FindItem(panel, "OPL25CBROKMCF1")).ComboBox.SelectedValue);
                var branch = Convert.ToString(EdenHost.Scalar("SELECT coalesce(idoddz, '') FROM iksys.nf_cnf ORDER BY id DESC LIMIT 1"));
                EdenPanels.SelectRow(panel, "id", note);
                EdenPanels.WithAnswers(() => { c.BeginEdit(); return true; }, "OK");
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                panel.Grid.Focus();
                EdenPanels.WithAnswers(() => { c.Save(panel); return true; }, "OK");
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                // Expected number: branch, OZ, sewer, numer_lp, month with the leading zero
                // dropped by int.Parse, year; a period value starting 2026-03 gives OZZ5/2/3/2026
                // with no branch.
                Assert.Equal($"{branch}OZZ5/2/{int.Parse(period.Substring(5, 2))}/{period.Substring(0, 4)}", EdenHost.Scalar("SELECT numer FROM wpx_oplaty_notaods WHERE id = :id", "id", note));
            }
            finally
            {
                panel.MyForm.Dispose();
                // Removes the O1 module row this test created, along with the line and then its
                // note.
                EdenHost.Execute("DELETE FROM wpx_oplaty_notaods_poz WHERE id = :l; DELETE FROM wpx_oplaty_notaods WHERE id = :n; DELETE FROM iksys.moduly WHERE modul = 'O1'", "l", line, "n", note);
            }
        }

        [Fact]
        public void Bopl25dru3StoresAFeeNotesAndADemandsLetterAsItsNextCopy()
        {
            F1AlgorTests.LogIn();
            var directory = F1LedgerImportsAndLettersTests.TempDirectory();
            var file = System.IO.Path.Combine(directory, "pismo.docx");
            // Writes a small file into the temporary directory; each largeobject row below points
            // at it through pathname.
            System.IO.File.WriteAllText(file, "pismo");
            var note = F1AlgorTests.Id("INSERT INTO wpx_oplaty_notaods (numer) VALUES ('NO/KOPIA/2')");
            var demand = F1AlgorTests.Id("INSERT INTO wpx_oplaty_wezwanie (numer) VALUES ('WZ/KOPIA/2')");
            foreach (var (table, id, panel) in new[] { ("wpx_oplaty_notaods", note, "OPL25"), ("wpx_oplaty_wezwanie", demand, "OPL35") })
            {
                // Each document gets one stored letter with kopia 0, backed by a new large object
                // holding a single byte.
                EdenHost.Execute("INSERT INTO largeobject (panel_name, name_table, id_table, pathname, filename, kopia, oid) VALUES (:p, :t, :i, :f, 'pismo.docx', 0, lo_from_bytea(0, 'x'))",
                    "p", panel, "t", table, "i", id, "f", file);
            }
            try
            {
                foreach (var (panelName, id) in new[] { ("OPL25", note), ("OPL35", demand) })
                {
                    var panel = F1AlgorTests.OpenPanel("MMF1" + panelName, panelName);
                    EdenPanels.SelectRow(panel, "id", id);
                    // Each panel's button is named F1 plus the panel name plus KOPIAZ, e.g.
                    // F1OPL25KOPIAZ.
                    EdenPanels.Click(panel, "F1" + panelName + "KOPIAZ", "OK");
                    // Exactly one dialog is expected, and it must be the saved confirmation; any
                    // extra message fails the test.
                    Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Zapisane."), Dialogs);
                    panel.MyForm.Dispose();
                }
                // Both documents must now have nr_kopii 1 and data_druk set to today, read
                // together as a single text value.
                Assert.Equal("1 true|1 true", EdenHost.Scalar("SELECT (SELECT nr_kopii || ' ' || (data_druk = current_date) FROM wpx_oplaty_notaods WHERE id = :n) || '|' || " +
                    "(SELECT nr_kopii || ' ' || (data_druk = current_date) FROM wpx_oplaty_wezwanie WHERE id = :w)", "n", note, "w", demand));
            }
            finally
            {
                // Large objects live apart from the rows that hold their oid, so they are unlinked
                // first, while the largeobject rows still lead to them.
                EdenHost.Execute("SELECT lo_unlink(oid) FROM largeobject WHERE (name_table, id_table) IN (('wpx_oplaty_notaods', :n), ('wpx_oplaty_wezwanie', :w))", "n", note, "w", demand);
                EdenHost.Execute("DELETE FROM largeobject WHERE (name_table, id_table) IN (('wpx_oplaty_notaods', :n), ('wpx_oplaty_wezwanie', :w)); " +
                    "DELETE FROM wpx_oplaty_notaods WHERE id = :n; DELETE FROM wpx_oplaty_wezwanie WHERE id = :w", "n", note, "w", demand);
                // Removes the temporary directory and the letter file inside it.
                System.IO.Directory.Delete(directory, true);
            }
        }
    }
}
