/*
 * Tests that drive the scripted behaviour of W1 panels: field rules, routines run before an edit
 * or on save, delayed toolbar searches, and toolbar buttons whose dialogs are answered in order.
 * Most tests insert rows, open the panel, select a row, clear EdenHost.Dialogs, start an edit
 * inside WithAnswers, trigger the rule, then assert the cell values and the collected dialog
 * texts. The edited tests call CancelEdit, so the changes made by a rule are not saved. Type and
 * Pump work together: setting a toolbar item's text is followed by pumping messages long enough
 * for the panel's delayed handling to run. Toolbar, Type, RunPanelRoutine and FieldChanged are
 * internal so that other test classes can use them.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 012's jobs on the shipped panels of the W1 module form: the equipment register and documents, write-offs and stocktaking.</summary>
    [Collection("Eden")]
    public class W1RegisterStocktakingTests
    {
        /// <summary>
        /// Appends " RETURNING id" to a single INSERT and returns the new id as a long.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs)
        {
            return Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));
        }

        /// <summary>The panel's iksys.a1 row (as P1PanelTests.OpenPanel makes it) with toolbar text fields (iksys.a2 rows of kind T).</summary>
        internal static void Toolbar(string name, string select, string from, params string[] fields)
        {
            // ON CONFLICT DO NOTHING makes a repeat call harmless, but it also keeps the first
            // call's select and from unchanged if a later call passes different ones.
            EdenHost.Execute("INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_update) VALUES (:name, :name, :sel, :from, 'id', true) ON CONFLICT (object_name) DO NOTHING",
                "name", name, "sel", select, "from", from);
            // Each field becomes an a2 row with lp 0 and grid_edit 'T', inserted only if the panel
            // has no row of that mapping_name yet, so repeated calls add no duplicates.
            foreach (var field in fields)
            {
                EdenHost.Execute("INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit) SELECT id, 0, :f, :f, 'TextBox', 'T' FROM iksys.a1 a " +
                    "WHERE object_name = :name AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id AND mapping_name = :f)", "f", field, "name", name);
            }
        }

        /// <summary>Types the text into the panel's toolbar field.</summary>
        internal static void Type(Eden.Src.Gui.Controls.MyControlPanel panel, string field, string text)
        {
            // Toolbar items are named panel name + "_" + field, e.g. "WPEWIKROPKI2_naz"; Single
            // throws if none, or more than one, matches.
            panel.ToolStrips.SelectMany(strip => strip.Items.Cast<System.Windows.Forms.ToolStripItem>()).Single(item => item.Name == panel.Name + "_" + field).Text = text;
        }

        /// <summary>Runs the panel's own script routine n as the host does at that moment (the panel's av_algor), "result" set first; its answer.</summary>
        internal static bool RunPanelRoutine(Eden.Src.Gui.Controls.MyControlPanel panel, int n, params string[] answers)
        {
            // The variable is preset to true before the routine runs; the test's answer is
            // Algor.Result, read afterwards.
            panel.ControlPanelController.Algor.DodajZmienna("result", true);
            // Answers are given to the routine's dialogs in the order they appear, as in ("OK",
            // "OK") for two messages.
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorAv(n); return true; }, answers);
            return panel.ControlPanelController.Algor.Result;
        }

        /// <summary>Runs the rule of the panel's field as its change does (the column's cv_algor).</summary>
        internal static void FieldChanged(Eden.Src.Gui.Controls.MyControlPanel panel, string field, params string[] answers)
        {
            // The row must already be in edit, as every caller ensures with BeginEdit; the field
            // name selects the column whose rule runs.
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(3, field); return true; }, answers);
        }

        /// <summary>Lets the program handle its messages for the given time, its dialogs answered by EdenPanels.WithAnswers.</summary>
        private static void Pump(int milliseconds)
        {
            // Run inside WithAnswers so that a dialog raised while pumping is answered instead of
            // blocking the test.
            EdenPanels.WithAnswers(() =>
            {
                // Repeats DoEvents with 20 ms sleeps until the given time has passed, so that
                // timers and queued messages on this thread get handled.
                for (var start = DateTime.Now; (DateTime.Now - start).TotalMilliseconds < milliseconds; System.Threading.Thread.Sleep(20))
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                return true;
            });
        }

        [Fact]
        public void Wpewikropki2FindsTheEntriesWhoseNumberAndNameMatchTheToolbarPatterns()
        {
            EdenHost.Connect();
            // Entries chosen so "taboret" matches three names case-insensitively, TB/12 matches
            // only the number pattern, and TX/10 matches neither.
            foreach (var (nr, nazwa) in new[] { ("TB/10", "Taboret biurowy"), ("TB/11", "TABORET barowy"), ("TB/20", "Taboret"), ("TX/10", "Stół"), ("TB/12", "Stół") })
            {
                EdenHost.Execute("INSERT INTO wp_ewidencja (nr_inw, nazwa) VALUES (:nr, :n)", "nr", nr, "n", nazwa);
            }
            var panel = W1ReportTests.Open("edenkropw1", "MMW1WPEWIKROPKI2", "WPEWIKROPKI2");

            // Typed as a user types: each field's search (WPEWIKROPKI2_naz, then WPEWIKROPKI2_num) runs once typing pauses.
            var c = panel.ControlPanelController;
            // Reads nr_inw from every row the grid currently holds, in grid order.
            Func<string[]> found = () => Enumerable.Range(0, c.Count).Select(i => Convert.ToString(c.GetCellValue(i, "nr_inw"))).ToArray();
            Type(panel, "naz", "taboret");
            // Each wait gives the search time to run after typing stops; without it the grid would
            // still show the earlier result.
            Pump(1000);
            var byName = found();
            Type(panel, "num", "TB/1");
            Pump(1500);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The name's pattern, case aside, then both patterns; in number order.
            Assert.Equal(new[] { "TB/10", "TB/11", "TB/20" }, byName);
            // Both patterns apply together: TB/20 fails the number pattern and TB/12 fails the
            // name pattern.
            Assert.Equal(new[] { "TB/10", "TB/11" }, found());
            panel.MyForm.Dispose();
        }

        [Fact]
        public void WpasnrozlDoesNotSettleTheSheetsOfAClosedStocktaking()
        {
            EdenHost.Connect();
            // zakonczona true marks the group as closed.
            var group = Id("INSERT INTO wp_grupy_inw (grupa, rok, d_inw, zakonczona) VALUES ('G-Z', 2026, '2026-05-31', true)");
            var sheet = Id("INSERT INTO wp_arkusze_inw (id_wp_grupy_inw, numer) VALUES (:g, 1)", "g", group);
            var panel = W1ReportTests.Open("edenasnw1", "MMW1WI02", "WI02");
            EdenPanels.SelectRow(panel, "id", sheet);
            EdenHost.Dialogs.Clear();

            // Only one answer is supplied, so any further question would go unanswered.
            EdenPanels.Click(panel, "TBWI02ROZL", "OK");

            // The lock is told, and no question about settling is asked.
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Wybrana grupa jest zablokowana - Inwentaryzacja zakończona"), string.Join(" | ", EdenHost.Dialogs));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Wr01WarnsButLetsDeleteAnEntryOfAnotherMonth()
        {
            EdenHost.Connect();
            // The entry is dated 2026/5, a month before the working month.
            var entry = Id("INSERT INTO wp_ewidencja (nr_inw, nazwa, rok, mc) VALUES ('INW/95', 'Wieszak', 2026, 5)");
            var panel = W1ReportTests.Open("edenwr01kw1", "MMW1WR01", "WR01");
            EdenPanels.SelectRow(panel, "id", entry);
            EdenHost.Dialogs.Clear();

            // The panel's delete command in the working month 2026/06: the register's script (A11) warns,
            // then the panel asks its own question (answered No: nothing is deleted).
            EdenPanels.Click(panel, "TBSTDDELETE", "OK", "No");

            Assert.True(EdenHost.Dialogs.Count == 2 && EdenHost.Dialogs[0].Contains("Kasować można tylko w miesiącu wprowadzenia!")
                && EdenHost.Dialogs[1].Contains("Czy na pewno chcesz usunąć bieżący rekord?"), string.Join(" | ", EdenHost.Dialogs));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Wr01NrInwWarnsOfANumberTheRegisterHoldsAndTakesTheCatalogueData()
        {
            EdenHost.Connect();
            var rej = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('RI', 'Rejestr inwentarza')");
            var szt = Id("INSERT INTO wp_jmiar (jmiar) VALUES ('szt')");
            // Two catalogue rows, so the rule has to pick the one whose number matches, INW/77.
            EdenHost.Execute("INSERT INTO wp_sliw (nr_inw, nazwa, id_wp_jmiar, okres_uzytk) VALUES ('INW/77', 'Krzesło obrotowe', :j, 36), ('INW/78', 'Biurko', :j, 60)", "j", szt);
            EdenHost.Execute("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa) VALUES (:r, 'INW/77', 'Krzesło')", "r", rej);
            // A second entry in the same register with INW/77 already held by the first, and no
            // name of its own.
            var entry = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw) VALUES (:r, 'INW/77')", "r", rej);
            var panel = W1ReportTests.Open("edenwr01w1", "MMW1WR01", "WR01");
            EdenPanels.SelectRow(panel, "id", entry);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; });

            // The inventory number's rule, as the field's change runs it.
            FieldChanged(panel, "nr_inw", "OK");

            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Wprowadzony numer inwentarzowy już istnieje!"), string.Join(" | ", EdenHost.Dialogs));
            // The warning stops nothing: the catalogue entry of that number gives the name, unit and service life.
            var c = panel.ControlPanelController;
            // Name, unit id and service life are compared as one joined string; each comes from
            // the INW/77 catalogue row.
            Assert.Equal("Krzesło obrotowe;" + szt + ";36", string.Join(";", c.GetCellValue("nazwa"), c.GetCellValue("id_wp_jmiar"), c.GetCellValue("okres_uzytk")));
            c.CancelEdit();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Wr02wzNumbersTheIssueInItsTypeAndYearAndEndsItsUseAfterTheServiceLife()
        {
            EdenHost.Connect();
            var wz = Id("INSERT INTO wp_typ_dokumentu (symbol, opera) VALUES ('WZ', '2')");
            var pz = Id("INSERT INTO wp_typ_dokumentu (symbol, opera) VALUES ('PZ', '1')");
            var item = Id("INSERT INTO wp_ewidencja (nr_inw, nazwa, okres_uzytk) VALUES ('INW/90', 'Laptop', 18)");
            // WZ has 41 in 2026 and 57 in 2025, and PZ has 80 in 2026; only the first is meant to
            // count.
            foreach (var (typ, rok, nr) in new[] { (wz, 2026, 41), (wz, 2025, 57), (pz, 2026, 80) })
            {
                EdenHost.Execute("INSERT INTO wp_dokumenty (id_wp_typ_dokumentu, rok, numer_dok) VALUES (:t, :r, :nr)", "t", typ, "r", rok, "nr", nr);
            }
            // Starts at number 0; the rule computes the number when the entry field changes.
            var doc = Id("INSERT INTO wp_dokumenty (id_wp_typ_dokumentu, rok, numer_dok, id_wp_ewidencja, data) VALUES (:t, 2026, 0, :e, '2026-03-31')", "t", wz, "e", item);
            var panel = W1ReportTests.Open("edenwr02w1", "MMW1WR02WZ", "WR02WZ");
            EdenPanels.SelectRow(panel, "id", doc);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; });

            FieldChanged(panel, "id_wp_ewidencja");

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var c = panel.ControlPanelController;
            // After WZ's highest number of 2026; 18 months after 31 March (month ends kept).
            Assert.Equal(42, Convert.ToInt32(c.GetCellValue("numer_dok")));
            // 31 March 2026 plus 18 months is September 2027, and the date is kept at the end of
            // that month: 30 September.
            Assert.Equal(new DateTime(2027, 9, 30), Convert.ToDateTime(c.GetCellValue("data_do")));
            c.CancelEdit();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void WpLikwidacjaRefusesAWriteOffDocumentAndOneAlreadyWrittenOff()
        {
            EdenHost.Connect();
            var item = Id("INSERT INTO wp_ewidencja (nr_inw, nazwa) VALUES ('INW/91', 'Drukarka')");
            // opera '3' makes this the write-off document itself.
            var writeOff = Id("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, numer, numer_dok, ilosc) VALUES (:e, '3', 2, 61, 1)", "e", item);
            // b_auto_lu true marks a document already written off automatically.
            var done = Id("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, numer, numer_dok, ilosc, b_auto_lu) VALUES (:e, '1', 1, 60, 1, true)", "e", item);
            var panel = W1ReportTests.OpenDocuments("edenlikw1", item);
            // Row count taken before the clicks, to show afterwards that neither click inserted a
            // document.
            var count = EdenHost.Scalar("SELECT count(*) FROM wp_dokumenty");
            EdenHost.Dialogs.Clear();

            EdenPanels.SelectRow(panel, "id", writeOff);
            // Each click gets a single OK, and the dialogs are expected in click order.
            EdenPanels.Click(panel, "TBWR01DOKLIKW", "OK");
            EdenPanels.SelectRow(panel, "id", done);
            EdenPanels.Click(panel, "TBWR01DOKLIKW", "OK");

            var dialogs = EdenHost.Dialogs;
            Assert.True(dialogs.Count == 2 && dialogs[0].Contains("Na dokumencie likwidacji nie można użyć tej funkcji")
                && dialogs[1].Contains("Na tym dokumencie wykonano już automatyczną likwidację"), string.Join(" | ", dialogs));
            Assert.Equal(count, EdenHost.Scalar("SELECT count(*) FROM wp_dokumenty"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Wi02RefusesASheetNumberItsGroupHoldsButNotOneOfAnotherGroup()
        {
            EdenHost.Connect();
            var g1 = Id("INSERT INTO wp_grupy_inw (grupa, rok) VALUES ('G-A', 2026)");
            var g2 = Id("INSERT INTO wp_grupy_inw (grupa, rok) VALUES ('G-B', 2026)");
            // G-A holds sheet 1 and G-B holds sheet 3; the edited sheet (number 2) belongs to G-A.
            EdenHost.Execute("INSERT INTO wp_arkusze_inw (id_wp_grupy_inw, numer) VALUES (:g1, 1), (:g2, 3)", "g1", g1, "g2", g2);
            var sheet = Id("INSERT INTO wp_arkusze_inw (id_wp_grupy_inw, numer) VALUES (:g, 2)", "g", g1);
            var panel = W1ReportTests.Open("edenwi02w1", "MMW1WI02", "WI02");
            // The toolbar's year (the sheets' year the panel's script checks before an edit).
            Type(panel, "rok", "2026");
            // The toolbar year must take effect before the row is selected and edited.
            Pump(500);
            EdenPanels.SelectRow(panel, "id", sheet);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; });

            // The sheet's save (A09): number 3 is only the other group's; number 1 is its own group's.
            panel.ControlPanelController.SetCellValue("numer", 3);
            // Number 3 exists only in the other group, so the save passes with no dialog.
            Assert.True(RunPanelRoutine(panel, 9));
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            panel.ControlPanelController.SetCellValue("numer", 1);
            // Number 1 already exists in G-A, so one message appears, answered OK, and the save
            // returns false.
            var saved = RunPanelRoutine(panel, 9, "OK");

            // The double space in the expected text is as the message prints it.
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Numer arkusza  już istnieje na tej grupie"), string.Join(" | ", EdenHost.Dialogs));
            Assert.False(saved);
            panel.ControlPanelController.CancelEdit();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Wi02RefusesToEditASheetOfAYearBeforeTheModulesAndOfAClosedGroup()
        {
            EdenHost.Connect();
            // The group is both of 2025 and closed, so each year chosen on the toolbar triggers at
            // least the closed-group refusal.
            var group = Id("INSERT INTO wp_grupy_inw (grupa, rok, zakonczona) VALUES ('G-2025', 2025, true)");
            var sheet = Id("INSERT INTO wp_arkusze_inw (id_wp_grupy_inw, numer) VALUES (:g, 1)", "g", group);
            var panel = W1ReportTests.Open("edenwi02aw1", "MMW1WI02", "WI02");
            EdenPanels.SelectRow(panel, "id", sheet);
            var told = new System.Collections.Generic.List<string>();
            var result = true;
            foreach (var year in new[] { "2026", "2025" })
            {
                Type(panel, "rok", year);
                Pump(500);
                // Clearing for each year lets told record only that run's dialogs.
                EdenHost.Dialogs.Clear();
                // Before the edit (A06), with the toolbar's year.
                result = RunPanelRoutine(panel, 6, "OK", "OK");
                // Known messages are shortened to labels and any other text is kept verbatim, so
                // an unexpected message shows in the failure output.
                told.Add(string.Join(" + ", EdenHost.Dialogs.Select(d => d.Contains("Rok archiwalny - nie można poprawiać") ? "archived" : d.Contains("Wybrana grupa jest zablokowana") ? "closed" : d)));
            }

            // W1's year 2026 is open, 2025 archived; the group is closed either way.
            Assert.Equal(new[] { "closed", "archived + closed" }, told);
            // result holds only the last run, for 2025.
            Assert.False(result);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void WpgenasnStopsWhenTheUserDeclinesToGenerateTheSheetsAgain()
        {
            EdenHost.Connect();
            var group = Id("INSERT INTO wp_grupy_inw (grupa, rok) VALUES ('G-GEN', 2026)");
            // One existing sheet makes the routine ask about generating again.
            EdenHost.Execute("INSERT INTO wp_arkusze_inw (id_wp_grupy_inw, numer) VALUES (:g, 1)", "g", group);
            var panel = W1ReportTests.Open("edengenw1", "MMW1WI01", "WI01");
            EdenPanels.SelectRow(panel, "id", group);
            EdenHost.Dialogs.Clear();

            // Yes to generating, No to generating again (the group has a sheet already).
            EdenPanels.Click(panel, "TBWI01GEN", "Yes", "No", "OK");

            var dialogs = EdenHost.Dialogs;
            Assert.True(dialogs.Count == 3 && dialogs[0].Contains("Czy wygenerować arkusze spisowe dla grupy G-GEN") && dialogs[1].Contains("Arkusze już były wygenerowane")
                && dialogs[2].Contains("Generowanie przerwane."), string.Join(" | ", dialogs));
            // The count stays 1, so declining generated nothing.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM wp_arkusze_inw WHERE id_wp_grupy_inw = :g", "g", group)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void ChoosingTheGroupOfACountSheetTakesItsRegisterPersonAndPlace()
        {
            EdenHost.Connect();
            var rej = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('RS', 'Rejestr spisu')");
            var osoba = Id("INSERT INTO wp_osoby (osoba, opis) VALUES ('AN', 'Anna Nowak')");
            // P6 and P8 are inserted so that P7's id is not the only place id, making it clear the
            // copied id comes from the group.
            EdenHost.Execute("INSERT INTO wp_miejsca (miejsce, opis) VALUES ('P6', 'Pokój 6'), ('P8', 'Pokój 8')");
            var miejsce = Id("INSERT INTO wp_miejsca (miejsce, opis) VALUES ('P7', 'Pokój 7')");
            // The sheet starts in G-0, which has no register, person or place, so every value
            // asserted later must come from G-1.
            var old = Id("INSERT INTO wp_grupy_inw (grupa, rok) VALUES ('G-0', 2026)");
            var group = Id("INSERT INTO wp_grupy_inw (grupa, rok, id_wp_rejestry, id_wp_osoby, id_wp_miejsca) VALUES ('G-1', 2026, :r, :o, :m)", "r", rej, "o", osoba, "m", miejsce);
            var sheet = Id("INSERT INTO wp_arkusze_inw (id_wp_grupy_inw, numer) VALUES (:g, 1)", "g", old);
            var panel = W1ReportTests.Open("edenwi02gw1", "MMW1WI02", "WI02");
            // The toolbar's year (the sheets' year the panel's script checks before an edit).
            Type(panel, "rok", "2026");
            Pump(500);
            EdenPanels.SelectRow(panel, "id", sheet);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; });
            // The new group is set before the rule runs, because the rule reads the current cell
            // value.
            panel.ControlPanelController.SetCellValue("id_wp_grupy_inw", group);

            FieldChanged(panel, "id_wp_grupy_inw");

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var c = panel.ControlPanelController;
            // All three ids must equal G-1's, in the order register, person, place.
            Assert.Equal(new[] { rej, osoba, miejsce }, new[] { "id_wp_rejestry", "id_wp_osoby", "id_wp_miejsca" }.Select(f => Convert.ToInt64(c.GetCellValue(f))));
            c.CancelEdit();
            panel.MyForm.Dispose();
        }
    }
}
