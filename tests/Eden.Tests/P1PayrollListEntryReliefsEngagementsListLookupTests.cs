/*
 * Checks tabs below the payroll list entries and a list lookup on PN06. Each test inserts rows
 * with SQL and opens the shipped panel. It walks down the tabs with SelectRow and ShowTab, then
 * checks the child panel's row count, save messages, hidden columns or lookup. The finally blocks
 * delete the lists and the rows hung on them. Save clicks the panel's own TBSTDSAVE item with the
 * panel's window active.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 010's tabs below the payroll list entries (PN01 > PN01S): the tax relief codes PN01SP1, the entry's
    /// contract's tax settings (pl_podatki), whose save refuses an additional relief or additional costs without
    /// the basic ones; the engagements PN01SU2 of the entry's contract, their pay columns hidden; the payroll list
    /// lookup LISTYKROPKIA on the list places' (PN06) list cell.
    /// </summary>
    [Collection("Eden")]
    public class P1PayrollListEntryReliefsEngagementsListLookupTests
    {
        [Fact]
        public void Pn01sp1ShowsTheEntrysContractsReliefsAndRefusesAdditionalOnesWithoutTheBasic()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Ulgowa', 'Ula') RETURNING id");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (:p) RETURNING id", "p", person);
            // A second contract of the same person; its pl_podatki row must not appear on the
            // entry's tab.
            var other = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (:p) RETURNING id", "p", person);
            var list = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (231, false) RETURNING id");
            var entry = EdenHost.Scalar("INSERT INTO pl_listy_spec (id_pl_listy, id_ka_umowy, rok, mc) VALUES (:l, :u, 2026, 6) RETURNING id", "l", list, "u", contract);
            // The entry's contract's tax row starts with all four flags false.
            var relief = EdenHost.Scalar("INSERT INTO pl_podatki (id_ka_umowy, d_od, pd_ulga1, pd_ulga2, pd_kuz1, pd_kuz2) VALUES (:u, '2026-01-01', false, false, false, false) RETURNING id", "u", contract);
            EdenHost.Execute("INSERT INTO pl_podatki (id_ka_umowy, d_od, pd_ulga1) VALUES (:u, '2026-01-01', true)", "u", other);
            var lists = P1PanelTests.OpenShipped("edenpn01sp1", "PN01");
            try
            {
                EdenPanels.SelectRow(lists, "id", list);
                var entries = EdenPanels.ShowTab(lists, "PN01S");
                EdenPanels.SelectRow(entries, "id", entry);
                var reliefs = EdenPanels.ShowTab(entries, "PN01SP1");
                var controller = reliefs.ControlPanelController;
                EdenPanels.SelectRow(reliefs, "id", relief);
                // Only the entry's contract's row is shown, not the other contract's.
                Assert.Equal(1, controller.Count);

                // Takes column and value pairs at even and odd indexes and sets them on the
                // selected row. It saves and returns the dialogs. A refused save leaves the edit
                // open, so it is cancelled and the next call starts from the stored values.
                Func<object[], string> save = values =>
                {
                    EdenPanels.SelectRow(reliefs, "id", relief);
                    EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "OK");
                    for (var i = 0; i < values.Length; i += 2)
                        controller.SetCellValue((string)values[i], values[i + 1]);
                    EdenHost.Dialogs.Clear();
                    Save(reliefs);
                    var said = string.Join(" | ", EdenHost.Dialogs);
                    if (controller.IsEdit)
                        EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; }, "OK");
                    return said;
                };
                // Joins the four stored flags as text, so PostgreSQL booleans read as "true" or
                // "false".
                Func<string> stored = () => Convert.ToString(EdenHost.Scalar(
                    "SELECT pd_ulga1 || ' ' || pd_ulga2 || ' ' || pd_kuz1 || ' ' || pd_kuz2 FROM pl_podatki WHERE id = :i", "i", relief));

                // An additional relief without the basic one is refused, and the row stays all
                // false.
                Assert.Contains("Przy uldze dodatkowej wymagane jest zaznaczenie ulgi podstawowej", save(new object[] { "pd_ulga2", true }));
                Assert.Equal("false false false false", stored());
                Assert.Contains("Przy kosztach dodatkowych wymagane jest zaznaczenie kosztów podstawowych", save(new object[] { "pd_kuz2", true }));
                Assert.Equal("false false false false", stored());
                // Both wrong: only the costs' message is shown.
                var both = save(new object[] { "pd_ulga2", true, "pd_kuz2", true });
                Assert.True(both.Contains("kosztów podstawowych") && !both.Contains("ulgi podstawowej"), both);
                // With every basic and additional flag set, no "wymagane" message appears and all
                // four are stored true.
                var saved = save(new object[] { "pd_ulga1", true, "pd_ulga2", true, "pd_kuz1", true, "pd_kuz2", true });
                Assert.False(saved.Contains("wymagane"), saved);
                Assert.Equal("true true true true", stored());
            }
            finally
            {
                lists.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM pl_podatki WHERE id_ka_umowy IN (:a, :b); DELETE FROM pl_listy_spec WHERE id_pl_listy = :l; DELETE FROM pl_listy WHERE id = :l",
                    "a", contract, "b", other, "l", list);
            }
        }

        [Fact]
        public void Pn01su2ShowsTheEntrysContractsEngagementsWithoutTheirPay()
        {
            EdenHost.Connect();
            // A kodskl of "U" and six characters of a new GUID, different on each run.
            var key = "U" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var component = EdenHost.Scalar("INSERT INTO pl_skladniki (kodskl, nazskl, t_root, status) VALUES (:k, 'Dodatek stażowy', 'ka_angaze', false) RETURNING id", "k", key);
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Angażowa', 'Anna') RETURNING id");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (:p) RETURNING id", "p", person);
            var other = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (:p) RETURNING id", "p", person);
            var list = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (234, false) RETURNING id");
            var entry = EdenHost.Scalar("INSERT INTO pl_listy_spec (id_pl_listy, id_ka_umowy, rok, mc) VALUES (:l, :u, 2026, 6) RETURNING id", "l", list, "u", contract);
            // Two engagements for the entry's contract and one for the other contract; the tab
            // must show only the first two.
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_angazu, etatc, wynmc) VALUES (:u, '2025-01-01', '1/1', 5000), (:u, '2026-03-01', '1/2', 6000), (:o, '2026-01-01', '1/1', 7000)",
                "u", contract, "o", other);
            var lists = P1PanelTests.OpenShipped("edenpn01su2", "PN01");
            try
            {
                EdenPanels.SelectRow(lists, "id", list);
                var entries = EdenPanels.ShowTab(lists, "PN01S");
                EdenPanels.SelectRow(entries, "id", entry);
                var engagements = EdenPanels.ShowTab(entries, "PN01SU2");
                var controller = engagements.ControlPanelController;
                EdenPanels.SelectRow(engagements, "etatc", "1/2");
                Assert.Equal(2, controller.Count);
                // A column counts as hidden when the grid model's HideCols entry for its name is
                // true.
                Func<string, bool> hidden = column => engagements.Grid.Model.HideCols[column];
                // The pay columns are hidden, while the engagement date and etatc stay visible.
                Assert.True(new[] { "wynmc", "stawg", "funmc", "brygad", "ds0mc", "ds9mc", "proc1", "proc3" }.All(hidden));
                Assert.False(hidden("d_angazu") || hidden("etatc"));
            }
            finally
            {
                lists.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ka_angaze WHERE id_ka_umowy IN (:a, :b); DELETE FROM pl_listy_spec WHERE id_pl_listy = :l; DELETE FROM pl_listy WHERE id = :l; DELETE FROM pl_skladniki WHERE id = :k",
                    "a", contract, "b", other, "l", list, "k", component);
            }
        }

        [Fact]
        public void Pn06sListCellOffersThePayrollListsInListyKropkiA()
        {
            EdenHost.Connect();
            // Two lists with the number '235', one for January 2035 and one for January 2036.
            var lists = new[] { 2035, 2036 }.Select(y => EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, nazwa_listy, rok, mc, rodzaj_wypl, status) VALUES ('235', 'Lista kropek', :y, 1, 'P', false) RETURNING id", "y", y)).ToArray();
            // A list place with no list, whose list cell is the one opened.
            var place = EdenHost.Scalar("INSERT INTO pl_listy_spec (id_ka_umowy, rok, mc) VALUES (-235, 2035, 1) RETURNING id");
            var places = P1PanelTests.OpenShipped("edenlistykropki", "PN06");
            try
            {
                EdenPanels.SelectRow(places, "id", place);
                // Adds one to the zero-based position of the id_pl_listy bound column to get the
                // grid column passed to MoveTo.
                var index = places.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(c => c.MappingName == "id_pl_listy") + 1;
                // The row comes from the binder's mapping of the controller's current position to
                // a grid row index.
                places.Grid.CurrentCell.MoveTo(places.Grid.Binder.PositionToRowIndex(places.ControlPanelController.Position), index);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { places.Grid.CurrentCell.ShowDropDown(); return true; });
                // The opened lookup is searched for by the name LISTYKROPKIA under the form's
                // selected tab.
                var lookup = Eden.Src.Gui.DalvofenBuilder.FindBottomControl(places.MyForm.TabControl.SelectedTab, "LISTYKROPKIA") as MyControlPanel;
                Assert.True(lookup != null, string.Join(" | ", EdenHost.Dialogs));
                // Opening the lookup must raise no dialog.
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // Each inserted list is selected by id in the lookup.
                foreach (var list in lists)
                    EdenPanels.SelectRow(lookup, "id", list);
            }
            finally
            {
                places.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM pl_listy_spec WHERE id = :s; DELETE FROM pl_listy WHERE id IN (:a, :b)", "s", place, "a", lists[0], "b", lists[1]);
            }
        }

        /// <summary>The panel's own save item (the tab above has one of the same name), clicked with the panel's window active.</summary>
        private static void Save(MyControlPanel panel)
        {
            // Makes the panel's form the active window and focuses its grid before the item is
            // found and clicked.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid?.Focus();
            System.Func<System.Windows.Forms.Control, System.Collections.Generic.IEnumerable<System.Windows.Forms.Control>> all = null;
            // Lists every nested control depth first. The lambda is declared as null first so that
            // it can call itself.
            all = c => c.Controls.Cast<System.Windows.Forms.Control>().SelectMany(x => new[] { x }.Concat(all(x)));
            // Takes the first TBSTDSAVE item whose owning panel is this one; First throws when no
            // such item exists.
            var save = all(panel).OfType<System.Windows.Forms.ToolStrip>().SelectMany(s => s.Items.OfType<Eden.Src.Gui.IEdenClickable>())
                .First(i => ((System.Windows.Forms.ToolStripItem)i).Name == "TBSTDSAVE" && i.MyControlPanel == panel);
            // Calls the save handler directly with the item and its ClickPar, passing two "OK"
            // answers.
            EdenPanels.WithAnswers(() => { Eden.Src.Gui.EdenControlsEventMethods.Save(save, save.ClickPar); return true; }, "OK", "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
        }
    }
}
