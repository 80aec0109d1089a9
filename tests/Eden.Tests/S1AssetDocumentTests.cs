/*
 * Drives the S1 asset register TR01 and the panels reached from it. Each fact seeds rows straight
 * into the database, opens a panel as a named user, selects the seeded row, then clicks a
 * tool-strip item or runs a cell rule by hand. It then reads back the dialogs the host collected,
 * the panel's cells and columns, or the table rows. Asset and DocumentType seed the rows, and
 * OpenSpec follows a tool-strip click to the detail panel that appears in the selected tab. Every
 * test clears EdenHost.Dialogs just before the step it checks, so messages from opening and
 * selecting do not count, and it disposes the form it opened.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 011's asset register panels opened from the S1 module form (period March 2026): the
    /// asset's documents (TR01D), their lines (TR01DS) and cost accounts (TR01K), the register's
    /// column rules and buttons, the place and person view (TP07), the KŚT classification (TS04).
    /// </summary>
    [Collection("Eden")]
    public class S1AssetDocumentTests
    {
        /// <summary>
        /// Connects before inserting because Asset is the first call in each test that uses it.
        /// Every asset is put in group '4', and the returned id is the key later used to select the
        /// row on the register.
        /// </summary>
        private static object Asset(string nrinw, string nazwa)
        {
            EdenHost.Connect();
            return EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa) VALUES (:n, :naz, '4') RETURNING id", "n", nrinw, "naz", nazwa);
        }

        /// <summary>
        /// The operation code is written as the type code, the description and the operation alike.
        /// numrm is 'R' unless given, and the returned id links seeded documents to this type.
        /// </summary>
        private static object DocumentType(string opera, string numrm = "R")
        {
            return EdenHost.Scalar("INSERT INTO st_typdow (typdow, opis, opera, numrm) VALUES (:o, :o, :o, :n) RETURNING id", "o", opera, "n", numrm);
        }

        /// <summary>The detail panel the register's tool-strip item opens (OpenSpec) for its current row.</summary>
        private static MyControlPanel OpenSpec(MyControlPanel master, string item, string panel, params string[] answers)
        {
            // The answers are handed to the click as the replies to any dialogs it raises.
            // DoEvents lets the opened tab's controls be built before the search.
            EdenPanels.Click(master, item, answers);
            Application.DoEvents();
            // The result is null when no control with that name sits in the selected tab or it is
            // not a MyControlPanel; the transfer test relies on that null.
            return DalvofenBuilder.FindBottomControl(master.MyForm.TabControl.SelectedTab, panel) as MyControlPanel;
        }

        [Fact]
        public void Tr01dRefusesToDeleteAnArchivedDocumentAndOpensNoLinesOfATransfer()
        {
            var asset = Asset("DK-001", "Tokarka");
            var mt = DocumentType("MT");
            // The document is of type MT and dated January, so both refusals below apply to it.
            var document = EdenHost.Scalar("INSERT INTO st_stdow (id_st_stewi, d_dowodu, id_st_typdow, nr_dowodu) VALUES (:a, '2026-01-20', :t, 1) RETURNING id", "a", asset, "t", mt);
            var register = S1ReportTests.Open("edentr01d", "MMS1TR01", "TR01");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(register, "id", asset); return true; });
            var documents = OpenSpec(register, "TBTR01DOK", "TR01D");
            EdenPanels.SelectRow(documents, "id", document);
            EdenHost.Dialogs.Clear();

            // January is before the module's March: routine 11 refuses the delete before it is asked for.
            EdenPanels.WithAnswers(() => { documents.ControlPanelController.Delete(); return true; }, "Yes");
            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Dokumentów archiwalnych nie można kasować")), string.Join(" | ", EdenHost.Dialogs));
            // The count of 1 shows the row is still there, not merely that a message appeared.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM st_stdow WHERE id = :d", "d", document)));

            // A transfer (MT) has no lines: routine 16 refuses to open them.
            EdenHost.Dialogs.Clear();
            var lines = OpenSpec(documents, "TBTR01DSPEC", "TR01DS", "OK");
            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Dla tego dokumentu specyfikacja nie jest dostępna")), string.Join(" | ", EdenHost.Dialogs));
            // Null means no TR01DS panel was found in the selected tab after the click.
            Assert.Null(lines);
            register.MyForm.Dispose();
        }

        [Fact]
        public void Tr01dsShowsTheColumnsOfTheDocumentsKindAndRefusesLinesInAnArchivedMonth()
        {
            var asset = Asset("DK-002", "Frezarka");
            var ot = DocumentType("OT");
            var current = EdenHost.Scalar("INSERT INTO st_stdow (id_st_stewi, d_dowodu, id_st_typdow, nr_dowodu) VALUES (:a, '2026-03-05', :t, 1) RETURNING id", "a", asset, "t", ot);
            var archived = EdenHost.Scalar("INSERT INTO st_stdow (id_st_stewi, d_dowodu, id_st_typdow, nr_dowodu) VALUES (:a, '2026-02-05', :t, 2) RETURNING id", "a", asset, "t", ot);
            // Each document gets one line: 5000 for the March one and 10 for the February one. A
            // count of 1 therefore shows the panel loads only the selected document's lines.
            EdenHost.Execute("INSERT INTO st_stdow_poz (id_st_stdow, b_wartosc, p_wartosc) VALUES (:d, 5000, 5000), (:a, 10, 10)", "d", current, "a", archived);
            var register = S1ReportTests.Open("edentr01ds", "MMS1TR01", "TR01");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(register, "id", asset); return true; });
            var documents = OpenSpec(register, "TBTR01DOK", "TR01D");
            EdenPanels.SelectRow(documents, "id", current);
            EdenHost.Dialogs.Clear();

            var lines = OpenSpec(documents, "TBTR01DSPEC", "TR01DS");

            // An acceptance (OT): values and accounts shown, depreciation and the change columns hidden.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(1, lines.ControlPanelController.Count);
            // HideCols is indexed by a column's mapping name and is true for a hidden column.
            var hidden = lines.Grid.Model.HideCols;
            Assert.False(hidden["b_wartosc"]);
            Assert.False(hidden["b_konto_w"]);
            Assert.False(hidden["id_ks_waluta"]);
            Assert.True(hidden["b_umorzenie"]);
            Assert.True(hidden["p_umorzenie"]);
            Assert.True(hidden["b_zm_stawka"]);
            Assert.True(hidden["zm_nrinw"]);

            // The February document's lines (the same window, reloaded): routine 4 refuses a new line.
            EdenPanels.SelectRow(documents, "id", archived);
            lines = OpenSpec(documents, "TBTR01DSPEC", "TR01DS");
            // Cleared after the reopen, so only messages from the AddNew attempt are checked.
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { lines.ControlPanelController.AddNew(); return true; }, "OK");
            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Dokumenty archiwalne - nie można dodawać")), string.Join(" | ", EdenHost.Dialogs));
            // Edit mode staying off shows the add was refused, not only warned about.
            Assert.False(lines.ControlPanelController.IsEdit);
            register.MyForm.Dispose();
        }

        [Fact]
        public void Tr01dNumbersTheDocumentInItsTypesYearAndSetsItsPeriod()
        {
            var asset = Asset("DK-003", "Wiertarka");
            var ot = DocumentType("OT");
            var pk = DocumentType("PK");
            // Seeds OT number 6 in March 2026, OT number 40 in December 2025 and PK number 90 in
            // March 2026. The expected next number is 7, which follows from the 6 alone. If the
            // year were ignored, 40 would lead to 41; if the type were ignored, 90 would lead to
            // 91.
            EdenHost.Execute("INSERT INTO st_stdow (id_st_stewi, d_dowodu, id_st_typdow, nr_dowodu) VALUES (:a, '2026-03-02', :t, 6), (:a, '2025-12-30', :t, 40), (:a, '2026-03-03', :p, 90)",
                "a", asset, "t", ot, "p", pk);
            // Only the asset is set on the edited document; its type, date, number and period come
            // from the edit below.
            var document = EdenHost.Scalar("INSERT INTO st_stdow (id_st_stewi) VALUES (:a) RETURNING id", "a", asset);
            var register = S1ReportTests.Open("edentr01dnr", "MMS1TR01", "TR01");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(register, "id", asset); return true; });
            var documents = OpenSpec(register, "TBTR01DOK", "TR01D");
            EdenPanels.SelectRow(documents, "id", document);
            var controller = documents.ControlPanelController;
            EdenHost.Dialogs.Clear();

            // The type and the date entered as their cells' rules run (routine 1 on entering, 3 on leaving).
            EdenPanels.WithAnswers(() =>
            {
                // Edit mode is begun before any cell is set, and each rule runs right after the
                // value it reads.
                controller.BeginEdit();
                controller.RunAlgorCv(1, "id_st_typdow");
                controller.SetCellValue("id_st_typdow", ot);
                controller.SetCellValue("d_dowodu", new DateTime(2026, 3, 20));
                controller.RunAlgorCv(3, "id_st_typdow");
                controller.RunAlgorCv(1, "d_dowodu");
                controller.RunAlgorCv(3, "d_dowodu");
                return true;
            });

            // The next OT number of 2026 (the 2025 one and the PK one do not count); an acceptance
            // starts depreciation in the month after its date.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(7, Convert.ToInt32(controller.GetCellValue("nr_dowodu")));
            Assert.Equal(2026, Convert.ToInt32(controller.GetCellValue("rok")));
            Assert.Equal(4, Convert.ToInt32(controller.GetCellValue("mc")));
            // The edit is cancelled rather than saved, so the values checked above come from the
            // panel and not from st_stdow.
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            register.MyForm.Dispose();
        }

        [Fact]
        public void Tr01kRefusesToDeleteACostAccountOfAnArchivedMonth()
        {
            var asset = Asset("DK-004", "Prasa");
            // Both the calendar and the period fields of this cost row are February 2026, one
            // month before the module's March.
            var old = EdenHost.Scalar("INSERT INTO st_koszt (id_st_stewi, konto, procent, rok_kal, mc_kal, rok, mc) VALUES (:a, '401-1', 100, 2026, 2, 2026, 2) RETURNING id", "a", asset);
            var register = S1ReportTests.Open("edentr01k", "MMS1TR01", "TR01");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(register, "id", asset); return true; });
            var accounts = OpenSpec(register, "TBTR01KOSZT", "TR01K");
            EdenPanels.SelectRow(accounts, "id", old);
            EdenHost.Dialogs.Clear();

            // OK and Yes are offered for the dialogs the delete may raise; the checks below show
            // the row survives either way.
            EdenPanels.WithAnswers(() => { accounts.ControlPanelController.Delete(); return true; }, "OK", "Yes");

            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Rok archiwalny")), string.Join(" | ", EdenHost.Dialogs));
            // The row count proves the delete did not run, beyond the message shown.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM st_koszt WHERE id = :k", "k", old)));
            register.MyForm.Dispose();
        }

        [Fact]
        public void Tr01ColumnRulesFillTheGroupFromTheKstThePlotsRegionsAndTheFolderFromTheDictionaries()
        {
            var asset = Asset("DK-005", "Działka");
            // The KŚT code is '010', and the group expected at the end is '0'.
            var kst = EdenHost.Scalar("INSERT INTO st_kst (kods, opis) VALUES ('010', 'Grunty') RETURNING id");
            // Four dictionaries with one item each. SRODKIWOJ, SRODKIPOW and SRODKIGMI hold codes
            // 14, 1465 and 146501, which are successive prefixes of the plot number
            // '146501_2.0001.12' set below. FOLDERSRO's item holds the base path '/srv/srodki/'.
            foreach (var d in new[] { new[] { "SRODKIWOJ", "14", "mazowieckie" }, new[] { "SRODKIPOW", "1465", "Warszawa" }, new[] { "SRODKIGMI", "146501", "Śródmieście" }, new[] { "FOLDERSRO", "F", "/srv/srodki/" } })
            {
                var dictionary = EdenHost.Scalar("INSERT INTO firma_slownik (kods) VALUES (:k) RETURNING id", "k", d[0]);
                EdenHost.Execute("INSERT INTO firma_slownik_poz (id_firma_slownik, kods, opis) VALUES (:s, :k, :o)", "s", dictionary, "k", d[1], "o", d[2]);
            }
            var register = S1ReportTests.Open("edentr01cv", "MMS1TR01", "TR01");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(register, "id", asset); return true; });
            var controller = register.ControlPanelController;
            EdenHost.Dialogs.Clear();

            EdenPanels.WithAnswers(() =>
            {
                // Each value is set and its leave rule (routine 3) run at once, as leaving the
                // cell would.
                controller.BeginEdit();
                controller.SetCellValue("id_st_kst", kst);
                controller.RunAlgorCv(3, "id_st_kst");
                controller.SetCellValue("nr_dzialki", "146501_2.0001.12");
                controller.RunAlgorCv(3, "nr_dzialki");
                // The new number carries a slash, so the folder check at the end has one to
                // convert.
                controller.SetCellValue("nrinw", "DK-005/A");
                controller.RunAlgorCv(3, "nrinw");
                return true;
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("0", controller.GetCellValue("grupa"));
            Assert.Equal("mazowieckie", controller.GetCellValue("wojewodztwo"));
            Assert.Equal("Warszawa", controller.GetCellValue("powiat"));
            Assert.Equal("Śródmieście", controller.GetCellValue("gmina"));
            // The folder: the dictionary's path and the number, its slashes as underscores.
            Assert.Equal("/srv/srodki/DK-005_A", controller.GetCellValue("sciezka"));
            // Cancelled so the filled cells are checked on the panel without saving the row.
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            register.MyForm.Dispose();
        }

        [Fact]
        public void Bts05dASetsTheChosenRoomOnTheCurrentAsset()
        {
            var asset = Asset("DK-006", "Biurko");
            // A second asset is left unselected; its empty room at the end shows the button writes
            // only the current row.
            var other = Asset("DK-007", "Szafa");
            var room = EdenHost.Scalar("INSERT INTO st_pokoj (kods, opis) VALUES ('P12', 'Pokój') RETURNING id");
            var register = S1ReportTests.Open("edenbts05", "MMS1TR01", "TR01");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(register, "id", asset); return true; });
            EdenHost.Dialogs.Clear();

            // Yes confirms the question, and the second answer names the entry to pick from the
            // room list.
            EdenPanels.Click(register, "TBTR01POKOJ", "Yes", "POKÓJ-P12");

            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Czy wstać pokój")), string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(Convert.ToInt64(room), Convert.ToInt64(EdenHost.Scalar("SELECT id_st_pokoj FROM st_stewi WHERE id = :a", "a", asset)));
            // DBNull.Value is what Scalar returns for a null column here.
            Assert.Equal(DBNull.Value, EdenHost.Scalar("SELECT id_st_pokoj FROM st_stewi WHERE id = :a", "a", other));
            register.MyForm.Dispose();
        }

        [Fact]
        public void Bwp07zmMovesTheAssetsLatestDocumentToTheChosenPlace()
        {
            var asset = Asset("DK-008", "Regał");
            var hall = EdenHost.Scalar("INSERT INTO st_miejsce (kods, opis) VALUES ('H1', 'Hala') RETURNING id");
            var store = EdenHost.Scalar("INSERT INTO st_miejsce (kods, opis) VALUES ('M2', 'Magazyn') RETURNING id");
            var first = EdenHost.Scalar("INSERT INTO st_stdow (id_st_stewi, d_dowodu, id_st_miejsce) VALUES (:a, '2026-03-01', :h) RETURNING id", "a", asset, "h", hall);
            // Both documents start in the hall, dated the 1st and the 10th of March; only the
            // later one is expected to move.
            var latest = EdenHost.Scalar("INSERT INTO st_stdow (id_st_stewi, d_dowodu, id_st_miejsce) VALUES (:a, '2026-03-10', :h) RETURNING id", "a", asset, "h", hall);
            var view = S1ReportTests.Open("edenbwp07", "MMS1TP07", "TP07");
            // The TP07 view is keyed by id_velsavik, which is matched against the latest
            // document's id.
            EdenPanels.SelectRow(view, "id_velsavik", latest);
            EdenHost.Dialogs.Clear();

            // The one answer picks the store entry from the place list.
            EdenPanels.Click(view, "TBTP07MIEJSCE", "M2-MAGAZYN");

            Assert.Equal(Convert.ToInt64(store), Convert.ToInt64(EdenHost.Scalar("SELECT id_st_miejsce FROM st_stdow WHERE id = :d", "d", latest)));
            // The earlier document keeping the hall shows only the latest one is changed.
            Assert.Equal(Convert.ToInt64(hall), Convert.ToInt64(EdenHost.Scalar("SELECT id_st_miejsce FROM st_stdow WHERE id = :d", "d", first)));
            view.MyForm.Dispose();
        }

        [Fact]
        public void Btr01kstiAddsThe2016ClassificationOnce()
        {
            EdenHost.Connect();
            // st_kst_rok is emptied first, so it holds only the three rows seeded next: two from
            // 2016 and one from 2010.
            EdenHost.Execute("DELETE FROM st_kst_rok");
            EdenHost.Execute("INSERT INTO st_kst_rok (kods, opis, stawka, prrmm) VALUES ('K16-1', 'Budynki biurowe', 2.5, '2016'), ('K16-2', 'Kotły', 7, '2016'), ('K10-1', 'Stara', 10, '2010')");
            var classification = S1ReportTests.Open("edenbtr01ksti", "MMS1TS04", "TS04");
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(classification, "TBTS04KST2016", "Yes", "OK");
            // Clicked twice. Both runs report success, but the string below still lists one row
            // per 2016 code, so the second run adds no copies.
            EdenPanels.Click(classification, "TBTS04KST2016", "Yes", "OK");

            Assert.True(EdenHost.Dialogs.Count(d => d.Contains("Klasyfikacja 2016 została dopisana")) == 2, string.Join(" | ", EdenHost.Dialogs));
            // LIKE 'K1%' also matches the 2010 code K10-1, so its absence from the string shows
            // only the 2016 rows were copied. Both copies carry stat false and their rates 2.5 and
            // 7.
            Assert.Equal("K16-1:2.5:False K16-2:7:False", EdenHost.Scalar(
                "SELECT string_agg(kods || ':' || stawka || ':' || CASE WHEN stat THEN 'True' ELSE 'False' END, ' ' ORDER BY kods) FROM st_kst WHERE kods LIKE 'K1%'"));
            classification.MyForm.Dispose();
        }
    }
}
