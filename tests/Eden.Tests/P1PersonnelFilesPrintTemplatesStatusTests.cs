/*
 * Drives shipped HR and payroll panel items end to end: each test seeds rows through EdenHost,
 * opens a shipped panel, selects a row and clicks an item, then checks the database, files on disk
 * or recorded messages. ClickWithFile is the shared driver for items that raise modal dialogs: a
 * WinForms timer answers file dialogs with a given path, fills input boxes from a queue of answers
 * and cancels everything else while logging its text to EdenHost.Dialogs. Every test removes its
 * own rows in a finally block, children before parents, so later tests in the "Eden" collection
 * start from the same data.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui;
using Eden.Src.Gui.Dialogs;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 010's personnel folder HR01ETECZKA under HR01 (BHR01ETECZKAADD), the printout templates
    /// HR11WORD under HR11 (its date, BHR11WORD1), a contractor's status change BHR14S on HR14 and the
    /// contracts PN02SK3 under a payroll list PN02 (BPN02SK3A).
    /// </summary>
    [Collection("Eden")]
    public class P1PersonnelFilesPrintTemplatesStatusTests
    {
        /// <summary>
        /// Clicks the shipped item as EdenPanels.Click does, answering Mono's open-file dialog with
        /// the path (as the A1 sessions' tests do) and each input box with the next answer's values
        /// (joined by "|@|", a combo by its key), an input box once; with no answer left a dialog is closed.
        /// </summary>
        static void ClickWithFile(Control root, string itemName, string path, params string[] inputs)
        {
            // Binding flags for reading the private fields that link a dialog form to its
            // FileDialog.
            const System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            // Answers are consumed in order, one per shown input box. An empty queue makes every
            // input box get cancelled.
            var queue = new System.Collections.Generic.Queue<string>(inputs);
            // Forms already answered but still visible until their close takes effect, so a later
            // tick does not answer them twice.
            var answered = new System.Collections.Generic.HashSet<Form>();
            var item = (IEdenClickable)EdenPanels.FindItem(root, itemName);
            using (var timer = new Timer { Interval = 100 })
            {
                // The click below runs synchronously and each ShowDialog runs its own modal loop,
                // so this tick fires while a dialog is open and is the only thing that closes it.
                timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot, because setting DialogResult hides forms and
                    // changes Application.OpenForms during the loop.
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !answered.Contains(f)).ToList())
                    {
                        // A form hosting a file dialog keeps it in a private "owner" field. For
                        // other forms the lookup yields null and the cast gives null.
                        var files = dialog.GetType().GetField("owner", hidden)?.GetValue(dialog) as FileDialog;
                        if (files != null)
                        {
                            files.FileName = path;
                            // The private flag is set on the FileDialog before the hosting form is
                            // closed with OK, and FileName already holds the path.
                            typeof(FileDialog).GetField("disable_form_closed_event", hidden).SetValue(files, true);
                            dialog.DialogResult = DialogResult.OK;
                        }
                        else if (dialog is MyInputBox && queue.Count > 0)
                        {
                            // Answered once while shown (it closes after this tick); shown again, it is asked anew.
                            answered.Add(dialog);
                            // The handler removes itself when the box's visibility changes on
                            // closing, so the same instance shown again is treated as a new
                            // question.
                            EventHandler closed = null;
                            closed = (o, a) => { answered.Remove(dialog); dialog.VisibleChanged -= closed; };
                            dialog.VisibleChanged += closed;
                            // One answer fills one box. For example "B|@|UM|@|Kopia umowy" gives
                            // three values for the first three text boxes.
                            var values = queue.Dequeue().Split(new[] { MyInputBox.Separator }, StringSplitOptions.None);
                            // Descendants walks the tree depth-first, parent before children, so
                            // values map to boxes in control-tree order. More values than boxes
                            // throws out of range.
                            var boxes = Descendants(dialog).OfType<MyTextBox>().ToList();
                            for (var i = 0; i < values.Length; i++)
                            {
                                if (boxes[i].Controls[0] is ComboBox)
                                {
                                    // A combo answer can be an item's value or its key. The box is
                                    // set to the matching key, and First throws if nothing
                                    // matches.
                                    boxes[i].Value = boxes[i].ComboItems.First(c => c.Value == values[i] || c.Key == values[i]).Key;
                                }
                                else
                                {
                                    boxes[i].Controls[0].Text = values[i];
                                }
                            }
                            dialog.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            // Message boxes and unanswered input boxes are logged as title plus
                            // label texts, so tests can assert on them, and are then cancelled.
                            EdenHost.Dialogs.Add(dialog.Text + ": " + string.Join(" ", Descendants(dialog).OfType<Label>().Select(l => l.Text)));
                            dialog.DialogResult = DialogResult.Cancel;
                        }
                    }
                };
                timer.Start();
                // Calls the static handler named by the item's ClickFun with the item and its
                // ClickPar. Leaving the using block disposes the timer once the call returns.
                typeof(EdenControlsEventMethods).GetMethod(item.ClickFun, new[] { typeof(object), typeof(string) }).Invoke(null, new object[] { item, item.ClickPar });
            }
        }

        /// <summary>
        /// Yields every nested control recursively, each parent before its own children.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        [Fact]
        public void Bhr01eteczkaaddStoresTheChosenFileWithItsFolderTypeAndDescriptionUnlessCancelled()
        {
            EdenHost.Connect();
            // A person plus two dictionaries, one of folder codes and one of document kinds, each
            // with a single entry the combos can offer.
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('E901', 'Teczkowa', 'Ewa', 'P') RETURNING id");
            var folders = EdenHost.Scalar("INSERT INTO ka_slownik (kods) VALUES ('ETECZKA') RETURNING id");
            var kinds = EdenHost.Scalar("INSERT INTO ka_slownik (kods) VALUES ('ETECZKADOK') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_slownik_poz (id_ka_slownik, kods, opis, lporz) VALUES (:f, 'B', 'Część B', 1), (:k, 'UM', 'Umowa', 1)", "f", folders, "k", kinds);
            var file = Path.Combine(Path.GetTempPath(), "eden_eteczka_umowa.txt");
            // A real file whose contents must end up stored in the row.
            File.WriteAllText(file, "akta");
            try
            {
                var employees = P1PanelTests.OpenShipped("edeneteczka", "HR01");
                EdenPanels.SelectRow(employees, "id", person);
                EdenPanels.Click(employees, "TBHR01ETECZKA");
                // Clicking the parent's item opens the folder panel as a child panel, which is
                // looked up by name.
                var folder = employees.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR01ETECZKA");

                // No answers are given, so the input box is cancelled after the file is chosen,
                // and no row may be stored.
                ClickWithFile(folder, "TBHR01ETECZKAADD", file);
                Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM e_teczka WHERE id_ka_perso = :p", "p", person));

                // One answer fills folder, kind and description. The assertion expects the bare
                // file name without its directory and the bytes decoded as UTF-8.
                ClickWithFile(folder, "TBHR01ETECZKAADD", file, "B|@|UM|@|Kopia umowy");
                Assert.Equal("B UM Kopia umowy eden_eteczka_umowa.txt akta", EdenHost.Scalar(
                    "SELECT concat_ws(' ', teczka, typ_dok, opis, plik_nazwa, convert_from(plik, 'UTF8')) FROM e_teczka WHERE id_ka_perso = :p", "p", person));
                // After the add the folder panel shows exactly the new row.
                Assert.Equal(1, folder.ControlPanelController.Count);
                employees.MyForm.Dispose();
            }
            finally
            {
                File.Delete(file);
                // Deletes run in dependency order: folder rows, dictionary entries, dictionaries,
                // then the person.
                EdenHost.Execute("DELETE FROM e_teczka WHERE id_ka_perso = :p; DELETE FROM ka_slownik_poz WHERE id_ka_slownik IN (:f, :k); " +
                    "DELETE FROM ka_slownik WHERE id IN (:f, :k); DELETE FROM ka_perso WHERE id = :p", "p", person, "f", folders, "k", kinds);
            }
        }

        [Fact]
        public void Bhr11word1AddsTheChosenFileAsTheNextTemplateOfItsKindForEmploymentsUnlessUnnamed()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('W901', 'Szablonowa', 'Iga', 'B') RETURNING id");
            var employment = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2026-01-01') RETURNING id", "p", person);
            // A seeded template of the same kind but with umowa 'B', which the new employment
            // templates must not count.
            EdenHost.Execute("INSERT INTO ka_wydruki (rodzaj, lp, nazwa, sciezka, osoba, umowa) VALUES ('ZASW', 1, 'Zlecenie', '/tmp/z.doc', '.', 'B')");
            try
            {
                var employments = P1PanelTests.OpenShipped("edenhr11word", "HR11");
                EdenPanels.SelectRow(employments, "id", employment);
                EdenPanels.Click(employments, "TBHR11WORD");
                var templates = employments.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR11WORD");
                var strip = templates.ToolStrips.SelectMany(t => t.Items.Cast<ToolStripItem>()).ToList();
                // The template panel's date picker opens on today's date.
                Assert.Equal(DateTime.Today, ((DateTimePicker)((ToolStripControlHost)strip.Single(i => i.Name == "myData")).Control).Value.Date);
                // Sets the kind filter that the added templates take as their kind.
                strip.Single(i => i.Name == "HR11WORD_rodzaj").Text = "ZASW";

                // Without a name the input box is cancelled and nothing is added.
                ClickWithFile(templates, "TBHR11WORDBHR11WORD1", "/tmp/wzor_o.doc");
                ClickWithFile(templates, "TBHR11WORDBHR11WORD1", "/tmp/wzor_o.doc", "Umowa o pracę");
                ClickWithFile(templates, "TBHR11WORDBHR11WORD1", "/tmp/wzor_o2.doc", "Aneks");
                // The two named templates get lp 1 and 2 even though a seeded row of this kind
                // already has lp 1, so numbering only counts rows with the same umowa.
                Assert.Equal("1 Umowa o pracę /tmp/wzor_o.doc | 2 Aneks /tmp/wzor_o2.doc", EdenHost.Scalar(
                    "SELECT string_agg(concat_ws(' ', lp, nazwa, sciezka), ' | ' ORDER BY lp) FROM ka_wydruki WHERE rodzaj = 'ZASW' AND umowa = 'O' AND osoba = '.'"));
                employments.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM ka_wydruki WHERE rodzaj = 'ZASW'; DELETE FROM ka_umowy WHERE id = :u; DELETE FROM ka_perso WHERE id = :p", "u", employment, "p", person);
            }
        }

        [Fact]
        public void Bhr11word3CopiesTheTemplatesFileUnderANewNameAsANewTemplateUnlessTheFileExists()
        {
            EdenHost.Connect();
            var folder = Path.Combine(Path.GetTempPath(), "eden_hr11word3");
            // A source template file, plus a file already holding the name the first copy asks
            // for. Any leftover copy is removed, and File.Delete ignores a missing file.
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "umowa.doc"), "wzór");
            File.WriteAllText(Path.Combine(folder, "zajety.doc"), "inny");
            File.Delete(Path.Combine(folder, "kopia.doc"));
            var template = EdenHost.Scalar("INSERT INTO ka_wydruki (rodzaj, lp, nazwa, sciezka, osoba, umowa) VALUES ('ZKOP', 1, 'Umowa', :s, '.', 'B') RETURNING id",
                "s", Path.Combine(folder, "umowa.doc"));
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('W902', 'Kopiowa', 'Ida', 'B') RETURNING id");
            var employment = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2026-01-01') RETURNING id", "p", person);
            try
            {
                var templates = P1PanelTests.OpenShipped("edenhr11word3", "HR11");
                EdenPanels.SelectRow(templates, "id", employment);
                EdenPanels.Click(templates, "TBHR11WORD");
                // The variable is switched to the child template panel, where the seeded template
                // row is selected.
                templates = templates.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR11WORD");
                EdenPanels.SelectRow(templates, "id", template);
                templates.ToolStrips.SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == "HR11WORD_rodzaj").Text = "ZKOP";

                EdenHost.Dialogs.Clear();
                // A null path means no file dialog is expected. Each queue entry answers a
                // separate input box, one for the name and one for the description.
                ClickWithFile(templates, "TBHR11WORDBHR11WORD3", null, "zajety", "Zajęty");
                // Copying onto an existing file must produce a message containing this text
                // instead of a copy.
                Assert.Contains("już istnieje", string.Join(" | ", EdenHost.Dialogs));
                ClickWithFile(templates, "TBHR11WORDBHR11WORD3", null, "kopia", "Kopia umowy");
                // The copy sits next to the source under the new name, with the source's contents.
                Assert.Equal("wzór", File.ReadAllText(Path.Combine(folder, "kopia.doc")));
                // The new row takes the next lp, the new description, the source's umowa and the
                // copied file's path.
                Assert.Equal("2 Kopia umowy B " + Path.Combine(folder, "kopia.doc"), EdenHost.Scalar(
                    "SELECT string_agg(concat_ws(' ', lp, nazwa, umowa, sciezka), ' | ') FROM ka_wydruki WHERE rodzaj = 'ZKOP' AND id <> :t", "t", template));
                templates.MyForm.Dispose();
            }
            finally
            {
                // Removes the folder with every file in it, including the copy.
                Directory.Delete(folder, true);
                EdenHost.Execute("DELETE FROM ka_wydruki WHERE rodzaj = 'ZKOP'; DELETE FROM ka_umowy WHERE id = :u; DELETE FROM ka_perso WHERE id = :p", "u", employment, "p", person);
            }
        }

        [Fact]
        public void Bhr14sArchivesAContractorMarkingHisAccountsAndRefusesAnEmployee()
        {
            EdenHost.Connect();
            // The contractor has zlec 'P' while the employee has only prac set, so only the first
            // qualifies for the status change.
            var contractor = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, zlec) VALUES ('Zleconka', 'Ala', 'P') RETURNING id");
            var employee = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Etatowa', 'Ula', 'B') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_umowa (id_ka_perso, rodzaj_um, d_od) VALUES (:c, 'Z', DATE '2026-02-01'), (:e, 'Z', DATE '2026-02-01')", "c", contractor, "e", employee);
            // An inactive contractor account that the change must reactivate.
            var account = EdenHost.Scalar("INSERT INTO ks_rach_bank (id_ka_perso, zlepr, aktyw, bank1) VALUES (:c, 'Z', false, '11') RETURNING id", "c", contractor);
            try
            {
                var agreements = P1PanelTests.OpenShipped("edenbhr14s", "HR14");
                EdenPanels.SelectRow(agreements, "id_ka_perso", employee);
                EdenHost.Dialogs.Clear();
                // With the employee selected the item must refuse with this message and leave his
                // zlec null.
                EdenPanels.Click(agreements, "TBHR14BHR14S", "OK");
                Assert.Contains("dotyczy tylko zleceniobiorców", string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal("-", EdenHost.Scalar("SELECT coalesce(zlec, '-') FROM ka_perso WHERE id = :e", "e", employee));

                EdenPanels.SelectRow(agreements, "id_ka_perso", contractor);
                // Declining the confirmation changes nothing.
                EdenPanels.Click(agreements, "TBHR14BHR14S", "No");
                Assert.Equal("P", EdenHost.Scalar("SELECT zlec FROM ka_perso WHERE id = :c", "c", contractor));
                // Confirming archives the contractor (zlec 'A') and sets his account aktyw to
                // true.
                EdenPanels.Click(agreements, "TBHR14BHR14S", "Yes", "OK");
                Assert.Equal("A true", EdenHost.Scalar("SELECT p.zlec || ' ' || b.aktyw::text FROM ka_perso p, ks_rach_bank b WHERE p.id = :c AND b.id = :b", "c", contractor, "b", account));
                agreements.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM ks_rach_bank WHERE id = :b; DELETE FROM ka_umowa WHERE id_ka_perso IN (:c, :e); DELETE FROM ka_perso WHERE id IN (:c, :e)",
                    "b", account, "c", contractor, "e", employee);
            }
        }

        [Fact]
        public void Bpn02sk3aAddsTheCurrentContractToTheListForTheWorkingMonthOnce()
        {
            EdenHost.Connect();
            // The list's brigade and other flag are expected to be copied onto the row the item
            // adds.
            var list = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status, is_bryg, is_kuzysk) VALUES ('931', false, true, false) RETURNING id");
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('L931', 'Listowa', 'Ada', 'P') RETURNING id");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2026-01-01') RETURNING id", "p", person);
            // Collects every spec row for this list and contract, joining them with " | ", so a
            // duplicate would show up in the string.
            Func<object> rows = () => EdenHost.Scalar("SELECT string_agg(concat_ws(' ', nazwisko, imie, rok, mc, is_bryg, is_kuzysk), ' | ') FROM pl_listy_spec WHERE id_pl_listy = :l AND id_ka_umowy = :u",
                "l", list, "u", contract);
            try
            {
                var lists = P1PanelTests.OpenShipped("edenbpn02sk3a", "PN02");
                EdenPanels.SelectRow(lists, "id", list);
                EdenPanels.Click(lists, "TBPN02UMOWY");
                var contracts = lists.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "PN02SK3");
                EdenPanels.SelectRow(contracts, "id", contract);

                EdenPanels.Click(contracts, "TBPN02SK3BPN02SK3A");
                // The second click must add nothing: the assertion expects a single row, and rok
                // and mc come from the working month rather than the contract's start.
                EdenPanels.Click(contracts, "TBPN02SK3BPN02SK3A");
                Assert.Equal("Listowa Ada 2026 6 t f", rows());
                lists.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM pl_listy_spec WHERE id_pl_listy = :l; DELETE FROM pl_listy WHERE id = :l; DELETE FROM ka_umowy WHERE id = :u; DELETE FROM ka_perso WHERE id = :p",
                    "l", list, "u", contract, "p", person);
            }
        }
    }
}
