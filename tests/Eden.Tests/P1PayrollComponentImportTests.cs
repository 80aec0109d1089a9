/*
 * Checks component values in pl_bpedit, written by a spreadsheet import and by the payout editor.
 * The import test writes an xlsx with Syncfusion XlsIO and calls the button's click method by
 * reflection inside Answering. Answering starts a 100 ms timer that answers the file dialog, the
 * input box and the messages while the modal call blocks. The editor test builds a tab with two
 * components and two lists, one open and one locked. Each list's entry holds "dodatek" 7; the test
 * types and saves in the editor, then compares the rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 010's payroll component values (pl_bpedit): BPN02XLS on a payroll list's payouts (PN02S) reads a
    /// spreadsheet's amounts into the chosen component of the list's people; the payout editor PN01SF2 under
    /// a list's entries (PN01 > PN01S) shows its tab's components and writes them as it saves (BPE1ZAP).
    /// </summary>
    [Collection("Eden")]
    public class P1PayrollComponentImportTests
    {
        /// <summary>
        /// Two people are found, one by number and one by name. A third name is missing from the
        /// list and must be reported.
        /// </summary>
        [Fact]
        public void Bpn02xlsWritesTheSheetsAmountsToTheListsPeopleAndNamesWhoIsNotOnIt()
        {
            EdenHost.Connect();
            // A random key makes names and numbers unique, so rows left by other runs can't match.
            var key = "X" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The component's name, "Premia " plus the key, is the text later typed into the input
            // box to choose it.
            var component = EdenHost.Scalar("INSERT INTO pl_skladniki (kodskl, nazskl, bpedit, kod_formatka) VALUES ('premxls', :n, true, 'XLS') RETURNING id", "n", "Premia " + key);
            var list = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (71, false) RETURNING id");
            // Two people on the list: one found by employee number, one by surname and first name (an earlier value replaced).
            Func<string, string, object, object> entry = (surname, number, _) =>
            {
                // Each entry links a new person, through a contract, to the list for June 2026.
                var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, nr_prac) VALUES (:s, 'Jan', :n) RETURNING id", "s", surname, "n", number);
                var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (:p) RETURNING id", "p", person);
                return EdenHost.Scalar("INSERT INTO pl_listy_spec (id_pl_listy, id_ka_umowy, rok, mc) VALUES (:l, :u, 2026, 6) RETURNING id", "l", list, "u", contract);
            };
            // byNumber has nr_prac equal to the key. byName has surname "Tabela" plus the key and
            // no number.
            var byNumber = entry("Arkusz", key, null);
            var byName = entry("Tabela" + key, null, null);
            // A value of 5 already stored for byName. The final check finds no 5, so the import
            // replaces it rather than adding a row.
            EdenHost.Execute("INSERT INTO pl_bpedit (id_pl_listy, id_pl_skladniki, kodskl, w_num, id_pl_listy_spec) VALUES (:l, :k, 'premxls', 5, :s)", "l", list, "k", component, "s", byName);
            var directory = F1LedgerImportsAndLettersTests.TempDirectory();
            var file = Path.Combine(directory, "skladniki.xlsx");
            var workbook = new Syncfusion.XlsIO.ExcelEngine().Excel.Workbooks.Create(1);
            // Rows after the header: the key matches the number and gives 150.5. The lower-case
            // name with two spaces before the first name gives "200,25" read as 200.25. "Nieznany
            // Adam" is on no entry.
            workbook.Worksheets[0].ImportArray(new object[,] { { "pracownik", "kwota" }, { key, "150.5" }, { "tabela" + key + "  jan", "200,25" }, { "Nieznany Adam", "10" } }, 1, 1);
            workbook.SaveAs(file);
            workbook.Close();
            Eden.Src.AlgorEngine.XlsHelper.XlsSetDateColumns("0");
            var lists = P1PanelTests.OpenShipped("edenpn02xls", "PN01");
            try
            {
                EdenPanels.SelectRow(lists, "id", list);
                EdenPanels.Click(lists, "TBPN01WYPLATY");
                var payouts = lists.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "PN02S");
                EdenHost.Dialogs.Clear();
                // ClickFun names a static method of EdenControlsEventMethods taking (object,
                // string). It is invoked with the button and its ClickPar inside Answering.
                var button = (Eden.Src.Gui.IEdenClickable)EdenPanels.FindItem(payouts, "TBPN02SBPN02XLS");
                // The answers are used in the order dialogs appear: Yes to a message, and the
                // component's name to the input box.
                Answering(file, () => typeof(Eden.Src.Gui.EdenControlsEventMethods).GetMethod(button.ClickFun, new[] { typeof(object), typeof(string) })
                    .Invoke(null, new object[] { button, button.ClickPar }), "Yes", "Premia " + key);

                var dialogs = string.Join(" | ", EdenHost.Dialogs);
                Assert.True(dialogs.Contains("Brak na liście płac pracownika: Nieznany Adam") && dialogs.Contains("Import zakończony."), dialogs);
                // w_num is cast to float8, so 150.5 prints without trailing zeros. The rows are
                // ordered by w_num.
                Assert.Equal("150.5 premxls|200.25 premxls", EdenHost.Scalar(
                    "SELECT string_agg(w_num::float8 || ' ' || kodskl, '|' ORDER BY w_num) FROM pl_bpedit WHERE id_pl_listy = :l AND id_pl_skladniki = :k", "l", list, "k", component));
                // The row imported by number has id_ka_umowy filled.
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM pl_bpedit WHERE id_pl_listy_spec = :s AND id_ka_umowy IS NOT NULL", "s", byNumber));
            }
            finally
            {
                lists.MyForm.Dispose();
                // Removes the temporary directory with the spreadsheet in it.
                Directory.Delete(directory, true);
                EdenHost.Execute("DELETE FROM pl_bpedit WHERE id_pl_listy = :l; DELETE FROM pl_listy_spec WHERE id_pl_listy = :l; DELETE FROM pl_listy WHERE id = :l", "l", list);
            }
        }

        /// <summary>
        /// The editor shows "dodatek" 7 in T02 and hides T03. On the open list, saving writes
        /// premia 12.5 and empties dodatek. On the locked list it is refused.
        /// </summary>
        [Fact]
        public void Pn01sf2ShowsTheTabsComponentsWithTheEntrysValuesAndWritesThemUnlessTheListIsLocked()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            // The working month matches the entries' rok 2026 and mc 6.
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            var key = "F" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The editor's first tab, and its two components in their order.
            EdenHost.Execute("INSERT INTO pl_bpedit_cbox (kod_formatka, opis, lporz) VALUES (:k, 'Premie', -2000000000)", "k", key);
            // premia has lporz 1 and shows in T01. dodatek has lporz 2 and shows in T02.
            var bonus = EdenHost.Scalar("INSERT INTO pl_skladniki (kodskl, nazskl, bpedit, kod_formatka, lporz) VALUES ('premia', 'Premia uznaniowa', true, :k, 1) RETURNING id", "k", key);
            var extra = EdenHost.Scalar("INSERT INTO pl_skladniki (kodskl, nazskl, bpedit, kod_formatka, lporz) VALUES ('dodatek', 'Dodatek funkcyjny', true, :k, 2) RETURNING id", "k", key);
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Edytorska', 'Ewa') RETURNING id");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (:p) RETURNING id", "p", person);
            // Makes a list with the given status and an entry, plus a dodatek value of 7 stored
            // without id_ka_perso.
            Func<bool, object[]> entry = locked =>
            {
                var l = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (81, :s) RETURNING id", "s", locked);
                var s = EdenHost.Scalar("INSERT INTO pl_listy_spec (id_pl_listy, id_ka_umowy, rok, mc) VALUES (:l, :u, 2026, 6) RETURNING id", "l", l, "u", contract);
                EdenHost.Execute("INSERT INTO pl_bpedit (id_pl_listy, id_ka_umowy, id_pl_skladniki, kodskl, w_num, id_pl_listy_spec) VALUES (:l, :u, :k, 'dodatek', 7, :s)",
                    "l", l, "u", contract, "k", extra, "s", s);
                return new[] { l, s };
            };
            var open = entry(false);
            var closed = entry(true);
            // Each row as kodskl:w_num:id_ka_perso, with "-" for no value and "?" for no person,
            // ordered by kodskl.
            Func<object, string> values = spec => Convert.ToString(EdenHost.Scalar(
                "SELECT string_agg(kodskl || ':' || coalesce(w_num::float8::text, '-') || ':' || coalesce(id_ka_perso::text, '?'), ' ' ORDER BY kodskl) FROM pl_bpedit WHERE id_pl_listy_spec = :s", "s", spec));
            var lists = P1PanelTests.OpenShipped("edenpn01sf2", "PN01");
            try
            {
                // Opens PN01S and then PN01SF2 on the list and entry, and records T02's text and
                // T03's visibility. It types 12,5 into T01, clears T02 and saves with focus in
                // T01. It returns what was shown plus the dialogs.
                Func<object[], string> save = list =>
                {
                    EdenPanels.SelectRow(lists, "id", list[0]);
                    var specs = EdenPanels.ShowTab(lists, "PN01S");
                    EdenPanels.SelectRow(specs, "id", list[1]);
                    var editor = EdenPanels.ShowTab(specs, "PN01SF2");
                    // Each bound field's first child control is the one that takes the typed text.
                    Func<string, System.Windows.Forms.Control> field = name => ((System.Windows.Forms.Control)editor.BindedControls[name]).Controls[0];
                    var shown = field("T02").Text + "|" + ((System.Windows.Forms.Control)editor.BindedControls["T03"]).Visible;
                    // Starting the edit may raise a message, answered with OK.
                    EdenPanels.WithAnswers(() => { editor.ControlPanelController.BeginEdit(); return true; }, "OK");
                    field("T01").Text = "12,5";
                    field("T02").Text = "";
                    EdenHost.Dialogs.Clear();
                    PanelAddTests.SetActiveWindow(editor.MyForm.Handle);
                    field("T01").Focus();
                    EdenPanels.Click(editor, "TBSTDSAVE", "OK");
                    PanelAddTests.SetActiveWindow(IntPtr.Zero);
                    return shown + " | " + string.Join(" | ", EdenHost.Dialogs);
                };
                // The entry's value shown in its component's field, the fields past the tab's components hidden.
                var shown = save(open);
                // "7|False | " means dodatek's 7 was in T02, T03 was hidden and the save raised no
                // dialog.
                Assert.True(shown == "7|False | ", shown);
                // The decimal comma became 12.5 and premia got the person's id. Clearing T02 kept
                // dodatek's row with no value and no person.
                Assert.Equal("dodatek:-:? premia:12.5:" + person, values(open[1]));
                // The locked list's save is refused with a message, and its row keeps dodatek 7.
                Assert.Contains("List zablokowanych nie można przeliczać", save(closed));
                Assert.Equal("dodatek:7:?", values(closed[1]));
            }
            finally
            {
                lists.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM pl_bpedit WHERE id_pl_listy IN (:a, :b); DELETE FROM pl_listy_spec WHERE id_pl_listy IN (:a, :b); DELETE FROM pl_listy WHERE id IN (:a, :b); " +
                    "DELETE FROM pl_bpedit_cbox WHERE kod_formatka = :k; DELETE FROM pl_skladniki WHERE kod_formatka = :k", "a", open[0], "b", closed[0], "k", key);
            }
        }

        /// <summary>
        /// Runs the action answering its dialogs in turn: Mono's open-file dialog with the path (its
        /// FileName set, its closing taken as no cancel, closed with OK, as A1's letters' test does), an input box and each message with the next answer (a message with none
        /// left given OK).
        /// </summary>
        internal static void Answering(string path, Action action, params string[] answers)
        {
            // Input boxes and messages take answers from one queue in the order they appear.
            var queue = new Queue<string>(answers);
            const System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            // EdenPanels' private static Fill types an answer into an input box.
            var fill = typeof(EdenPanels).GetMethod("Fill", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            // A WinForms timer ticks on the UI thread, so it keeps running while the action blocks
            // in a modal dialog's loop.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The open modal forms are copied to a list first, since answering one can
                    // close it and change OpenForms.
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        var controls = All(dialog).ToList();
                        // The dialog's title and label texts are recorded for the asserts.
                        EdenHost.Dialogs.Add(dialog.Text + ": " + string.Join(" ", controls.OfType<Label>().Select(c => c.Text.Trim())));
                        // A form holding a FileDialog in its private "owner" field is taken as the
                        // file dialog. Any other form gives null here.
                        var files = dialog.GetType().GetField("owner", hidden)?.GetValue(dialog) as FileDialog;
                        if (dialog is Eden.Src.Gui.Dialogs.MyInputBox)
                        {
                            // Dequeue throws on an empty queue, so each input box needs an answer
                            // left.
                            fill.Invoke(null, new object[] { dialog, queue.Dequeue() });
                        }
                        else if (files != null)
                        {
                            files.FileName = path;
                            // Sets the private flag that keeps the form's closing from counting as
                            // a cancel.
                            typeof(FileDialog).GetField("disable_form_closed_event", hidden).SetValue(files, true);
                            dialog.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            var answer = queue.Count > 0 ? queue.Dequeue() : "OK";
                            // The button is matched by name (answer plus "Button") or by its text.
                            // First throws if no button matches.
                            controls.OfType<Button>().First(b => b.Name == answer + "Button" || b.Text == answer).PerformClick();
                        }
                    }
                };
                // The timer starts before the action, so dialogs the action opens are answered.
                // Leaving the using block disposes it.
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// Depth first: each control, then all its descendants.
        /// </summary>
        private static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }
}
