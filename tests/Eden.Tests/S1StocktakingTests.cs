/*
 * Tests the stocktaking jobs of the S1 module form's panels. Each test writes its rows, opens a
 * shipped panel through S1ReportTests.Open and, where needed, types the toolbar's year. It then
 * selects a row and starts a toolbar item or runs a column's rule. The outcome is checked through
 * the messages gathered in EdenHost.Dialogs, the database rows and, for the exchange file, the
 * written file. S1Module must run before a panel is opened, because the login only updates an
 * existing S1 module row. SavingAs answers message boxes and the save-file dialog while its action
 * runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 011's stocktaking jobs on the shipped stocktaking panels of the S1 module form (groups TI01, sheets TI02, items TI02S, difference sheets TI03).</summary>
    [Collection("Eden")]
    public class S1StocktakingTests
    {
        /// <summary>The S1 module (rok_kal 2026) and the shipped panel TI02 of sheets with their group, its toolbar year typed in.</summary>
        private static Eden.Src.Gui.Controls.MyControlPanel SheetPanel(string login, string year)
        {
            // LogInToS1, called by Open, only updates the S1 row of iksys.moduly. Without a row,
            // that update would change nothing and the module would have no period.
            S1Module();
            var panel = S1ReportTests.Open(login, "MMS1TI02", "TI02");
            // Typing the toolbar year sets which groups' sheets the panel lists.
            W1RegisterStocktakingTests.Type(panel, "rok", year);
            return panel;
        }

        private static void S1Module()
        {
            EdenHost.Connect();
            // The row is inserted only when absent, so repeated calls leave one S1 row.
            if (Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM iksys.moduly WHERE modul = 'S1'")) == 0)
            {
                EdenHost.Execute("INSERT INTO iksys.moduly (modul, nazwa, rok_kal, mc_kal, rok, mc, mc_startowy) VALUES ('S1', 'Środki trwałe', 2026, 3, 2026, 3, 1)");
            }
        }

        [Fact]
        public void Bti02cWritesTheNumberedSheetsItemsOfTheChosenGroupToTheExchangeFile()
        {
            EdenHost.Connect();
            var dzial = EdenHost.Scalar("INSERT INTO st_dzial (kods, opis) VALUES ('D7', 'Hala') RETURNING id");
            var grupa = EdenHost.Scalar("INSERT INTO st_grupa (grupa, rok, d_inwentaryzacji) VALUES ('Spis 2026', 2026, '2026-03-31') RETURNING id");
            var inna = EdenHost.Scalar("INSERT INTO st_grupa (grupa, rok, d_inwentaryzacji) VALUES ('Inny spis', 2026, '2026-03-31') RETURNING id");
            var arkusz = EdenHost.Scalar("INSERT INTO st_arkusz (id_st_grupa, nr_arkusza, id_st_dzial) VALUES (:g, 1, :d) RETURNING id", "g", grupa, "d", dzial);
            // This sheet has no department; the file writes a blank in place of the department's
            // code and name.
            var bezDzialu = EdenHost.Scalar("INSERT INTO st_arkusz (id_st_grupa, nr_arkusza) VALUES (:g, 2) RETURNING id", "g", grupa);
            // A difference sheet (no number) and another group's sheet stay out of the file.
            var roznice = EdenHost.Scalar("INSERT INTO st_arkusz (id_st_grupa, nr_arkusza) VALUES (:g, NULL) RETURNING id", "g", grupa);
            var obcy = EdenHost.Scalar("INSERT INTO st_arkusz (id_st_grupa, nr_arkusza) VALUES (:g, 1) RETURNING id", "g", inna);
            // Each tuple holds the sheet, the inventory number, the name and the price of one
            // item.
            foreach (var p in new[] { new object[] { arkusz, "SP-001", "Tokarka", 5200.5m }, new object[] { bezDzialu, "SP-002", "Regał", 300m },
                new object[] { roznice, "SP-003", "Różnica", 1m }, new object[] { obcy, "SP-004", "Obcy", 2m } })
            {
                var stewi = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa) VALUES (:n, :naz, '4') RETURNING id", "n", p[1], "naz", p[2]);
                EdenHost.Execute("INSERT INTO st_arkusz_poz (id_st_arkusz, id_st_stewi, cena) VALUES (:a, :s, :c)", "a", p[0], "s", stewi, "c", p[3]);
            }
            var panel = SheetPanel("edenbti02c", "2026");
            EdenPanels.SelectRow(panel, "id", arkusz);
            // A fresh Guid in the file name keeps runs from reading or deleting each other's file.
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "srodki_trwale_" + Guid.NewGuid().ToString("N") + ".csv");
            EdenHost.Dialogs.Clear();

            // Start does not answer dialogs, so SavingAs confirms the question and the success
            // message and types the path into the save dialog.
            SavingAs(file, () => S1ReportTests.Start(panel, "TBTI02C"));

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Czy utworzyć plik wymiany?") && dialogs.Contains("Generowanie pliku wymiany zakończone powodzeniem"), dialogs);
            Assert.True(System.IO.File.Exists(file), dialogs);
            // nrinw;name;department code;department (a blank without one);price.
            Assert.Equal(new[] { "SP-001;Tokarka;D7;Hala;5200.5", "SP-002;Regał; ; ;300" }, System.IO.File.ReadAllLines(file).OrderBy(l => l).ToArray());
            System.IO.File.Delete(file);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bti02bRefusesToGenerateDifferencesOfAClosedStocktaking()
        {
            EdenHost.Connect();
            // zakonczona = true marks the stocktaking as finished, which locks the group.
            var grupa = EdenHost.Scalar("INSERT INTO st_grupa (grupa, rok, zakonczona) VALUES ('Spis zamknięty', 2026, true) RETURNING id");
            var arkusz = EdenHost.Scalar("INSERT INTO st_arkusz (id_st_grupa, nr_arkusza) VALUES (:g, 1) RETURNING id", "g", grupa);
            var panel = SheetPanel("edenbti02b", "2026");
            EdenPanels.SelectRow(panel, "id", arkusz);
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "TBTI02B", "OK");

            // The only message is the lock; no question is asked and no difference sheet is written.
            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(EdenHost.Dialogs.Count == 1 && dialogs.Contains("Wybrana grupa jest zablokowana - Inwentaryzacja zakończona"), dialogs);
            // A count of 1 means only the sheet inserted above exists; no difference sheet was
            // added.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM st_arkusz WHERE id_st_grupa = :g", "g", grupa)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bti01aGeneratesNoSheetsForAnArchivalYear()
        {
            EdenHost.Connect();
            // The group's year, 2025, is before the module's rok_kal of 2026.
            var grupa = EdenHost.Scalar("INSERT INTO st_grupa (grupa, rok) VALUES ('Spis archiwalny', 2025) RETURNING id");
            S1Module();
            var panel = S1ReportTests.Open("edenbti01a", "MMS1TI01", "TI01");
            // The toolbar year must be 2025 for the archival group to be listed and selectable.
            W1RegisterStocktakingTests.Type(panel, "rok", "2025");
            EdenPanels.SelectRow(panel, "id", grupa);
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "TBTI01A", "OK");

            // A year before the module's (2026) is archival: cancelled before the question, nothing written.
            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(EdenHost.Dialogs.Count == 1 && dialogs.Contains("Rok archiwalny - Generowanie anulowane"), dialogs);
            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM st_arkusz WHERE id_st_grupa = :g", "g", grupa)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ti02sNrinwLinksTheScannedNumbersAssetAndClearsTheLinkForANumberOutsideTheRegister()
        {
            EdenHost.Connect();
            var stary = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa) VALUES ('SK-001', 'Frezarka') RETURNING id");
            var nowy = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa) VALUES ('SK-002', 'Prasa') RETURNING id");
            // The item starts linked to SK-001 (Frezarka); the test then scans other numbers into
            // it.
            var poz = EdenHost.Scalar("INSERT INTO st_arkusz_poz (nrinw, id_st_stewi, nazwa) VALUES ('SK-001', :s, 'Frezarka') RETURNING id", "s", stary);
            var panel = S1ReportTests.Open("edenti02s", "MMS1TI02S", "TI02S");
            EdenPanels.SelectRow(panel, "id", poz);
            var c = panel.ControlPanelController;
            EdenHost.Dialogs.Clear();
            // The row is put into edit mode so that SetCellValue can change its cells.
            EdenPanels.WithAnswers(() => { c.BeginEdit(); return true; });
            // scanned writes a number, runs the column's rule and returns "asset id:name". For
            // example, SK-002 should give its id followed by ":Prasa".
            Func<string, string> scanned = nrinw =>
            {
                c.SetCellValue("nrinw", nrinw);
                // The number's rule as the field's change runs it (the column's cv_algor).
                EdenPanels.WithAnswers(() => { c.RunAlgorCv(3, "nrinw"); return true; });
                return Convert.ToString(c.GetCellValue("id_st_stewi")) + ":" + Convert.ToString(c.GetCellValue("nazwa"));
            };

            var known = scanned("SK-002");
            var unknown = scanned("XX-404");
            // The edit ends without being saved, so the database item keeps SK-001.
            c.CancelEdit();

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // A number of the register takes its asset and name; one outside it clears both.
            Assert.Equal(nowy + ":Prasa", known);
            // A result of ":" means both the asset id and the name were cleared.
            Assert.Equal(":", unknown);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ti03SzukajListsTheYearsDifferenceSheetsWithAnItemMatchingTheSearchText()
        {
            EdenHost.Connect();
            var g2026 = EdenHost.Scalar("INSERT INTO st_grupa (grupa, rok) VALUES ('Szukaj 2026', 2026) RETURNING id");
            var g2025 = EdenHost.Scalar("INSERT INTO st_grupa (grupa, rok) VALUES ('Szukaj 2025', 2025) RETURNING id");
            var ids = new System.Collections.Generic.List<object>();
            // Difference sheets (no number) of 2026 with a drill, a saw, none; a numbered sheet and one of 2025 with a drill.
            foreach (var (g, nr, nrinw, nazwa) in new[] { (g2026, (int?)null, "SZ-1", "Wiertarka"), (g2026, null, "SZ-2", "Piła"), (g2026, null, null, null), (g2026, 3, "SZ-1", "Wiertarka"), (g2025, null, "SZ-1", "Wiertarka") })
            {
                // A null int? boxes to null, so ?? sends DBNull.Value and the sheet gets no
                // number.
                var a = EdenHost.Scalar("INSERT INTO st_arkusz (id_st_grupa, nr_arkusza) VALUES (:g, :nr) RETURNING id", "g", g, "nr", (object)nr ?? DBNull.Value);
                ids.Add(a);
                // The third sheet gets no item, yet it is still expected when the search text is
                // empty.
                if (nrinw != null)
                {
                    var stewi = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa) VALUES (:n, :naz) RETURNING id", "n", nrinw, "naz", nazwa);
                    EdenHost.Execute("INSERT INTO st_arkusz_poz (id_st_arkusz, id_st_stewi, nazwa) VALUES (:a, :s, :naz)", "a", a, "s", stewi, "naz", nazwa);
                }
            }
            // The shipped TI03 (as the difference sheets' report uses it), its toolbar's year and search text.
            var panel = S1ReportTests.Open("edenti03s", "MMS1TI03", "TI03");
            W1RegisterStocktakingTests.Type(panel, "rok", "2026");
            var c = panel.ControlPanelController;
            Func<string, object[]> found = text =>
            {
                W1RegisterStocktakingTests.Type(panel, "szukaj", text);
                // The search as Enter in the toolbar's text runs it (the column's cv_algor).
                EdenPanels.WithAnswers(() => { c.RunAlgorCv(3, "szukaj"); return true; });
                // Only this test's sheets are kept, since the grid may list other tests' rows.
                // Sorting by id makes the comparison with the expected arrays stable.
                return Enumerable.Range(0, c.Count).Select(i => c.GetCellValue(i, "id")).Where(ids.Contains).OrderBy(Convert.ToInt64).ToArray();
            };
            EdenHost.Dialogs.Clear();

            // Case aside, against the number and names; an empty text lists all of the year's difference sheets.
            Assert.Equal(new[] { ids[0] }, found("WIERTAR"));
            // Lowercase "sz-2" matches the inventory number SZ-2.
            Assert.Equal(new[] { ids[1] }, found("sz-2"));
            Assert.Equal(new[] { ids[0], ids[1], ids[2] }, found(""));
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            panel.MyForm.Dispose();
        }

        /// <summary>As S1PanelTests.SavingAs: Yes/OK to messages, the save-file dialog given the path and confirmed.</summary>
        private static void SavingAs(string path, Action action)
        {
            // The Windows Forms timer ticks on the UI thread while action's modal dialogs run
            // their message loops, so each dialog is handled while it is open. The using block
            // disposes the timer once action returns.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The open forms are copied with ToList first, because clicking or closing a
                    // dialog changes Application.OpenForms during the loop.
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        var controls = All(dialog).ToList();
                        // Each dialog's title and label texts are recorded, so tests can check
                        // which messages appeared.
                        EdenHost.Dialogs.Add(dialog.Text + ": " + string.Join(" ", controls.OfType<Label>().Select(c => c.Text.Trim())));
                        var yes = controls.OfType<Button>().FirstOrDefault(b => b.Name == "YesButton" || b.Name == "OkButton");
                        // The file-name box is taken to be the editable ComboBox whose type is
                        // exactly ComboBox.
                        var name = controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox));
                        if (yes != null)
                        {
                            yes.PerformClick();
                        }
                        else if (name != null)
                        {
                            name.Text = path;
                            controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                        }
                        else
                        {
                            // Any dialog with neither a Yes/OK button nor a name box is closed.
                            dialog.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// All yields every control under parent depth-first, each parent before its children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (var child in All(control))
                {
                    yield return child;
                }
            }
        }
    }
}
