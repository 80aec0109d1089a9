/*
 * Covers more of the S1 asset register: what the KSSRODKI card and the TR01K account panel draw,
 * refusals for archived months and revaluation lines, and text and cell rules on TI02, TI02S and
 * TR01. It also covers the file opener, the cost-account listing and storing a new asset through
 * TR01. Each test seeds rows with SQL, opens a panel through S1ReportTests.Open or the module
 * form, selects a row and acts. It then checks the collected dialogs, the panel's row count or
 * positions, its cell values or the labels it drew. OpenSpec follows a tool-strip click into the
 * detail panel in the selected tab, and Drawn reads the painted labels back as strings.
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
    /// Part 011's asset panels and their rules opened from the S1 module form (period March 2026):
    /// the asset card KSSRODKI, the asset's cost accounts TR01K, the copy BTR01K, the revaluation
    /// TR01DSPRZ, the sheets' group rule and the sheet items' asset lookup STEWIKROPKI2.
    /// </summary>
    [Collection("Eden")]
    public class S1AssetRegisterTests
    {
        /// <summary>
        /// Passes no dialog answers to the click. It returns null when no MyControlPanel of that
        /// name is in the selected tab after DoEvents lets it be built.
        /// </summary>
        private static MyControlPanel OpenSpec(MyControlPanel master, string item, string panel)
        {
            EdenPanels.Click(master, item);
            Application.DoEvents();
            return DalvofenBuilder.FindBottomControl(master.MyForm.TabControl.SelectedTab, panel) as MyControlPanel;
        }

        private static System.Collections.Generic.List<string> Drawn(MyControlPanel panel)
        {
            // Reads the text label of each painter parameter the panel's picture box holds. The
            // tests compare whole labels, so an amount must match its formatted text exactly, such
            // as '30.00'.
            return panel.PictureBox.PainterParams.Select(p => Convert.ToString(p.TextLabel)).ToList();
        }

        [Fact]
        public void KssrodkiDrawsTheAssetsDepreciationPeriodsAndItsDepartmentToTheModulesMonth()
        {
            EdenHost.Connect();
            var dzial = EdenHost.Scalar("INSERT INTO st_dzial (kods, opis) VALUES ('KS', 'Księgowość') RETURNING id");
            var later = EdenHost.Scalar("INSERT INTO st_dzial (kods, opis) VALUES ('KP', 'Kadry') RETURNING id");
            // Book start 2026 02, tax start 2026 03, book end 2030 01, tax end 2031 06: these are
            // the four period labels expected below, each written as year, space, month.
            var id = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa, b_rok_pu, b_mc_pu, p_rok_pu, p_mc_pu, b_rok_ku, b_mc_ku, p_rok_ku, p_mc_ku) " +
                "VALUES ('KA-001', 'Serwer', '4', 2026, 2, 2026, 3, 2030, 1, 2031, 6) RETURNING id");
            // Two documents: January with department KS and June with KP. With the module at March
            // only January's is taken, and it is expected in lower case as 'księgowość'.
            EdenHost.Execute("INSERT INTO st_stdow (id_st_stewi, d_dowodu, nr_dowodu, id_st_dzial) VALUES (:i, '2026-01-10', 1, :d), (:i, '2026-06-01', 2, :l)", "i", id, "d", dzial, "l", later);
            var card = S1ReportTests.Open("edenkssrodki", "MMS1KSSRODKI", "KSSRODKI");
            EdenHost.Dialogs.Clear();

            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(card, "id", id); return true; });

            // Book and tax start and end of depreciation; the department of the documents up to March (June's not yet).
            var texts = Drawn(card);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("Miejsce użytkowania", texts);
            Assert.Contains("2026 02", texts);
            Assert.Contains("2026 03", texts);
            Assert.Contains("2030 01", texts);
            Assert.Contains("2031 06", texts);
            Assert.Contains("księgowość", texts);
            Assert.DoesNotContain("kadry", texts);
            card.MyForm.Dispose();
        }

        [Fact]
        public void Tr01kDrawsTheAccountsAmountsOfItsMonthAndOfItsYearToDate()
        {
            EdenHost.Connect();
            var id = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa) VALUES ('KA-002', 'Dźwig', '7') RETURNING id");
            var march = EdenHost.Scalar("INSERT INTO st_koszt (id_st_stewi, konto, rok_kal, mc_kal, rok, mc, b_wartosc, p_wartosc) VALUES (:i, '402-1', 2026, 3, 2026, 3, 30, 25) RETURNING id", "i", id);
            // Account 402-1 has January (10 book, 6 tax), March (30, 25), April (1000, 1000) and
            // December 2025 (500, 500); account 402-2 has February (700, 700). The year to date
            // through March on 402-1 is 10+30=40 book and 6+25=31 tax. April is after the month,
            // December is another year, and 402-2 is another account.
            EdenHost.Execute("INSERT INTO st_koszt (id_st_stewi, konto, rok_kal, mc_kal, rok, mc, b_wartosc, p_wartosc) VALUES " +
                "(:i, '402-1', 2026, 1, 2026, 1, 10, 6), (:i, '402-1', 2026, 4, 2026, 4, 1000, 1000), (:i, '402-2', 2026, 2, 2026, 2, 700, 700), (:i, '402-1', 2025, 12, 2025, 12, 500, 500)", "i", id);
            var register = S1ReportTests.Open("edentr01kdraw", "MMS1TR01", "TR01");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(register, "id", id); return true; });
            var accounts = OpenSpec(register, "TBTR01KOSZT", "TR01K");
            EdenHost.Dialogs.Clear();

            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(accounts, "id", march); return true; });

            // Account 402-1 in March 2026: book 30 and tax 25; to date January and March, book 40 and tax 31.
            var texts = Drawn(accounts);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("Kwota roczna", texts);
            Assert.Contains("30.00", texts);
            Assert.Contains("25.00", texts);
            Assert.Contains("40.00", texts);
            Assert.Contains("31.00", texts);
            // '1 040.00' would be the 40 plus April's 1000, written with a space between
            // thousands; its absence shows April is left out of the year's sum.
            Assert.DoesNotContain("1 040.00", texts);
            register.MyForm.Dispose();
        }

        [Fact]
        public void Tr01kDrawsZeroAmountsForAnAccountRowWithNoAccount()
        {
            EdenHost.Connect();
            var id = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa) VALUES ('KA-011', 'Koparka', '7') RETURNING id");
            EdenHost.Execute("INSERT INTO st_koszt (id_st_stewi, konto, procent, rok_kal, mc_kal, rok, mc, b_wartosc, p_wartosc) VALUES (:i, '402-1', 100, 2026, 2, 2026, 2, 30, 25)", "i", id);
            // February's row on 402-1 has amounts, so a zero for the account-less March row shows
            // those amounts are not picked up.
            var row = EdenHost.Scalar("INSERT INTO st_koszt (id_st_stewi, procent, rok_kal, mc_kal, rok, mc) VALUES (:i, 100, 2026, 3, 2026, 3) RETURNING id", "i", id);
            var register = S1ReportTests.Open("edentr01kzero", "MMS1TR01", "TR01");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(register, "id", id); return true; });
            EdenHost.Dialogs.Clear();

            // March's row has no account, so no st_koszt row has the asset and that account: its sums are zero.
            var accounts = OpenSpec(register, "TBTR01KOSZT", "TR01K");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(accounts, "id", row); return true; });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("0.00", Drawn(accounts));
            register.MyForm.Dispose();
        }

        [Fact]
        public void Btr01kRefusesToCopyAnAssetInAnArchivedMonth()
        {
            EdenHost.Connect();
            // A user of its own, whose users_mc row sets the S1 period to January 2026 rather than
            // the March the other tests use.
            EdenHost.AddUser("edenbtr01k", "Ewa Środkowa", "S1#2026trwale");
            EdenHost.Execute("INSERT INTO iksys.users_mc (user_name, modul, rok, mc, rok_kal, mc_kal, ksiegi) VALUES ('edenbtr01k', 'S1', 2026, 1, 2026, 1, '0')");
            var id = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa) VALUES ('KA-003', 'Ładowarka', '7') RETURNING id");
            // The module form is opened as this user and TR01 added to it as a tab, so the form
            // itself is disposed at the end.
            var form = S1AlgorTests.OpenModuleForm("edenbtr01k");
            var register = EdenPanels.OpenTab(form, "MMS1TR01", "TR01");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(register, "id", id); return true; });
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(register, "TBTR01KOPIA", "Yes");

            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("W miesiącach archiwalnych nie można kopiować")), string.Join(" | ", EdenHost.Dialogs));
            // The copy's confirmation question never appears, so the refusal comes before the user
            // is asked.
            Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("Czy skopiować"));
            form.Dispose();
        }

        [Fact]
        public void Tr01dsprzRefusesToEditARevaluationLine()
        {
            EdenHost.Connect();
            var id = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa) VALUES ('KA-004', 'Hala', '1') RETURNING id");
            var typ = EdenHost.Scalar("INSERT INTO st_typdow (typdow, opis, opera) VALUES ('AT', 'Aktualizacja', 'AT') RETURNING id");
            var document = EdenHost.Scalar("INSERT INTO st_stdow (id_st_stewi, d_dowodu, id_st_typdow, nr_dowodu) VALUES (:i, '2026-03-01', :t, 1) RETURNING id", "i", id, "t", typ);
            var line = EdenHost.Scalar("INSERT INTO st_stdow_poz (id_st_stdow, b_wartosc, p_wartosc) VALUES (:d, 900, 900) RETURNING id", "d", document);
            var register = S1ReportTests.Open("edentr01dsprz", "MMS1TR01", "TR01");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(register, "id", id); return true; });
            var documents = OpenSpec(register, "TBTR01DOK", "TR01D");
            EdenPanels.SelectRow(documents, "id", document);
            var lines = OpenSpec(documents, "TBTR01DSPEC", "TR01DS");
            EdenPanels.SelectRow(lines, "id", line);
            var revaluation = OpenSpec(lines, "TBTR01DSPRZ", "TR01DSPRZ");
            // The revaluation panel's row is selected by the line's own id.
            EdenPanels.SelectRow(revaluation, "id", line);

            // Routine 6 answers false before every edit.
            EdenPanels.WithAnswers(() => { revaluation.ControlPanelController.BeginEdit(); return true; });

            // Edit mode staying off after BeginEdit is the refusal; no message is checked.
            Assert.False(revaluation.ControlPanelController.IsEdit);
            register.MyForm.Dispose();
        }

        [Fact]
        public void Ti02TakesTheGroupsPersonAndPlaceWhenItsGroupIsChosen()
        {
            EdenHost.Connect();
            var osoba = EdenHost.Scalar("INSERT INTO st_osoba (kods, opis) VALUES ('O7', 'Jan Spisowy') RETURNING id");
            var miejsce = EdenHost.Scalar("INSERT INTO st_miejsce (kods, opis) VALUES ('M7', 'Magazyn') RETURNING id");
            var first = EdenHost.Scalar("INSERT INTO st_grupa (grupa, rok) VALUES ('Pierwsza', 2026) RETURNING id");
            // The first group has no person or place and the chosen one has both, so filled cells
            // after the change can only come from the chosen group.
            var chosen = EdenHost.Scalar("INSERT INTO st_grupa (grupa, rok, id_st_osoba, id_st_miejsce) VALUES ('Magazyn', 2026, :o, :m) RETURNING id", "o", osoba, "m", miejsce);
            var sheet = EdenHost.Scalar("INSERT INTO st_arkusz (id_st_grupa, nr_arkusza) VALUES (:g, 1) RETURNING id", "g", first);
            var sheets = S1ReportTests.Open("edenti02grupa", "MMS1TI02", "TI02");
            EdenPanels.SelectRow(sheets, "id", sheet);
            var controller = sheets.ControlPanelController;
            EdenHost.Dialogs.Clear();

            EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                controller.SetCellValue("id_st_grupa", chosen);
                // Only the leave rule (routine 3) is run, right after the new group is set.
                controller.RunAlgorCv(3, "id_st_grupa");
                return true;
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(Convert.ToInt64(osoba), Convert.ToInt64(controller.GetCellValue("id_st_osoba")));
            Assert.Equal(Convert.ToInt64(miejsce), Convert.ToInt64(controller.GetCellValue("id_st_miejsce")));
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            sheets.MyForm.Dispose();
        }

        [Fact]
        public void Stewikropki2ListsTheAssetsWhoseNumberAndNameMatchTheTypedTexts()
        {
            EdenHost.Connect();
            var grupa = EdenHost.Scalar("INSERT INTO st_grupa (grupa, rok) VALUES ('Lookup', 2026) RETURNING id");
            var sheet = EdenHost.Scalar("INSERT INTO st_arkusz (id_st_grupa, nr_arkusza) VALUES (:g, 1) RETURNING id", "g", grupa);
            var item = EdenHost.Scalar("INSERT INTO st_arkusz_poz (id_st_arkusz, lporz) VALUES (:a, 1) RETURNING id", "a", sheet);
            var wanted = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa) VALUES ('LK-101', 'Piła taśmowa', '8') RETURNING id");
            // Three assets. LK-101 'Piła taśmowa' matches both texts, LK-102 only the number and
            // LX-103 only the name, so a count of 1 needs both filters at once. The typed 'piła'
            // matches the capitalised name, so the name match ignores case.
            EdenHost.Execute("INSERT INTO st_stewi (nrinw, nazwa, grupa) VALUES ('LK-102', 'Wiertarka', '8'), ('LX-103', 'Piła ręczna', '8')");
            var items = S1ReportTests.Open("edenstewikropki", "MMS1TI02S", "TI02S");
            EdenPanels.SelectRow(items, "id", item);
            // The item's asset cell opens its lookup (the column's kropki_dalvofen) as its drop-down does.
            var column = items.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(c => c.MappingName == "id_st_stewi") + 1;
            // PositionToRowIndex turns the controller's record position into the grid row the
            // current cell moves to.
            items.Grid.CurrentCell.MoveTo(items.Grid.Binder.PositionToRowIndex(items.ControlPanelController.Position), column);
            EdenPanels.WithAnswers(() => { items.Grid.CurrentCell.ShowDropDown(); return true; });
            // The lookup is found by name in the selected tab after the drop-down opened it.
            var lookup = (MyControlPanel)DalvofenBuilder.FindBottomControl(items.MyForm.TabControl.SelectedTab, "STEWIKROPKI2");
            EdenHost.Dialogs.Clear();

            // The number's text, then the name's: each runs its routine 5 with both texts.
            var strip = lookup.ToolStrips.SelectMany(s => s.Items.Cast<ToolStripItem>()).ToList();
            // Setting Text on each tool-strip item fires its routine; each runs inside WithAnswers
            // like the other steps that may raise dialogs.
            EdenPanels.WithAnswers(() => strip.Single(i => i.Name == "STEWIKROPKI2_num").Text = "LK-");
            EdenPanels.WithAnswers(() => strip.Single(i => i.Name == "STEWIKROPKI2_naz").Text = "piła");

            EdenPanels.SelectRow(lookup, "id", wanted);
            // One assertion checks both no dialogs and a single row, and its message carries the
            // count with the dialog texts.
            Assert.True(EdenHost.Dialogs.Count == 0 && lookup.ControlPanelController.Count == 1, lookup.ControlPanelController.Count + " " + string.Join(" | ", EdenHost.Dialogs));
            items.MyForm.Dispose();
        }

        [Fact]
        public void Btr01fileRefusesANameOfNoKnownKindAndReportsAMissingFile()
        {
            EdenHost.Connect();
            var text = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa, nrinw_2) VALUES ('KA-005', 'Opis', '4', 'opis.txt') RETURNING id");
            // nrinw_2 holds the file name: 'opis.txt' is of a kind that is not opened, and
            // 'brak_skanu.pdf' is a pdf with no file behind it.
            var pdf = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa, nrinw_2) VALUES ('KA-006', 'Skan', '4', 'brak_skanu.pdf') RETURNING id");
            var register = S1ReportTests.Open("edenbtr01file", "MMS1TR01", "TR01");

            // Only documents (doc, odt) and pdf or xml files are opened.
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(register, "id", text); return true; });
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(register, "TBTR01FILE", "OK");
            // Exactly one dialog is expected, so the refusal is the only message the click shows.
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Brak nazwy pliku lub zła nazwa."), string.Join(" | ", EdenHost.Dialogs));

            // A pdf is looked for in the file folder (the setting's path 1, none here).
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(register, "id", pdf); return true; });
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(register, "TBTR01FILE", "OK");
            // The expected text includes the file name and a space before the full stop, matched
            // as written.
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Nie znaleziono pliku brak_skanu.pdf ."), string.Join(" | ", EdenHost.Dialogs));
            register.MyForm.Dispose();
        }

        [Fact]
        public void Btr01kwListsTheAssetsCostAccountsInTheirPeriodsOrder()
        {
            EdenHost.Connect();
            var id = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa) VALUES ('KA-009', 'Suwnica', '7') RETURNING id");
            var other = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa) VALUES ('KA-010', 'Wózek', '7') RETURNING id");
            var april = EdenHost.Scalar("INSERT INTO st_koszt (id_st_stewi, konto, rok_kal, mc_kal, rok, mc) VALUES (:i, '403-4', 2026, 4, 2026, 4) RETURNING id", "i", id);
            var january = EdenHost.Scalar("INSERT INTO st_koszt (id_st_stewi, konto, rok_kal, mc_kal, rok, mc) VALUES (:i, '403-1', 2026, 1, 2026, 1) RETURNING id", "i", id);
            // The other asset's 403-9 row must be left out. The asset's April row is inserted
            // before its January row, so January at position 0 and April at 1 comes from the
            // listing's order, not from insertion.
            EdenHost.Execute("INSERT INTO st_koszt (id_st_stewi, konto, rok_kal, mc_kal, rok, mc) VALUES (:o, '403-9', 2026, 2, 2026, 2)", "o", other);
            var register = S1ReportTests.Open("edenbtr01kw", "MMS1TR01", "TR01");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(register, "id", id); return true; });
            var accounts = OpenSpec(register, "TBTR01KOSZT", "TR01K");
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(accounts, "TBTR01KW");

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(2, accounts.ControlPanelController.Count);
            // Find returns the row's position in the panel's list.
            Assert.Equal(0, accounts.ControlPanelController.Find("id", january));
            Assert.Equal(1, accounts.ControlPanelController.Find("id", april));
            register.MyForm.Dispose();
        }

        [Fact]
        public void Tr01adzialListsTheAssetsWhoseLatestDocumentsDepartmentMatches()
        {
            EdenHost.Connect();
            var workshop = EdenHost.Scalar("INSERT INTO st_dzial (kods, opis) VALUES ('WZ9', 'Warsztat zachodni') RETURNING id");
            var office = EdenHost.Scalar("INSERT INTO st_dzial (kods, opis) VALUES ('BZ9', 'Biuro zachodnie') RETURNING id");
            var stays = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa) VALUES ('KA-007', 'Tokarka', '4') RETURNING id");
            var moved = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa) VALUES ('KA-008', 'Wiertarka', '4') RETURNING id");
            // Both assets start in the workshop in January; the moved one gets a later office
            // document in February.
            EdenHost.Execute("INSERT INTO st_stdow (id_st_stewi, d_dowodu, id_st_dzial) VALUES (:s, '2026-01-05', :w), (:m, '2026-01-05', :w), (:m, '2026-02-10', :o)",
                "s", stays, "m", moved, "w", workshop, "o", office);
            var register = S1ReportTests.Open("edentr01adzial", "MMS1TR01", "TR01");
            EdenHost.Dialogs.Clear();

            // Typed into the department text: its routine 5 lists the register anew, with the state and kind combos' conditions.
            var text = register.ToolStrips.SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Name == "TR01_adzial");
            // 'warsztat zach' is lower case and only the start of 'Warsztat zachodni', so the
            // match needs neither the same case nor the whole name.
            EdenPanels.WithAnswers(() => text.Text = "warsztat zach");
            EdenPanels.SelectRow(register, "id", stays);

            // The moved asset's latest department is the office.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // A count of 1 leaves out the moved asset even though its January document names the
            // workshop.
            Assert.Equal(1, register.ControlPanelController.Count);
            register.MyForm.Dispose();
        }

        /// <summary>
        /// An asset entered on TR01 as a user enters it: Dodaj, its number, name, group and its book and tax depreciation
        /// rates typed (its save rule A09 compares them with 100), Zapisz; it is stored in its table (TR01 showed it under
        /// an alias, which the host's save could not write into) and read back on the panel.
        /// </summary>
        [Fact]
        public void Tr01StoresANewAssetWithItsDepreciationRates()
        {
            var panel = S1ReportTests.Open("edentr01add", "MMS1TR01", "TR01");
            try
            {
                EdenHost.Dialogs.Clear();
                // The form is made active and the grid focused before the add. The active window
                // is reset in finally even when a step fails.
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                panel.Grid.Focus();
                EdenPanels.Click(panel, "TBSTDADD", "OK");
                EdenPanels.ChangeCell(panel, "nrinw", "ST/901");
                EdenPanels.ChangeCell(panel, "nazwa", "Tokarka");
                EdenPanels.ChangeCell(panel, "grupa", "4");
                // The rates are typed as decimals, 14 for book and 10 for tax.
                EdenPanels.ChangeCell(panel, "b_staww", 14m);
                EdenPanels.ChangeCell(panel, "p_staww", 10m);
                EdenPanels.Click(panel, "TBSTDSAVE", "OK");

                Assert.True(!panel.ControlPanelController.IsEdit && EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // One query reads back the stored name, group and both rates as a single
                // space-separated string.
                Assert.Equal("Tokarka 4 14 10", EdenHost.Scalar("SELECT nazwa || ' ' || grupa || ' ' || b_staww || ' ' || p_staww FROM st_stewi WHERE nrinw = 'ST/901'"));
                // The panel's own value is checked too, so the row shown after the save carries
                // the saved rate.
                Assert.Equal(14m, Convert.ToDecimal(panel.ControlPanelController.GetCellValue("b_staww")));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                panel.MyForm.Dispose();
                // The row is deleted by its number so a later run can add 'ST/901' again.
                EdenHost.Execute("DELETE FROM st_stewi WHERE nrinw = 'ST/901'");
            }
        }
    }
}
