/*
 * Drives the N1 tool-store panels through the shared test host and checks what the host recorded.
 * Each test seeds rows with SQL through N1ReportTests.Id or EdenHost.Execute and opens a shipped
 * panel through Open or a helper built on it. It then clicks tool-strip items or runs a
 * column-script routine directly with RunAlgorCv inside EdenPanels.WithAnswers. It asserts on
 * EdenHost.Dialogs, hidden grid columns, cell values or stored rows. KitItems, Document,
 * SelectDocument and Lines are shared helpers that seed documents or reach child panels; Lines
 * depends on SelectDocument picking the document's kind before it selects the row.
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
    /// <summary>The tool store's documents, kits and archived indexes (part 009), run on their shipped N1 panels.</summary>
    [Collection("Eden")]
    public class N1ToolStoreTests
    {
        /// <summary>
        /// Logs in, opens the item "MMN1" + name under MMMODN1 as a tab of that name, and clears
        /// Dialogs so that messages raised while opening never count against the caller's checks.
        /// For example, Open("NR01") opens item MMN1NR01 on tab NR01.
        /// </summary>
        private static MyControlPanel Open(string name)
        {
            N1ReportTests.LogIn();
            var panel = EdenPanels.OpenModuleTab("MMMODN1", "MMN1" + name, name);
            EdenHost.Dialogs.Clear();
            return panel;
        }

        /// <summary>The kit items below the index of the id on the shipped NS01 tab (the index dictionary), opened by its button.</summary>
        internal static MyControlPanel KitItems(long index)
        {
            var indexes = Open("NS01");
            // The index row must be current before the button is clicked, because the child panel
            // is opened for the selected row.
            EdenPanels.SelectRow(indexes, "id", index);
            EdenPanels.Click(indexes, "TBNS01NS01ZESTAW");
            // Single throws if the button opened no NS01ZESTAW child or more than one, so a
            // missing child fails here rather than later.
            var items = indexes.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "NS01ZESTAW");
            // Any message raised by opening the child fails the helper; the joined dialog texts
            // become the failure message.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            return items;
        }

        /// <summary>Clicks the kit items' own tool-strip item as a user does, the window active (a save needs it).</summary>
        private static void Click(MyControlPanel items, string item, params string[] answers)
        {
            // The form is made the active window for the whole click. The finally block resets it
            // to IntPtr.Zero even if the click throws, so later tests do not inherit an active
            // window.
            PanelAddTests.SetActiveWindow(items.MyForm.Handle);
            try
            {
                // The grid takes focus before the click, as it would after a user's last action on
                // the panel; answers are passed on unchanged.
                items.Grid.Focus();
                EdenPanels.Click(items, item, answers);
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
        }

        /// <summary>
        /// Two document kinds are seeded, and routine 7 is run after each combo change. With LN
        /// picked, three columns must be hidden. With ZW picked afterwards, two of them must be
        /// shown again, which proves the routine also unhides columns rather than only hiding them.
        /// </summary>
        [Fact]
        public void Nr01IdNaDowodyShowsTheColumnsOfTheDocumentKindPicked()
        {
            EdenHost.Connect();
            var zwrot = N1ReportTests.Id("INSERT INTO na_dowody (typdo, nazwa, opera, b_zestaw) VALUES ('ZW', 'Zwrot', '3', false)");
            var likwidacja = N1ReportTests.Id("INSERT INTO na_dowody (typdo, nazwa, opera, b_zestaw) VALUES ('LN', 'Likwidacja', '4', false)");
            var panel = Open("NR01");
            var combo = panel.ToolStrips.SelectMany(t => t.Items.OfType<MyToolStripComboBox>()).Single(c => c.Name == "NR01_id_na_dowody");
            // Setting SelectedValue only changes the combo; the column-script routine is then run
            // by hand on the next step.
            combo.ComboBox.SelectedValue = likwidacja;

            // As the combo's change does (var_ctrl 2): routine 7 of the script its column binds.
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(7, "id_na_dowody"); return true; });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.True(panel.Grid.Model.HideCols["id_kontr_perso"]);
            Assert.True(panel.Grid.Model.HideCols["zlepr"]);
            Assert.True(panel.Grid.Model.HideCols["b_remont"]);

            // Switching back to the other kind reuses the same panel, so the columns hidden by the
            // LN pass are the starting state here.
            combo.ComboBox.SelectedValue = zwrot;
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(7, "id_na_dowody"); return true; });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.False(panel.Grid.Model.HideCols["id_kontr_perso"]);
            Assert.False(panel.Grid.Model.HideCols["b_remont"]);
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// A tool with a unit and a group is seeded, with a kit index holding one item of quantity
        /// 3. Picking the tool in the item and running routine 3 must copy the tool's name, unit
        /// and group into the item and set the quantity to 1, replacing the seeded 3.
        /// </summary>
        [Fact]
        public void Ns01zestawIdNaSlinZFillsTheKitItemFromTheToolPicked()
        {
            EdenHost.Connect();
            var jm = N1ReportTests.Id("INSERT INTO na_jmiar (jmiar) VALUES ('kpl')");
            var grupa = N1ReportTests.Id("INSERT INTO na_grupy (grupa) VALUES ('KL')");
            var klucz = N1ReportTests.Id("INSERT INTO na_slin (indek, nazwa, id_na_jmiar, id_na_grupy) VALUES ('KL-19', 'Klucz oczkowy 19', :j, :g)", "j", jm, "g", grupa);
            var zestaw = N1ReportTests.Id("INSERT INTO na_slin (indek, nazwa, zestaw) VALUES ('KL-Z', 'Zestaw kluczy', true)");
            var pozycja = N1ReportTests.Id("INSERT INTO na_slin_zestaw (id_na_slin, ilosc) VALUES (:z, 3)", "z", zestaw);
            var panel = KitItems(zestaw);
            EdenPanels.SelectRow(panel, "id", pozycja);

            // As the grid does when the tool's cell is left changed: routine 3 of its column script.
            EdenPanels.WithAnswers(() =>
            {
                // The row is put in edit first, so SetCellValue changes an edited row whose values
                // routine 3 can then overwrite.
                panel.ControlPanelController.BeginEdit();
                panel.ControlPanelController.SetCellValue("id_na_slin_z", klucz);
                panel.ControlPanelController.RunAlgorCv(3, "id_na_slin_z");
                return true;
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("Klucz oczkowy 19", panel.ControlPanelController.GetCellValue("nazwa"));
            Assert.Equal(jm, Convert.ToInt64(panel.ControlPanelController.GetCellValue("id_na_jmiar")));
            Assert.Equal(grupa, Convert.ToInt64(panel.ControlPanelController.GetCellValue("id_na_grupy")));
            // The expected 1 differs from the seeded 3, so this check shows that the routine
            // writes the quantity and does not leave it as it was.
            Assert.Equal(1m, Convert.ToDecimal(panel.ControlPanelController.GetCellValue("ilosc")));
            // The edit is cancelled so the filled values are never saved; only the kit index and
            // its item are deleted afterwards.
            panel.ControlPanelController.CancelEdit();
            panel.MyForm.Dispose();
            EdenHost.Execute("DELETE FROM na_slin_zestaw WHERE id = :p; DELETE FROM na_slin WHERE id = :z", "p", pozycja, "z", zestaw);
        }

        /// <summary>
        /// A kit index (zestaw true) and a plain tool are seeded. An item is added under the kit
        /// through Dodaj and Zapisz, both clicked with the window active, and the stored item row
        /// is read back.
        /// </summary>
        [Fact]
        public void Ns01zestawAddsAKitItemUnderAKitIndex()
        {
            EdenHost.Connect();
            var zestaw = N1ReportTests.Id("INSERT INTO na_slin (indek, nazwa, zestaw) VALUES ('KZ-1', 'Zestaw komputerowy', true)");
            var monitor = N1ReportTests.Id("INSERT INTO na_slin (indek, nazwa) VALUES ('KZ-M', 'Monitor')");
            var items = KitItems(zestaw);
            try
            {
                Click(items, "TBSTDADD", "OK");
                // Still being in edit after Dodaj shows the add was accepted; if it is refused,
                // the dialog texts explain why.
                Assert.True(items.ControlPanelController.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                items.ControlPanelController.SetCellValue("id_na_slin_z", monitor);
                items.ControlPanelController.SetCellValue("nazwa", "Monitor");
                items.ControlPanelController.SetCellValue("ilosc", 2m);
                Click(items, "TBSTDSAVE", "OK");

                // Leaving edit after Zapisz shows the save went through. The stored row's name and
                // quantity are joined with '|', so the seeded 2m must read back as "Monitor|2".
                Assert.False(items.ControlPanelController.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal("Monitor|2", EdenHost.Scalar("SELECT nazwa || '|' || ilosc FROM na_slin_zestaw WHERE id_na_slin = :z AND id_na_slin_z = :m", "z", zestaw, "m", monitor));
            }
            finally
            {
                items.MyForm.Dispose();
                // Items are deleted before the indexes, as they refer to the index through
                // id_na_slin; this runs even when an assertion fails.
                EdenHost.Execute("DELETE FROM na_slin_zestaw WHERE id_na_slin = :z; DELETE FROM na_slin WHERE id IN (:z, :m)", "z", zestaw, "m", monitor);
            }
        }

        /// <summary>
        /// The index is seeded without the zestaw column set. Dodaj under it must raise the refusal
        /// message, leave the panel out of edit and store no item row for that index.
        /// </summary>
        [Fact]
        public void Ns01zestawRefusesAddingUnderAnIndexThatIsNoKit()
        {
            EdenHost.Connect();
            var mlotek = N1ReportTests.Id("INSERT INTO na_slin (indek, nazwa) VALUES ('KZ-2', 'Młotek')");
            var items = KitItems(mlotek);
            try
            {
                Click(items, "TBSTDADD", "OK");

                Assert.True(EdenHost.Dialogs.Exists(d => d.Contains("Dodawać pozycje można tylko dla zestawów!")), string.Join(" | ", EdenHost.Dialogs));
                Assert.False(items.ControlPanelController.IsEdit);
                Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM na_slin_zestaw WHERE id_na_slin = :m", "m", mlotek)));
            }
            finally
            {
                items.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM na_slin WHERE id = :m", "m", mlotek);
            }
        }

        /// <summary>
        /// The index is seeded with statu true and opened on the archive panel NS01A. The return
        /// button's confirmation is answered Yes. The stored statu must become false, and Find
        /// returning -1 shows that the row has left the archive panel's list.
        /// </summary>
        [Fact]
        public void Bns01archreturnReturnsTheArchivedIndexToTheDictionary()
        {
            EdenHost.Connect();
            var id = N1ReportTests.Id("INSERT INTO na_slin (indek, nazwa, statu) VALUES ('AR-1', 'Wiertarka stara', true)");
            var panel = Open("NS01A");
            EdenPanels.SelectRow(panel, "id", id);

            EdenPanels.Click(panel, "TBNS01ARCHRETURN", "Yes");

            Assert.True(EdenHost.Dialogs.Exists(d => d.Contains("Czy przywrócić indeks z archiwum do słownika indeksów?")), string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(false, EdenHost.Scalar("SELECT statu FROM na_slin WHERE id = :id", "id", id));
            Assert.Equal(-1, panel.ControlPanelController.Find("id", id));
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// With the kind combo left at its opening value, Dodaj must be refused with a message,
        /// must leave the panel out of edit and must add no row. The count is taken after Open, so
        /// rows left by earlier tests do not affect the comparison.
        /// </summary>
        [Fact]
        public void Ns01RefusesToAddAnIndexBeforeAKindIsPicked()
        {
            EdenHost.Connect();
            N1ReportTests.Id("INSERT INTO na_slin (indek, nazwa) VALUES ('NS-1', 'Młotek')");
            var panel = Open("NS01");
            var przed = Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM na_slin"));

            // The kind combo starts at '.+', every kind; adding asks the panel's routine 4 first.
            EdenPanels.Click(panel, "TBSTDADD", "OK");

            Assert.True(EdenHost.Dialogs.Exists(d => d.Contains("Przed dodaniem rekordu wybierz wyróżnik")), string.Join(" | ", EdenHost.Dialogs));
            Assert.False(panel.ControlPanelController.IsEdit);
            Assert.Equal(przed, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM na_slin")));
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// A document is seeded in the module month that Document writes when none is stored (month
        /// 3). Routine 2 of the date column is then run with a date in month 5, and the warning
        /// must appear. The edit is cancelled inside the same block, so nothing is saved; "OK"
        /// answers the warning.
        /// </summary>
        [Fact]
        public void Nr01DataWarnsOfADocumentDatedOutsideTheComputedMonth()
        {
            var dokument = Document("1", out _);
            var panel = Open("NR01");
            SelectDocument(panel, dokument);

            // As the grid does when the date's cell is validated: routine 2 of its column script.
            EdenPanels.WithAnswers(() =>
            {
                panel.ControlPanelController.BeginEdit();
                panel.ControlPanelController.SetCellValue("data", new DateTime(2026, 5, 4));
                panel.ControlPanelController.RunAlgorCv(2, "data");
                panel.ControlPanelController.CancelEdit();
                return true;
            }, "OK");

            Assert.True(EdenHost.Dialogs.Exists(d => d.Contains("Data dokumentu jest niezgodna z miesiącem obliczeniowym!")), string.Join(" | ", EdenHost.Dialogs));
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// A register is seeded with its aslin row and printed from NA01. Page 1 of the spooler
        /// must hold a p01 line that ends with the register's code, its name, the aslin name and
        /// the two flag fields.
        /// </summary>
        [Fact]
        public void Na01druPrintsTheRegistersWithTheirKindAndOptions()
        {
            EdenHost.Connect();
            var aslin = N1ReportTests.Id("INSERT INTO na_aslin (aslin) VALUES ('Elektronarzędzia')");
            var rejestr = N1ReportTests.Id("INSERT INTO na_rejestry (rejestr, nazwa, id_na_aslin, b_cena, b_kody) VALUES ('T8', 'Narzędziownia T8', :a, true, false)", "a", aslin);
            var panel = Open("NA01");
            EdenPanels.SelectRow(panel, "id", rejestr);

            var printer = EdenPanels.RunReportItem(panel, "TBNA01NA01DRU", true);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var page = printer.myImage.Spooler[1];
            Assert.True(page.Exists(l => l.StartsWith("NA01DRU;p01;") && l.EndsWith(";T8;Narzędziownia T8;Elektronarzędzia;Tak;;")), string.Join("\n", page));
            printer.MyForm.Dispose();
        }

        /// <summary>A tool store document of register T6 (no prices, bar codes on) and a kind of the operation given.</summary>
        internal static long Document(string opera, out long rejestr)
        {
            EdenHost.Connect();
            // Inserts a working month for F1, M1 and N1 only where the module has no row yet, so a
            // month already stored by an earlier class is kept.
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal, rok, mc) SELECT m, 2026, 3, 2026, 3 FROM unnest(ARRAY['F1', 'M1', 'N1']) m WHERE NOT EXISTS (SELECT 1 FROM iksys.moduly WHERE modul = m)");
            rejestr = N1ReportTests.Id("INSERT INTO na_rejestry (rejestr, nazwa, b_cena, b_kody) VALUES ('T6', 'Narzędziownia T6', false, true)");
            // The kind's typdo is built from the operation: opera "2" gives typdo "D2".
            var rodzaj = N1ReportTests.Id("INSERT INTO na_dowody (typdo, nazwa, opera) VALUES ('D' || :o, 'Dokument', :o)", "o", opera);
            // The document is numbered 1 and dated inside the month seeded above, so it passes the
            // month check of the date routine.
            return N1ReportTests.Id("INSERT INTO na_velsavik (id_na_rejestry, id_na_dowody, numer, data) VALUES (:r, :d, 1, '2026-03-10')", "r", rejestr, "d", rodzaj);
        }

        /// <summary>The document made current on NR01, its kind picked first in the strip's Dokument combo (NR01 lists that kind's).</summary>
        internal static void SelectDocument(MyControlPanel panel, object dokument)
        {
            // Reads the document's kind from the database, because the grid cannot show the
            // document until that kind is picked.
            var kind = Convert.ToInt64(EdenHost.Scalar("SELECT id_na_dowody FROM na_velsavik WHERE id = :d", "d", dokument));
            N1ToolStockRepairOrderTests.Pick(panel, "NR01_id_na_dowody", kind);
            // Runs only after the pick, since the list that the row is sought in is the one
            // filtered by the kind.
            EdenPanels.SelectRow(panel, "id", dokument);
        }

        /// <summary>The document's lines below it (NR01's OpenSpec), the line given the current one.</summary>
        internal static MyControlPanel Lines(long dokument, long line)
        {
            var master = Open("NR01");
            SelectDocument(master, dokument);
            // TBNR01NR01SPEC opens the lines panel for the current document; Single fails if no
            // NR01SPEC child was opened.
            EdenPanels.Click(master, "TBNR01NR01SPEC");
            var panel = master.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "NR01SPEC");
            EdenPanels.SelectRow(panel, "id", line);
            return panel;
        }

        /// <summary>
        /// A kit item row is seeded, along with a document line pointing at it through
        /// id_na_slin_zestaw. On T6 (no prices, bar codes on) and operation 2, cena is hidden while
        /// the bar code and batch columns are shown. Deleting that line must be refused, and the
        /// row must still be stored.
        /// </summary>
        [Fact]
        public void Nr01specShowsTheKindsColumnsAndRefusesToDeleteAnAutomaticKitLine()
        {
            EdenHost.Connect();
            var zestaw = N1ReportTests.Id("INSERT INTO na_slin_zestaw (ilosc) VALUES (1)");
            var dokument = Document("2", out _);
            var line = N1ReportTests.Id("INSERT INTO na_velsavik_pozycje (id_na_velsavik, opera, nazwa, ilosc, id_na_slin_zestaw) VALUES (:d, '2', 'Klucz', 1, :z)", "d", dokument, "z", zestaw);
            var panel = Lines(dokument, line);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.True(panel.Grid.Model.HideCols["cena"]);
            Assert.False(panel.Grid.Model.HideCols["kod_kreskowy"]);
            Assert.False(panel.Grid.Model.HideCols["id_na_velsavik_pozycje"]);
            Assert.True(panel.Grid.Model.HideCols["id_na_velsavik_pozycje_z"]);

            // "OK" and "Yes" answer the dialogs the delete raises in turn; the row count
            // afterwards shows that nothing was deleted.
            EdenPanels.Click(panel, "TBSTDDELETE", "OK", "Yes");

            Assert.True(EdenHost.Dialogs.Exists(d => d.Contains("Pozycja utworzona automatycznie - nie można kasować!")), string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM na_velsavik_pozycje WHERE id = :id", "id", line)));
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// Two batches of the same tool are seeded on a receipt in register T6: one with no stock
        /// (price 300) and one with stock 2 (price 320). When the empty batch is typed into an
        /// issue line, routine 3 must swap it for the batch with stock, bringing that batch's id,
        /// name and price 320.
        /// </summary>
        [Fact]
        public void Nr01specIdNaVelsavikPozycjeTakesTheOldestBatchWithStockForAnEmptyOne()
        {
            EdenHost.Connect();
            var jm = N1ReportTests.Id("INSERT INTO na_jmiar (jmiar) VALUES ('szt')");
            var wiertarka = N1ReportTests.Id("INSERT INTO na_slin (indek, nazwa) VALUES ('T6-WIERT', 'Wiertarka')");
            var dokument = Document("2", out var rejestr);
            var przyjecie = N1ReportTests.Id("INSERT INTO na_velsavik (id_na_rejestry, data) VALUES (:r, '2026-01-05')", "r", rejestr);
            const string partia = "INSERT INTO na_velsavik_pozycje (id_na_velsavik, opera, id_na_slin, nazwa, id_na_jmiar, cena, stan_d) VALUES (:v, '1', :s, :n, :j, :c, :st)";
            var pusta = N1ReportTests.Id(partia, "v", przyjecie, "s", wiertarka, "n", "Wiertarka (partia 1)", "j", jm, "c", 300m, "st", 0m);
            var pelna = N1ReportTests.Id(partia, "v", przyjecie, "s", wiertarka, "n", "Wiertarka (partia 2)", "j", jm, "c", 320m, "st", 2m);
            var line = N1ReportTests.Id("INSERT INTO na_velsavik_pozycje (id_na_velsavik, opera) VALUES (:d, '2')", "d", dokument);
            var panel = Lines(dokument, line);

            // As the grid does for the batch's cell: routine 1 on entering it, 3 when it is left changed.
            EdenPanels.WithAnswers(() =>
            {
                panel.ControlPanelController.BeginEdit();
                // Routine 1 runs before the value is set, in the order the grid uses when the cell
                // is entered and then left changed.
                panel.ControlPanelController.RunAlgorCv(1, "id_na_velsavik_pozycje");
                panel.ControlPanelController.SetCellValue("id_na_velsavik_pozycje", pusta);
                panel.ControlPanelController.RunAlgorCv(3, "id_na_velsavik_pozycje");
                return true;
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(pelna, Convert.ToInt64(panel.ControlPanelController.GetCellValue("id_na_velsavik_pozycje")));
            Assert.Equal("Wiertarka (partia 2)", panel.ControlPanelController.GetCellValue("nazwa"));
            Assert.Equal(320m, Convert.ToDecimal(panel.ControlPanelController.GetCellValue("cena")));
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// Three receipt lines with names containing "Klucz 17" are seeded: one in T6 with stock,
        /// one in T6 with none, and one in another register with stock. Typing "klucz" must leave
        /// exactly the first line listed, so the list drops lines with no stock and lines of other
        /// registers, and matches despite the lower case.
        /// </summary>
        [Fact]
        public void NkprkropkiNazListsTheRegistersReceiptLinesInStockWhoseNameMatches()
        {
            EdenHost.Connect();
            var dokument = Document("2", out var rejestr);
            var inny = N1ReportTests.Id("INSERT INTO na_rejestry (rejestr) VALUES ('T7')");
            var klucz = N1ReportTests.Id("INSERT INTO na_slin (indek, nazwa) VALUES ('T6-KL', 'Klucz 17')");
            var przyjecie = N1ReportTests.Id("INSERT INTO na_velsavik (id_na_rejestry) VALUES (:r)", "r", rejestr);
            var obce = N1ReportTests.Id("INSERT INTO na_velsavik (id_na_rejestry) VALUES (:r)", "r", inny);
            const string partia = "INSERT INTO na_velsavik_pozycje (id_na_velsavik, opera, id_na_slin, nazwa, stan_d) VALUES (:v, :o, :s, :n, :st)";
            var wanted = N1ReportTests.Id(partia, "v", przyjecie, "o", "1", "s", klucz, "n", "Klucz 17", "st", 1m);
            N1ReportTests.Id(partia, "v", przyjecie, "o", "1", "s", klucz, "n", "Klucz 17 (wydany)", "st", 0m);
            N1ReportTests.Id(partia, "v", obce, "o", "1", "s", klucz, "n", "Klucz 17 (T7)", "st", 1m);
            var line = N1ReportTests.Id("INSERT INTO na_velsavik_pozycje (id_na_velsavik, opera) VALUES (:d, '2')", "d", dokument);
            var panel = Lines(dokument, line);
            // The batch's cell opens its lookup (the column's kropki_dalvofen) as its drop-down does (MyGridKropkiCellRenderer).
            var column = panel.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(c => c.MappingName == "id_na_velsavik_pozycje") + 1;
            // The controller's record position is converted to a grid row index before the current
            // cell moves, since the two are counted differently.
            panel.Grid.CurrentCell.MoveTo(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position), column);
            EdenPanels.WithAnswers(() => { panel.Grid.CurrentCell.ShowDropDown(); return true; });
            var items = (MyControlPanel)DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, "NKPRKROPKI");
            // Clears the messages from opening the drop-down, so the check at the end covers only
            // the typing.
            EdenHost.Dialogs.Clear();

            // Typed into the name field: its routine 5 lists the register's receipt lines in stock whose name matches.
            EdenPanels.WithAnswers(() => items.ToolStrips.SelectMany(strip => strip.Items.Cast<ToolStripItem>()).Single(item => item.Name == "NKPRKROPKI_naz").Text = "klucz");

            // Selecting the wanted row fails if the line is missing; the count of 1 then shows
            // that the other two seeded lines were filtered out.
            EdenPanels.SelectRow(items, "id", wanted);
            Assert.True(EdenHost.Dialogs.Count == 0 && items.ControlPanelController.Count == 1, items.ControlPanelController.Count + " " + string.Join(" | ", EdenHost.Dialogs));
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// A tool document entered as a user enters it: register and kind picked in NR01's strip, Dodaj, its number and date
        /// typed, Zapisz; then below it (NR01SPEC) Dodaj, a line's tool picked by its lookup's Wstaw (NSLINKROPKI), its name,
        /// quantity and price, Zapisz. Both are stored in their own tables (NR01 showed the kind's operation over a join, which
        /// the host's save could not write into).
        /// </summary>
        [Fact]
        public void Nr01StoresANewDocumentWithItsKindAndALineBelowIt()
        {
            // Called only for its side effects: it connects and seeds the module months that the
            // date typed below is read from. The returned document is not used.
            Document("1", out _);
            var rejestr = N1ReportTests.Id("INSERT INTO na_rejestry (rejestr, nazwa, b_cena, b_kody) VALUES ('T5', 'Narzędziownia T5', true, false)");
            var rodzaj = N1ReportTests.Id("INSERT INTO na_dowody (typdo, nazwa, opera) VALUES ('PT5', 'Przyjęcie', '1')");
            var klucz = N1ReportTests.Id("INSERT INTO na_slin (indek, nazwa) VALUES ('T5-KL', 'Klucz 19')");
            var panel = Open("NR01");
            // The user's working month in N1 (March 2026 unless a class before this one left another).
            var data = new DateTime(Convert.ToInt32(panel.MyForm.ReadView(":rokKal")), Convert.ToInt32(panel.MyForm.ReadView(":mcKal")), 12);
            try
            {
                // The register and kind are picked as combo changes inside WithAnswers, so any
                // dialogs raised by those changes are answered rather than left blocking.
                foreach (var pick in new[] { Tuple.Create("NR01_id_na_rejestry", rejestr), Tuple.Create("NR01_id_na_dowody", rodzaj) })
                {
                    var combo = panel.ToolStrips.SelectMany(t => t.Items.OfType<MyToolStripComboBox>()).Single(c => c.Name == pick.Item1);
                    EdenPanels.WithAnswers(() => { combo.ComboBox.SelectedValue = pick.Item2; return true; });
                }
                // The class's own Click helper is used, so the window is active for the add and
                // the save, which needs it.
                Click(panel, "TBSTDADD");
                EdenPanels.ChangeCell(panel, "numer", 41);
                // The date is set to day 12 of the working month read above, so the month-check
                // warning tested earlier does not fire.
                EdenPanels.ChangeCell(panel, "data", data);
                Click(panel, "TBSTDSAVE", "OK");
                Assert.True(!panel.ControlPanelController.IsEdit && EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // Finds the stored document by its number, date, register and kind. The next check
                // shows that the grid's current row is that stored row.
                var dokument = EdenHost.Scalar("SELECT id FROM na_velsavik WHERE numer = 41 AND data = :t AND id_na_rejestry = :r AND id_na_dowody = :d", "t", data, "r", rejestr, "d", rodzaj);
                Assert.Equal(dokument, panel.ControlPanelController.GetCellValue("id"));
                // The operation was never typed; it must come from the picked kind.
                Assert.Equal("1", panel.ControlPanelController.GetCellValue("opera"));

                EdenPanels.Click(panel, "TBNR01NR01SPEC");
                var lines = panel.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "NR01SPEC");
                Click(lines, "TBSTDADD");
                // The tool is picked through the NSLINKROPKI lookup, as the shared helper from the
                // M1 tests does.
                M1WarehouseReceiptIssueStockTests.Pick(lines, "id_na_slin", "NSLINKROPKI", klucz);
                EdenPanels.ChangeCell(lines, "nazwa", "Klucz 19");
                EdenPanels.ChangeCell(lines, "ilosc", 2m);
                EdenPanels.ChangeCell(lines, "cena", 35.5m);
                Click(lines, "TBSTDSAVE", "OK");

                Assert.True(!lines.ControlPanelController.IsEdit && EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // The line's opera is also expected to be "1", taken from the document, with the
                // typed name, quantity and price read back joined by spaces.
                Assert.Equal("1 Klucz 19 2 35.5", EdenHost.Scalar("SELECT opera || ' ' || nazwa || ' ' || ilosc || ' ' || cena FROM na_velsavik_pozycje " +
                    "WHERE id_na_velsavik = :d AND id_na_slin = :s", "d", dokument, "s", klucz));
            }
            finally
            {
                // Only the form is disposed; the seeded and stored rows are left in the database.
                panel.MyForm.Dispose();
            }
        }
    }
}
