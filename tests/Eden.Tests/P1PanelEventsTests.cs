/*
 * Drives shipped HR and payroll panels through their edit, save, row-change, delete and cell-leave
 * events and checks what their routines do. The routines refuse edits of locked lists, number an
 * employee on save, draw a garnishment flag and refuse a correction-flag change on a list with
 * payouts. They also stamp a recalculation, refuse deleting dictionary codes in use and refuse a
 * disability that ends before it starts. Each test inserts its own rows, opens the panel, clears
 * EdenHost.Dialogs just before the step under test, and asserts on the dialogs and the database.
 * The local Save finds the panel's own save item among nested tool strips and invokes its handler
 * directly.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's panels' own scripts run by their panel's events (av_algor): the employees HR01, the payroll lists PN01-PN05 and the payroll's employees, contracts and agreements PR01, PR11A, PR14A, the HR dictionaries KSDZIAL, KSGRUPA, KSUPRAWNIENIA, the disability records HR01D3C.</summary>
    [Collection("Eden")]
    public class P1PanelEventsTests
    {
        [Fact]
        public void Pn01RefusesToEditALockedPayrollListAndLetsAnOpenOneBeEdited()
        {
            EdenHost.Connect();
            // status true makes this list locked; the open one below has status false.
            var locked = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (41, true) RETURNING id");
            var open = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (42, false) RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenpn01ev", "PN01");
            var controller = panel.ControlPanelController;
            try
            {
                // Routine 6 runs before an edit begins: a locked list is refused.
                EdenPanels.SelectRow(panel, "id", locked);
                EdenHost.Dialogs.Clear();
                // "OK" answers the refusal message, and IsEdit stays false because the routine
                // stopped the edit.
                Assert.False(EdenPanels.WithAnswers(() => { controller.BeginEdit(); return controller.IsEdit; }, "OK"));
                // Exactly one dialog, the refusal, is allowed.
                Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Lista zablokowana - nie można poprawiać"), string.Join(" | ", EdenHost.Dialogs));

                EdenPanels.SelectRow(panel, "id", open);
                EdenHost.Dialogs.Clear();
                Assert.True(EdenPanels.WithAnswers(() => { controller.BeginEdit(); return controller.IsEdit; }), string.Join(" | ", EdenHost.Dialogs));
                Assert.Empty(EdenHost.Dialogs);
                // Cancelling ends the edit without saving, so the open list is unchanged when it
                // is deleted.
                EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            }
            finally
            {
                // P1PanelTests counts every payroll list.
                EdenHost.Execute("DELETE FROM pl_listy WHERE id IN (:l, :o)", "l", locked, "o", open);
            }
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Hr01NumbersAnEmployeeWithoutANumberWhenTheRecordIsSaved()
        {
            EdenHost.Connect();
            // A person already holding P1-999999001 makes P1-999999002 the number expected for the
            // person below.
            EdenHost.Execute("INSERT INTO ka_perso (nazwisko, imie, nr_prac) VALUES ('Lis', 'Adam', 'P1-999999001')");
            // Inserted without nr_prac, so the number can only come from the routine run by the
            // save.
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Dudek', 'Ola', 'P') RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenhr01ev", "HR01");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", person);
            EdenHost.Dialogs.Clear();
            Assert.True(EdenPanels.WithAnswers(() => { controller.BeginEdit(); return controller.IsEdit; }), string.Join(" | ", EdenHost.Dialogs));
            controller.SetCellValue("imie", "Aleksandra");
            // Routine 10 runs after the save: the person gets the next free number.
            Save(panel);
            // Both the edited first name and the assigned number must be stored on the same row.
            Assert.Equal("Aleksandra P1-999999002", EdenHost.Scalar("SELECT imie || ' ' || nr_prac FROM ka_perso WHERE id = :id", "id", person));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void PayrollsEmployeesContractsAndAgreementsDrawTheRowsPersonsOpenGarnishment()
        {
            EdenHost.Connect();
            var seized = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Sikora', 'Jan') RETURNING id");
            var free = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Zięba', 'Ewa') RETURNING id");
            // Sikora's garnishment has no end date and stays open; Zięba's ended on 31 March 2026,
            // so nothing is drawn for her.
            EdenHost.Execute("INSERT INTO pl_komornik (id_ka_perso, d_zakon) VALUES (:s, NULL), (:f, DATE '2026-03-31')", "s", seized, "f", free);
            // Each panel gets a pair of row ids with the seized person first: persons for PR01,
            // ka_umowy rows for PR11A and ka_umowa rows for PR14A, all linked to the same two
            // persons.
            var rows = new System.Collections.Generic.Dictionary<string, object[]>
            {
                { "PR01", new[] { seized, free } },
                { "PR11A", new[] { EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (:p) RETURNING id", "p", seized), EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (:p) RETURNING id", "p", free) } },
                { "PR14A", new[] { EdenHost.Scalar("INSERT INTO ka_umowa (id_ka_perso) VALUES (:p) RETURNING id", "p", seized), EdenHost.Scalar("INSERT INTO ka_umowa (id_ka_perso) VALUES (:p) RETURNING id", "p", free) } },
            };
            foreach (var entry in rows)
            {
                // The first argument is built per panel, e.g. PR11A gives edenpr11aev.
                var panel = P1PanelTests.OpenShipped("eden" + entry.Key.ToLowerInvariant() + "ev", entry.Key);
                EdenHost.Dialogs.Clear();
                Func<object, string> drawn = id =>
                {
                    // Routine 3 runs on the row change.
                    EdenPanels.SelectRow(panel, "id", id);
                    // Joins the trimmed text labels of the panel's picture box with "|"; no label,
                    // or a single label of spaces, gives an empty string.
                    return string.Join("|", System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(panel.PictureBox.PainterParams, p => p.IsText), p => p.TextLabel.Trim()));
                };
                Assert.Equal("Zajęcie komorniczo-sądownicze", drawn(entry.Value[0]));
                // The other person's garnishment is over: the flag's spot is drawn blank.
                Assert.Equal("", drawn(entry.Value[1]));
                // No dialog may appear while either row is drawn.
                Assert.Empty(EdenHost.Dialogs);
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void PayrollListsRefuseToEditALockedListAndPn05ACorrectionFlagChangedOnAListWithPayouts()
        {
            EdenHost.Connect();
            // Each of the four panels gets its own locked and open list, and the finally block
            // deletes them before the next panel opens.
            foreach (var name in new[] { "PN02", "PN03", "PN04", "PN05" })
            {
                var locked = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (51, true) RETURNING id");
                var open = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status, storno) VALUES (52, false, false) RETURNING id");
                // Gives the open list a pl_bpeditb row; with it present, PN05 must refuse the
                // correction-flag change below.
                EdenHost.Execute("INSERT INTO pl_bpeditb (id_pl_listy) VALUES (:l)", "l", open);
                var panel = P1PanelTests.OpenShipped("eden" + name.ToLowerInvariant() + "ev", name);
                try
                {
                    EdenPanels.SelectRow(panel, "id", locked);
                    EdenHost.Dialogs.Clear();
                    // Every panel must refuse the locked list and show the single refusal message.
                    Assert.False(EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return panel.ControlPanelController.IsEdit; }, "OK"), name);
                    Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Lista zablokowana - nie można poprawiać"), name + ": " + string.Join(" | ", EdenHost.Dialogs));
                    if (name == "PN05")
                    {
                        // An open list with a payout on it keeps its correction flag: the save is refused.
                        EdenPanels.SelectRow(panel, "id", open);
                        EdenHost.Dialogs.Clear();
                        Assert.True(EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return panel.ControlPanelController.IsEdit; }), string.Join(" | ", EdenHost.Dialogs));
                        panel.ControlPanelController.SetCellValue("storno", true);
                        Save(panel);
                        Assert.True(string.Join(" | ", EdenHost.Dialogs).Contains("Wykasuj najpierw pozycje z listy korygującej"), string.Join(" | ", EdenHost.Dialogs));
                        // storno was inserted false and must still be false after the refused
                        // save.
                        Assert.Equal(false, EdenHost.Scalar("SELECT storno FROM pl_listy WHERE id = :id", "id", open));
                        // The refused save leaves the panel in edit; cancelling ends the edit
                        // before the list is deleted.
                        EdenPanels.WithAnswers(() => { panel.ControlPanelController.CancelEdit(); return true; });
                    }
                }
                finally
                {
                    // P1PanelTests counts every payroll list.
                    EdenHost.Execute("DELETE FROM pl_bpeditb WHERE id_pl_listy = :o", "o", open);
                    EdenHost.Execute("DELETE FROM pl_listy WHERE id IN (:l, :o)", "l", locked, "o", open);
                }
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void Pn01StampsWhoRecalculatedAListWhosePayoutDateChanged()
        {
            EdenHost.Connect();
            // An open list paid on 10 June 2026; moving its payout date to 12 June triggers the
            // stamp.
            var list = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status, d_wyplaty) VALUES (43, false, DATE '2026-06-10') RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenpn01dt", "PN01");
            try
            {
                EdenPanels.SelectRow(panel, "id", list);
                EdenHost.Dialogs.Clear();
                Assert.True(EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return panel.ControlPanelController.IsEdit; }), string.Join(" | ", EdenHost.Dialogs));
                panel.ControlPanelController.SetCellValue("d_wyplaty", new DateTime(2026, 6, 12));
                // Routine 10 after the save: the list has no specifications to recalculate; the day and time are stamped.
                Save(panel);
                // Expects the new payout date, today as d_naliczenia, and "t" because g_naliczenia
                // is set; concat_ws joins the three with spaces, and a PostgreSQL boolean turns
                // into "t" as text.
                Assert.Equal("2026-06-12 " + DateTime.Today.ToString("yyyy-MM-dd") + " t",
                    EdenHost.Scalar("SELECT concat_ws(' ', d_wyplaty, d_naliczenia, g_naliczenia IS NOT NULL) FROM pl_listy WHERE id = :id", "id", list));
            }
            finally
            {
                EdenHost.Execute("DELETE FROM pl_listy WHERE id = :l", "l", list);
            }
            panel.MyForm.Dispose();
        }

        [Fact]
        public void HrDictionariesRefuseToDeleteACodeInUseAndDeleteAnUnusedOne()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Kruk', 'Iza') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_umowy (id_ka_perso, dzial, grupa_st) VALUES (:p, 'DZ9', 'GS9')", "p", person);
            // The contract uses DZ9 and GS9 and the permission uses UP9, so these three codes
            // count as in use.
            EdenHost.Execute("INSERT INTO ka_uprawnienia (id_ka_perso, kod) VALUES (:p, 'UP9')", "p", person);
            // The three dictionaries, gone again after the test (the HR reports' tests add their own).
            var dictionaries = EdenHost.Scalar("WITH d AS (INSERT INTO ka_slownik (kods) VALUES ('DZIAŁ'), ('GRUPSTAN'), ('KOD-UPRAW') RETURNING id) SELECT string_agg(id::text, ',') FROM d");
            try
            {
                // Each entry holds the panel name, the dictionary code, the code in use and the
                // expected refusal text; the permission text names the person holding it, Kruk
                // Iza.
                foreach (var d in new[] { new[] { "KSDZIAL", "DZIAŁ", "DZ9", "Ten kod jest już używany w umowach" }, new[] { "KSGRUPA", "GRUPSTAN", "GS9", "Ten kod jest już używany w umowach" },
                    new[] { "KSUPRAWNIENIA", "KOD-UPRAW", "UP9", "Ten kod jest już używany w uprawnieniach Kruk Iza" } })
                {
                    // The position goes only into this test's dictionary of the given code,
                    // matched by its id in the list, so another dictionary with the same code is
                    // never used.
                    Func<string, object> position = kod => EdenHost.Scalar("INSERT INTO ka_slownik_poz (id_ka_slownik, kods) SELECT id, :k FROM ka_slownik WHERE kods = :s AND id::text = ANY (string_to_array(:d, ',')) RETURNING id", "k", kod, "s", d[1], "d", dictionaries);
                    var used = position(d[2]);
                    // The used code with X appended, e.g. DZ9X, is used nowhere and must be
                    // deletable.
                    var unused = position(d[2] + "X");
                    var panel = P1PanelTests.OpenShipped("eden" + d[0].ToLowerInvariant() + "ev", d[0]);
                    // Routine 11 runs before a delete: a code in use is refused.
                    EdenPanels.SelectRow(panel, "id", used);
                    EdenHost.Dialogs.Clear();
                    // "Yes" confirms the delete prompt, so the routine that refuses the delete
                    // gets to run.
                    EdenPanels.Click(panel, "TBSTDDELETE", "Yes");
                    Assert.True(string.Join(" | ", EdenHost.Dialogs).Contains(d[3]), d[0] + ": " + string.Join(" | ", EdenHost.Dialogs));
                    // The refused position must still exist, while the unused one below must be
                    // gone.
                    Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ka_slownik_poz WHERE id = :id", "id", used)));
                    EdenPanels.SelectRow(panel, "id", unused);
                    EdenPanels.Click(panel, "TBSTDDELETE", "Yes");
                    Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ka_slownik_poz WHERE id = :id", "id", unused)));
                    panel.MyForm.Dispose();
                }
            }
            finally
            {
                // Positions are deleted before their dictionaries, and both deletes are limited to
                // this test's ids.
                EdenHost.Execute("DELETE FROM ka_slownik_poz WHERE id_ka_slownik::text = ANY (string_to_array(:d, ','))", "d", dictionaries);
                EdenHost.Execute("DELETE FROM ka_slownik WHERE id::text = ANY (string_to_array(:d, ','))", "d", dictionaries);
            }
        }

        [Fact]
        public void Hr01d3cRefusesADisabilityThatEndsBeforeItStarts()
        {
            EdenHost.Connect();
            // An end one day before the start must be refused, and an end equal to the start must
            // pass.
            var wrong = EdenHost.Scalar("INSERT INTO ka_niepelnosprawnosc (d_od, d_do) VALUES (DATE '2026-05-10', DATE '2026-05-09') RETURNING id");
            var right = EdenHost.Scalar("INSERT INTO ka_niepelnosprawnosc (d_od, d_do) VALUES (DATE '2026-05-10', DATE '2026-05-10') RETURNING id");
            // The start date's column runs its field rule (HR01D3C_d_od) when the cell is left.
            var panel = P1PanelTests.OpenShipped("edenhr3cev", "HR01D3C");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", wrong);
            // result is preset to true before each run, so a false afterwards can only come from
            // the field rule.
            controller.Algor.DodajZmienna("result", true);
            EdenHost.Dialogs.Clear();
            // Runs the panel's routine for column d_od directly instead of leaving the cell.
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(2, "d_od"); return true; });
            Assert.True(string.Join(" | ", EdenHost.Dialogs).Contains("'Data do' nie może być wcześniejsza od 'Data od'"), string.Join(" | ", EdenHost.Dialogs));
            Assert.False(controller.Algor.Result);

            EdenPanels.SelectRow(panel, "id", right);
            controller.Algor.DodajZmienna("result", true);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(2, "d_od"); return true; });
            Assert.Empty(EdenHost.Dialogs);
            // With equal dates the rule keeps result true and shows no dialog.
            Assert.True(controller.Algor.Result);
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// Saves through the panel's own TBSTDSAVE item: it collects the clickable items of every
        /// tool strip nested in the panel and takes the first one with that name whose
        /// MyControlPanel is this panel. It then calls the save handler with the item's ClickPar
        /// while dialogs are answered, and finally clears the active window.
        /// </summary>
        private static void Save(Eden.Src.Gui.Controls.MyControlPanel panel)
        {
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            // The panel's own save item: a detail tab below it (PN01's list entries) has one of the same name.
            System.Func<System.Windows.Forms.Control, System.Collections.Generic.IEnumerable<System.Windows.Forms.Control>> all = null;
            // Recursive walk in which each child comes before its own descendants; the delegate is
            // declared as null first so the lambda can call itself.
            all = c => c.Controls.Cast<System.Windows.Forms.Control>().SelectMany(x => new[] { x }.Concat(all(x)));
            // First throws if no tool strip in the panel holds a matching item, which fails the
            // test.
            var save = all(panel).OfType<System.Windows.Forms.ToolStrip>().SelectMany(s => s.Items.OfType<Eden.Src.Gui.IEdenClickable>())
                .First(i => ((System.Windows.Forms.ToolStripItem)i).Name == "TBSTDSAVE" && i.MyControlPanel == panel);
            EdenPanels.WithAnswers(() => { Eden.Src.Gui.EdenControlsEventMethods.Save(save, save.ClickPar); return true; });
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
        }
    }
}
