/*
 * Runs shipped M1 panels end to end as a logged-in user. Each test seeds rows with SQL, opens a
 * panel through M1Shipped.Open, and then clicks shipped items or calls the panel's controller
 * directly. It then checks two things: the dialog texts gathered in EdenHost.Dialogs and the rows
 * left in the database. The helpers share EdenHost.Dialogs: Run clears it before its click and
 * returns the joined texts, while tests that call the controller directly clear it themselves
 * before the step under test. Most tests dispose the form they opened as their last step.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// The production requisitions (MR06 with its lines MR06SPEC, the buttons BMR06FG/BMR06FC) and the warehouses'
    /// document types (MA02 with MA02DOK), started from their shipped tabs and items.
    /// </summary>
    [Collection("Eden")]
    public class M1RequisitionsDocumentTypesTests
    {
        /// <summary>
        /// Joins every recorded dialog text with " | ", so a failed assertion's message shows all
        /// of them at once.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Appends RETURNING id so the insert hands back its new key through Scalar. The SQL must
        /// therefore be one INSERT with no RETURNING clause of its own. nameValuePairs alternates
        /// names and values, so "m", mag binds :m.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>
        /// Always binds the given id to the name "id", so every query passed here must use the :id
        /// placeholder.
        /// </summary>
        private static object Value(string sql, object id) => EdenHost.Scalar(sql, "id", id);

        /// <summary>
        /// Answers the job's prompts with "Yes" and then "OK", and returns the joined dialog texts
        /// produced by the click.
        /// </summary>
        private static string Run(MyControlPanel panel, object id, string item) => M1Shipped.Run(panel, id, item, "Yes", "OK");

        [Fact]
        public void Mr06ButtonsTakeARequisitionThroughApprovalCompletionItsDocumentAndBack()
        {
            EdenHost.Connect();
            // A fresh warehouse for the requisitions; both requisitions below point at it.
            var mag = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('ZP', 'Zapotrzebowania')");
            // Inserts the RW document type only when no row with typdo RW exists, so a second one
            // is not added.
            if (Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM mg_dowody WHERE typdo = 'RW'")) == 0)
            {
                EdenHost.Execute("INSERT INTO mg_dowody (typdo, opera, nazwa) VALUES ('RW', '2', 'Rozchód wewnętrzny')");
            }
            // 'empty' has no lines, so approving it must be refused. 'req' gets two lines of 5 and
            // 40, which total the 45 checked on the generated document.
            var empty = Id("INSERT INTO mg_zapotrzebowanie (rok_kal, numer, id_mg_magazyny) VALUES (2026, 1, :m)", "m", mag);
            var req = Id("INSERT INTO mg_zapotrzebowanie (rok_kal, numer, id_mg_magazyny, uwagi_z) VALUES (2026, 2, :m, 'pilne')", "m", mag);
            EdenHost.Execute("INSERT INTO mg_zapotrzebowanie_spec (id_mg_zapotrzebowanie, lporz, nazwa, ilosc) VALUES (:r, 1, 'Blacha', 5), (:r, 2, 'Śruba', 40)", "r", req);
            var panel = M1Shipped.Open("edenmr06", "MR06");

            // The refusal leaves 'empty' at status 0.
            Assert.Contains("Zapotrzebowanie nie ma pozycji", Run(panel, empty, "BMR06FG1"));
            Assert.Equal(0, Convert.ToInt32(Value("SELECT status FROM mg_zapotrzebowanie WHERE id = :id", empty)));

            // Approving 'req' must set status 1 and fill d_zatwierdzenia. With the IS NOT NULL
            // condition no row is found otherwise, and the equality check fails.
            Run(panel, req, "BMR06FG1");
            Assert.Equal(1, Convert.ToInt32(Value("SELECT status FROM mg_zapotrzebowanie WHERE id = :id AND d_zatwierdzenia IS NOT NULL", req)));
            // BMR06FG3 is refused before BMR06FG2 has run, so the order FG1, FG2, FG3 is needed
            // for the document to be made.
            Assert.Contains("Zapotrzebowanie nie jest skompletowane", Run(panel, req, "BMR06FG3"));
            Run(panel, req, "BMR06FG2");
            Run(panel, req, "BMR06FG3");
            // After FG3 the requisition is at status 3 and points at a warehouse document through
            // id_mg_velsavik. That document's lines sum to 45, the 5 + 40 of the two requisition
            // lines.
            var doc = Value("SELECT id_mg_velsavik FROM mg_zapotrzebowanie WHERE id = :id AND status = 3", req);
            Assert.Equal(45m, Convert.ToDecimal(Value("SELECT sum(ilosc) FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :id", doc)));
            // BMR06FC4 is refused while the requisition is at status 3 with its document.
            Assert.Contains("Zapotrzebowanie jest wydane lub już anulowane", Run(panel, req, "BMR06FC4"));

            // BMR06FC3 deletes the generated document; the count of 0 checks that it is gone.
            Run(panel, req, "BMR06FC3");
            Assert.Equal(0L, Convert.ToInt64(Value("SELECT count(*) FROM mg_velsavik WHERE id = :id", doc)));
            // FC2 and then FC1 step the requisition back, after which FC4 succeeds and leaves
            // status 9.
            Run(panel, req, "BMR06FC2");
            Run(panel, req, "BMR06FC1");
            Run(panel, req, "BMR06FC4");
            Assert.Equal(9, Convert.ToInt32(Value("SELECT status FROM mg_zapotrzebowanie WHERE id = :id", req)));
            // FG4 and FG5 then yield a newer requisition at status 0 with the same remark 'pilne',
            // carrying both lines.
            Run(panel, req, "BMR06FG4");
            Run(panel, req, "BMR06FG5");
            // Counts the lines of any requisition with a higher id than 'req' that has the remark
            // 'pilne' and status 0. Two lines are expected, one for each copied line.
            Assert.Equal(2L, Convert.ToInt64(Value("SELECT count(*) FROM mg_zapotrzebowanie_spec s JOIN mg_zapotrzebowanie z ON z.id = s.id_mg_zapotrzebowanie " +
                "WHERE z.id > :id AND z.uwagi_z = 'pilne' AND z.status = 0", req)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Mr06AndItsLinesAreLockedOnceApprovedAndNotAddedWithoutAYear()
        {
            EdenHost.Connect();
            // Inserted directly at status 1, with one line, so the panel sees it as already
            // approved.
            var approved = Id("INSERT INTO mg_zapotrzebowanie (rok_kal, numer, status) VALUES (2026, 11, 1)");
            var line = Id("INSERT INTO mg_zapotrzebowanie_spec (id_mg_zapotrzebowanie, lporz, nazwa, ilosc) VALUES (:r, 1, 'Kątownik', 2)", "r", approved);
            var panel = M1Shipped.Open("edenmr06lock", "MR06");
            // The year combo on the strip is set to ".". AddNew is then refused with the year
            // message, and the controller stays out of edit mode.
            var year = (ToolStripComboBox)EdenPanels.FindItem(panel, "MR06_rok_kal");
            year.ComboBox.SelectedValue = ".";
            EdenHost.Dialogs.Clear();
            // WithAnswers wraps the controller call so the message box it raises is answered "OK"
            // and recorded in Dialogs.
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.AddNew(); return true; }, "OK");
            Assert.True(Dialogs.Contains("Najpierw wybierz właściwy rok"), Dialogs);
            Assert.False(panel.ControlPanelController.IsEdit);

            // On the approved row, both BeginEdit and the delete button must be refused, each with
            // its own message.
            EdenPanels.SelectRow(panel, "id", approved);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; }, "OK");
            Assert.True(Dialogs.Contains("Po zatwierdzeniu zapotrzebowania nie można poprawiać pozycji"), Dialogs);
            Assert.False(panel.ControlPanelController.IsEdit);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBSTDDELETE", "Yes", "OK");
            Assert.True(Dialogs.Contains("Po zatwierdzeniu zapotrzebowania nie można kasować"), Dialogs);

            // Opens the approved requisition's lines. Adding and deleting there are refused too,
            // and the line's row still exists afterwards.
            var spec = M1Shipped.Spec(panel, approved, "M1MR06SPEC", "MR06SPEC");
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { spec.ControlPanelController.AddNew(); return true; }, "OK");
            Assert.True(Dialogs.Contains("nie można dodawać nowych pozycji"), Dialogs);
            EdenPanels.SelectRow(spec, "id", line);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(spec, "TBSTDDELETE", "Yes", "OK");
            Assert.True(Dialogs.Contains("nie można kasować pozycji"), Dialogs);
            Assert.Equal(1L, Convert.ToInt64(Value("SELECT count(*) FROM mg_zapotrzebowanie_spec WHERE id = :id", line)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ma02dokKeepsADocumentTypeUsedInItsWarehouseAndAPriceListOnlyOnAReceipt()
        {
            EdenHost.Connect();
            var mag = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('MA', 'Magazyn A')");
            // PZ has opera '1' and WZ has opera '2'. The price-list flag below is accepted only
            // for the first kind.
            var pz = Id("INSERT INTO mg_dowody (typdo, opera, nazwa) VALUES ('PZ', '1', 'Przyjęcie')");
            var wz = Id("INSERT INTO mg_dowody (typdo, opera, nazwa) VALUES ('WZ', '2', 'Wydanie')");
            var used = Id("INSERT INTO mg_dowody_combo (id_mg_magazyny, id_mg_dowody) VALUES (:m, :d)", "m", mag, "d", pz);
            var free = Id("INSERT INTO mg_dowody_combo (id_mg_magazyny, id_mg_dowody) VALUES (:m, :d)", "m", mag, "d", wz);
            // A document in warehouse 'mag' of type PZ makes the 'used' declaration one that is in
            // use. Deleting it is refused and its row stays.
            EdenHost.Execute("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, numer) VALUES (:m, :d, 1)", "m", mag, "d", pz);
            var panel = M1Shipped.Open("edenma02", "MA02");
            var spec = M1Shipped.Spec(panel, mag, "M1MA02DOK", "MA02DOK");

            EdenPanels.SelectRow(spec, "id", used);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(spec, "TBSTDDELETE", "Yes", "OK");
            Assert.True(Dialogs.Contains("Ten typ dokumentu był już używany pod tym magazynem"), Dialogs);
            Assert.Equal(1L, Convert.ToInt64(Value("SELECT count(*) FROM mg_dowody_combo WHERE id = :id", used)));

            // Sets b_cennik on the WZ declaration. The save is refused with the message, and the
            // stored flag stays false.
            EdenPanels.SelectRow(spec, "id", free);
            spec.ControlPanelController.BeginEdit();
            spec.ControlPanelController.SetCellValue("b_cennik", true);
            EdenHost.Dialogs.Clear();
            // Activates the detail form and focuses its grid before clicking save, as for a user's
            // click on the active form.
            PanelAddTests.SetActiveWindow(spec.MyForm.Handle);
            spec.Grid.Focus();
            EdenPanels.Click(spec, "TBSTDSAVE", "OK", "OK");
            Assert.True(Dialogs.Contains("Wybrany dowód nie jest dowodem przychodowym"), Dialogs);
            Assert.False((bool)Value("SELECT b_cennik FROM mg_dowody_combo WHERE id = :id", free));
            // CancelEdit drops the refused change so the next delete acts on an unedited row.
            spec.ControlPanelController.CancelEdit();

            // The WZ declaration has no documents in this warehouse, so its delete goes through
            // and its count drops to 0.
            EdenPanels.SelectRow(spec, "id", free);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(spec, "TBSTDDELETE", "Yes", "OK");
            Assert.Equal(0L, Convert.ToInt64(Value("SELECT count(*) FROM mg_dowody_combo WHERE id = :id", free)));
            panel.MyForm.Dispose();
        }
            /// <summary>
            /// Switching the strip year to last year makes delete refused on MI02, MI03 and MI04,
            /// and edit and add refused on MI02. Switching back to the current year lets the delete
            /// through.
            /// </summary>
            [Fact]
        public void Mi02Mi03Mi04RefuseAddingEditingAndDeletingInAnArchivedYearAndDeleteInAnOpenOne()
        {
            EdenHost.Connect();
            // Takes the year from the clock, so the module row and the inventory group follow the
            // current year.
            var year = DateTime.Now.Year;
            // Replaces the M1 module row so its working period is January of the current year,
            // whatever an earlier test left there.
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'M1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal, rok, mc) VALUES ('M1', :y, 1, :y, 1)", "y", year);
            var group = Id("INSERT INTO mg_grupy_inw (grupa, rok) VALUES ('INW1', :y)", "y", year);
            // Pairs each panel name with its table and one row in it, all under the same group,
            // for the loop.
            var rows = new[] { ("MI02", "mg_asn_bc", Id("INSERT INTO mg_asn_bc (id_mg_grupy_inw, nr_arkusza) VALUES (:g, 1)", "g", group)),
                ("MI03", "mg_asn_zc", Id("INSERT INTO mg_asn_zc (id_mg_grupy_inw, nr_arkusza) VALUES (:g, 1)", "g", group)),
                ("MI04", "mg_roznice_inw", Id("INSERT INTO mg_roznice_inw (id_mg_grupy_inw) VALUES (:g)", "g", group)) };
            // Open logs the user in and opens MI01, whose form is disposed at once. The loop then
            // reaches MI02 to MI04 through Tab, which does not log in again.
            M1Shipped.Open("edenmi0234", "MI01").MyForm.Dispose();
            foreach (var (name, table, id) in rows)
            {
                var panel = M1Shipped.Tab(name);
                // Stores month 6 in the form's view under ":mc". With the year set below, this
                // gives June of the chosen year.
                panel.MyForm.SaveView(":mc", (short)6);
                // The strip's year box is the item named after the panel with the suffix _rok.
                var rok = panel.ToolStrips.SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == name + "_rok");
                // June of last year lies before the module's working month: archived.
                rok.Text = (year - 1).ToString();
                EdenPanels.SelectRow(panel, "id", id);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDDELETE", "Yes", "OK");
                Assert.True(Dialogs.Contains("Rok archiwalny - kasowanie niemożliwe!!"), name + ": " + Dialogs);
                // Only MI02 also checks edit and add. BeginEdit and AddNew each raise one message,
                // hence the two "OK" answers.
                if (name == "MI02")
                {
                    EdenHost.Dialogs.Clear();
                    EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); panel.ControlPanelController.AddNew(); return true; }, "OK", "OK");
                    Assert.True(Dialogs.Contains("Rok archiwalny - poprawa niemożliwa!!") && Dialogs.Contains("Rok archiwalny - dodawanie niemożliwe!!"), Dialogs);
                    Assert.False(panel.ControlPanelController.IsEdit);
                }
                // The refused delete leaves the row in place.
                Assert.Equal(1L, Convert.ToInt64(Value("SELECT count(*) FROM " + table + " WHERE id = :id", id)));

                // June of the current year lies after the January working month, so this delete
                // goes through and the row is gone.
                rok.Text = year.ToString();
                EdenPanels.SelectRow(panel, "id", id);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDDELETE", "Yes", "OK");
                Assert.Equal(0L, Convert.ToInt64(Value("SELECT count(*) FROM " + table + " WHERE id = :id", id)));
                panel.MyForm.Dispose();
            }
        }
            [Fact]
        public void Mr02EstimateButtonsSplitGroupAndPutLinesOnADocumentUpdateTheRealizationAndRefuseASecondWarehouseDocument()
        {
            EdenHost.Connect();
            var mag = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('KS', 'Budowa')");
            // Checks for an RW type with opera '2' specifically, and inserts it only if none
            // exists.
            if (Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM mg_dowody WHERE typdo = 'RW' AND opera = '2'")) == 0)
            {
                EdenHost.Execute("INSERT INTO mg_dowody (typdo, opera, nazwa) VALUES ('RW', '2', 'Rozchód wewnętrzny')");
            }
            var est = Id("INSERT INTO mg_kosztorys (numer) VALUES ('K/1')");
            // The pipe line has quantity 10 and price 5; the valve line has quantity 4. Both lines
            // are in warehouse 'KS'.
            var pipe = Id("INSERT INTO mg_kosztorys_poz (id_mg_kosztorys, lporz, nazwa, ilosc, cena0, id_mg_magazyny) VALUES (:k, 1, 'Rura', 10, 5, :m)", "k", est, "m", mag);
            var valve = Id("INSERT INTO mg_kosztorys_poz (id_mg_kosztorys, lporz, nazwa, ilosc, id_mg_magazyny) VALUES (:k, 2, 'Zawór', 4, :m)", "k", est, "m", mag);
            // 'doc' has no status set, while 'made' is stored with status true. This is what makes
            // the second generation refused at the end.
            var doc = Id("INSERT INTO mg_kosztorys_velsavik (id_mg_kosztorys, data) VALUES (:k, '2026-03-02')", "k", est);
            var made = Id("INSERT INTO mg_kosztorys_velsavik (id_mg_kosztorys, data, status) VALUES (:k, '2026-03-01', true)", "k", est);
            var panel = M1Shipped.Open("edenmr02k", "MR02");
            var lines = M1Shipped.Spec(panel, est, "M1MR02S", "MR02S");
            var docs = M1Shipped.Spec(panel, est, "M1MR02SB", "MR02SB");
            EdenPanels.SelectRow(docs, "id", doc);

            // Puts 3 in the strip's split quantity. M1MR02SD then splits the pipe's 10 into 7 on
            // the original line and 3 on a new one, hence "7.000|3.000" in id order.
            lines.ToolStrips.SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == "MR02S_bilosc").Text = "3";
            M1Shipped.Run(lines, pipe, "M1MR02SD");
            Assert.Equal("7.000|3.000", EdenHost.Scalar("SELECT string_agg(ilosc::text, '|' ORDER BY id) FROM mg_kosztorys_poz WHERE nazwa = 'Rura' AND id_mg_kosztorys = :k", "k", est));

            // M1MR02SP puts the pipe's remaining 7 on the selected estimate document.
            M1Shipped.Run(lines, pipe, "M1MR02SP");
            Assert.Equal(7m, Convert.ToDecimal(Value("SELECT sum(ilosc) FROM mg_kosztorys_velsavik_poz WHERE id_mg_kosztorys_velsavik = :id", doc)));
            // M1BMR02SA then sets the estimate's status_realizacji to 1 and the pipe's ilosc_stan
            // to 7.
            M1Shipped.Run(lines, pipe, "M1BMR02SA", "Yes", "OK");
            Assert.Equal(1, Convert.ToInt32(Value("SELECT status_realizacji FROM mg_kosztorys WHERE id = :id", est)));
            Assert.Equal(7m, Convert.ToDecimal(Value("SELECT ilosc_stan FROM mg_kosztorys_poz WHERE id = :id", pipe)));

            EdenPanels.SelectRow(lines, "id", valve);
            // Selects the valve's whole grid row. The grid index used is one past the row number
            // the controller's Find returns.
            var row = lines.ControlPanelController.Find("id", valve);
            lines.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Rows(row + 1, row + 1), true);
            EdenHost.Dialogs.Clear();
            // "Yes" confirms the grouping and "Armatura" is typed as the group's name. The valve
            // line is then joined to a group of that name.
            EdenPanels.Click(lines, "M1BMR02RP", "Yes", "Armatura");
            Assert.Equal("Armatura", Value("SELECT g.nazwa FROM mg_kosztorys_poz p JOIN mg_kosztorys_grupy g ON g.id = p.id_mg_kosztorys_grupy WHERE p.id = :id", valve));

            // Generating a warehouse document from 'made', which already has status true, is
            // refused.
            Assert.Contains("Dokument magazynowy był już raz wygenerowany z tej pozycji", M1Shipped.Run(docs, made, "M1BMR02SB1G", "OK"));
            panel.MyForm.Dispose();
        }
            [Fact]
        public void KontrsprFindsByTheToolStripAndGivesANewContractorTheNextNumberOfTheFirmsLength()
        {
            EdenHost.Connect();
            // Contractor numbers are six characters, 000041 and 000042. A new one should get the
            // next number at that length.
            var alfa = Id("INSERT INTO kontr (nr_kontr, skrot, nazwa1, nip) VALUES ('000041', 'Alfakop', 'Alfakop sp. z o.o.', '5210000001')");
            Id("INSERT INTO kontr (nr_kontr, skrot, nazwa1, nip) VALUES ('000042', 'Betoniarz', 'Betoniarz SA', '7770000002')");
            var panel = M1Shipped.Open("edenkontrspr", "KONTRSPR");
            var tools = panel.ToolStrips.SelectMany(t => t.Items.Cast<ToolStripItem>()).ToList();
            // Typing "alfak" into the strip's short-name filter leaves only Alfakop's row.
            // Clearing it afterwards restores both rows for the add.
            tools.Single(i => i.Name == "KONTRSPR_askrot").Text = "alfak";
            Assert.Equal(1, panel.ControlPanelController.Count);
            tools.Single(i => i.Name == "KONTRSPR_askrot").Text = "";

            var controller = panel.ControlPanelController;
            EdenHost.Dialogs.Clear();
            // The new contractor gets only a short name. After the save it must have number 000043
            // and nazwa1 equal to "Gamma".
            EdenPanels.WithAnswers(() => { controller.AddNew(); return true; }, "OK");
            controller.SetCellValue("skrot", "Gamma");
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.Click(panel, "TBSTDSAVE", "OK");
            // On failure, the message shows the dialogs, every contractor row and whether the
            // controller is still editing.
            Assert.True("000043|Gamma".Equals(EdenHost.Scalar("SELECT nr_kontr || '|' || nazwa1 FROM kontr WHERE skrot = 'Gamma'")),
                Dialogs + " / " + EdenHost.Scalar("SELECT string_agg(concat_ws('|', id, nr_kontr, skrot, nazwa1, nip), ';') FROM kontr") + " / " + controller.IsEdit);

            EdenPanels.SelectRow(panel, "id", alfa);
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "OK");
            // "41" is shorter than the six-character numbers, so the save is refused and the
            // stored number stays 000041.
            controller.SetCellValue("nr_kontr", "41");
            EdenHost.Dialogs.Clear();
            panel.Grid.Focus();
            EdenPanels.Click(panel, "TBSTDSAVE", "OK");
            Assert.True(Dialogs.Contains("Niewłaściwa długość numeru księgowego - Popraw!!"), Dialogs);
            Assert.Equal("000041", Value("SELECT nr_kontr FROM kontr WHERE id = :id", alfa));
            controller.CancelEdit();
            panel.MyForm.Dispose();
        }
            [Fact]
        public void Mr01WritesTheMmAndZiReceiptsOfADocumentOnceAndOnlyWhereTheirTypeIsDeclared()
        {
            EdenHost.Connect();
            var a = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('A1', 'Główny')");
            var b = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('B1', 'Budowa')");
            // MM- links to MM+ through id_mg_dowody_mm, and ZI- links to ZI+ the same way. The
            // jobs below write the linked receipt type.
            var mmIn = Id("INSERT INTO mg_dowody (typdo, opera, nazwa) VALUES ('MM+', '1', 'Przesunięcie przychód')");
            var mmOut = Id("INSERT INTO mg_dowody (typdo, opera, nazwa, id_mg_dowody_mm) VALUES ('MM-', '2', 'Przesunięcie rozchód', :d)", "d", mmIn);
            var ziIn = Id("INSERT INTO mg_dowody (typdo, opera, nazwa) VALUES ('ZI+', '1', 'Zmiana indeksu przychód')");
            var ziOut = Id("INSERT INTO mg_dowody (typdo, opera, nazwa, id_mg_dowody_mm) VALUES ('ZI-', '2', 'Zmiana indeksu rozchód', :d)", "d", ziIn);
            // ZI+ is declared on warehouse 'a' only. MM+ is not yet declared on 'b', the
            // transfer's target.
            EdenHost.Execute("INSERT INTO mg_dowody_combo (id_mg_magazyny, id_mg_dowody) VALUES (:a, :zi)", "a", a, "zi", ziIn);
            var oldItem = Id("INSERT INTO mg_slin (indek, nazwa) VALUES ('ST-1', 'Stal stara')");
            var newItem = Id("INSERT INTO mg_slin (indek, nazwa) VALUES ('ST-2', 'Stal nowa')");
            // A transfer from 'a' to 'b' with two lines of the old item, 3 and 2, whose receipt
            // should total 5.
            var mm = Id("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_magazyny2, id_mg_dowody, opera, numer, data, rok_kal, mc_kal) VALUES (:a, :b, :d, '2', 5, '2026-04-01', 2026, 4)",
                "a", a, "b", b, "d", mmOut);
            // The index change has one line of 7 that moves the old item to the new one.
            var zi = Id("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, numer, data, rok_kal, mc_kal) VALUES (:a, :d, '2', 6, '2026-04-02', 2026, 4)", "a", a, "d", ziOut);
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, id_mg_slin_new, ilosc) VALUES (:mm, 1, :o, NULL, 3), (:mm, 2, :o, NULL, 2), " +
                "(:zi, 1, :o, :n, 7)", "mm", mm, "zi", zi, "o", oldItem, "n", newItem);
            var panel = M1Shipped.Open("edenmgdow", "MR01");

            // The first MM run is refused because MM+ is not declared on target 'b'. After the
            // declaration is inserted, the run creates the receipt.
            Assert.True(M1Shipped.Run(panel, mm, "M1MGDOWMM", "OK").Contains("Brak deklaracji dokumentu MM+ dla wybranego magazynu"));
            EdenHost.Execute("INSERT INTO mg_dowody_combo (id_mg_magazyny, id_mg_dowody) VALUES (:b, :mm)", "b", b, "mm", mmIn);
            var made = M1Shipped.Run(panel, mm, "M1MGDOWMM", "Yes", "OK");
            Assert.True(made.Contains("Dokument MM+ został utworzony"), made);
            // The receipt, reached through id_mg_velsavik_mm, has opera '1' and a second
            // warehouse, and its lines sum to 3 + 2 = 5.
            Assert.Equal(5m, Convert.ToDecimal(Value("SELECT sum(p.ilosc) FROM mg_velsavik v JOIN mg_velsavik_pozycje p ON p.id_mg_velsavik = v.id " +
                "WHERE v.id = (SELECT id_mg_velsavik_mm FROM mg_velsavik WHERE id = :id) AND v.id_mg_magazyny2 IS NOT NULL AND v.opera = '1'", mm)));
            // A third run is refused because the receipt already exists.
            Assert.Contains("Dokument MM+ już był utworzony", M1Shipped.Run(panel, mm, "M1MGDOWMM", "OK"));

            // The ZI+ receipt's single line carries the new item ST-2 with the full 7.
            made = M1Shipped.Run(panel, zi, "M1MGDOWZI", "Yes", "OK");
            Assert.True(made.Contains("Dokument ZI+ został utworzony"), made);
            Assert.Equal("ST-2 7.000", Value("SELECT s.indek || ' ' || p.ilosc FROM mg_velsavik_pozycje p JOIN mg_slin s ON s.id = p.id_mg_slin " +
                "WHERE p.id_mg_velsavik = (SELECT id_mg_velsavik_zi FROM mg_velsavik WHERE id = :id)", zi));
            panel.MyForm.Dispose();
        }
            [Fact]
        public void Mr01WritesADocumentsIssueInTheNextMonthAndWithdrawsIt()
        {
            EdenHost.Connect();
            var a = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('ZE', 'Zewnętrzny')");
            var issue = Id("INSERT INTO mg_dowody (typdo, opera, nazwa) VALUES ('RWZ', '2', 'Rozchód zewnętrzny')");
            // PZE links to the RWZ issue type. PZX has no link, so a document of that type cannot
            // produce an issue.
            var receipt = Id("INSERT INTO mg_dowody (typdo, opera, nazwa, id_mg_dowody_mm) VALUES ('PZE', '1', 'Przyjęcie zewnętrzne', :d)", "d", issue);
            var plain = Id("INSERT INTO mg_dowody (typdo, opera, nazwa) VALUES ('PZX', '1', 'Przyjęcie')");
            var doc = Id("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, numer, data) VALUES (:a, :d, '1', 8, '2026-01-20')", "a", a, "d", receipt);
            var other = Id("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, numer, data) VALUES (:a, :d, '1', 9, '2026-01-21')", "a", a, "d", plain);
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, nazwa, ilosc) VALUES (:v, 1, 'Cement', 12)", "v", doc);
            var panel = M1Shipped.Open("edenmgdowze", "MR01");

            // The unlinked document is refused with the missing-issue-declaration message.
            Assert.Contains("Brak deklaracji dokumentu rozchodowego.", M1Shipped.Run(panel, other, "M1MGDOWZE", "Yes", "OK"));
            // The receipt dated 2026-01-20 yields an issue of type RWZ dated 2026-02-01, the first
            // of the next month, carrying its 12 of cement.
            var made = M1Shipped.Run(panel, doc, "M1MGDOWZE", "Yes", "OK");
            Assert.True(made.Contains("Dokument został utworzony."), made);
            var next = Value("SELECT id_mg_velsavik_mm FROM mg_velsavik WHERE id = :id", doc);
            Assert.Equal("2026-02-01 RWZ 12.000", Value("SELECT v.data || ' ' || d.typdo || ' ' || p.ilosc FROM mg_velsavik v JOIN mg_dowody d ON d.id = v.id_mg_dowody " +
                "JOIN mg_velsavik_pozycje p ON p.id_mg_velsavik = v.id WHERE v.id = :id", next));

            // Running the same job again on the same document withdraws the issue, and its row is
            // deleted.
            made = M1Shipped.Run(panel, doc, "M1MGDOWZE", "Yes", "OK");
            Assert.True(made.Contains("Dokument został wycofany."), made);
            Assert.Equal(0L, Convert.ToInt64(Value("SELECT count(*) FROM mg_velsavik WHERE id = :id", next)));
            panel.MyForm.Dispose();
        }
            [Fact]
        public void Mr01AssignsAnIssueDocumentToAnOpenRepairOrderAndDetachesIt()
        {
            EdenHost.Connect();
            var reg = Id("INSERT INTO na_zlec_rejestry (rejestr, nazwa) VALUES ('NAP', 'Naprawy')");
            var open = Id("INSERT INTO na_zlec_naprawy (id_na_zlec_rejestry, numer, nr_rejestracyjny) VALUES (:r, 1, 'WA 1234')", "r", reg);
            var sale = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (1)");
            // This order has a sale attached, so assigning a document to it is refused.
            var invoiced = Id("INSERT INTO na_zlec_naprawy (id_na_zlec_rejestry, numer, id_mg_sprzedaz) VALUES (:r, 2, :s)", "r", reg, "s", sale);
            var store = Id("INSERT INTO mg_magazyny (magazyn) VALUES ('NAP')");
            // One issue-side document (opera '2') and one receipt-side document (opera '1'), each
            // with its type looked up by typdo.
            var rw = Id("INSERT INTO mg_velsavik (opera, numer, data, id_mg_magazyny, id_mg_dowody) VALUES ('2', 21, '2026-05-04', :m, (SELECT id FROM mg_dowody WHERE typdo = 'RWKOM'))", "m", store);
            var pz = Id("INSERT INTO mg_velsavik (opera, numer, data, id_mg_magazyny, id_mg_dowody) VALUES ('1', 22, '2026-05-04', :m, (SELECT id FROM mg_dowody WHERE typdo = 'PWKOM'))", "m", store);
            var panel = M1Shipped.Open("edenmr01nap", "MR01");

            // Opens the repair orders below the issue document. The invoiced order is refused and
            // the open one gets the document's id.
            var orders = M1Shipped.Spec(panel, rw, "M1MR01NAPSPEC", "MR01NAP");
            Assert.Contains("Do zlecenia już była wystawiona faktura", M1Shipped.Run(orders, invoiced, "M1MR01NAP", "Yes", "OK"));
            var done = M1Shipped.Run(orders, open, "M1MR01NAP", "Yes", "OK");
            Assert.True(done.Contains("Dokument został przypisany"), done);
            Assert.Equal(open, Convert.ToInt64(Value("SELECT id_na_zlec_naprawy FROM mg_velsavik WHERE id = :id", rw)));

            // The same orders are opened below the receipt document, where assignment is refused
            // for opera '1'.
            orders = M1Shipped.Spec(panel, pz, "M1MR01NAPSPEC", "MR01NAP");
            Assert.Contains("Tylko dokumenty rozchodowe lub przychodowo-rozchodowe", M1Shipped.Run(orders, open, "M1MR01NAP", "Yes", "OK"));

            // M1MR01NAPU on the main panel detaches the issue document and sets its order
            // reference back to NULL.
            done = M1Shipped.Run(panel, rw, "M1MR01NAPU", "Yes", "OK");
            Assert.True(done.Contains("Dokument został odłączony"), done);
            Assert.Equal(DBNull.Value, Value("SELECT id_na_zlec_naprawy FROM mg_velsavik WHERE id = :id", rw));
            panel.MyForm.Dispose();
        }
            [Fact]
        public void Bmr06dru1PrintsTheRequisitionsLinesWithTheirItemsLocationsAndIssuedQuantities()
        {
            EdenHost.Connect();
            var loc = Id("INSERT INTO mg_lokalizacja (miejsce) VALUES ('R1-P2')");
            // The item carries location R1-P2, which the print shows on the line.
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_lokalizacja) VALUES ('BL-05', 'Blacha 5 mm', :l)", "l", loc);
            var req = Id("INSERT INTO mg_zapotrzebowanie (rok_kal, numer) VALUES (2026, 31)");
            // Asked 2.5, issued 2: the print's last two columns show each.
            EdenHost.Execute("INSERT INTO mg_zapotrzebowanie_spec (id_mg_zapotrzebowanie, lporz, id_mg_slin, ilosc, ilosc_w) VALUES (:r, 1, :s, 2.5, 2)", "r", req, "s", item);
            var panel = M1Shipped.Open("edenbmr06dru", "MR06");
            EdenPanels.SelectRow(panel, "id", req);
            // Runs the print item on the selected requisition and collects the spooler's lines of
            // the p03 kind.
            var printer = EdenPanels.RunReportItem(panel, "M1BMR06DRU1", false);
            var lines = printer.myImage.Spooler.SelectMany(p => p.Value).Where(l => l.StartsWith("BMR06DRU1;p03;")).ToArray();
            // The fields are the line number 1, the item's index and name, an empty field, the
            // location, the asked quantity 2.50 and the issued quantity 2.00.
            Assert.Equal(new[] { "BMR06DRU1;p03;1;BL-05;Blacha 5 mm;;R1-P2;2.50;2.00;" }, lines);
            // A requisition with no project has no header row: the footer's boxes are still drawn, blank.
            Assert.Contains(printer.myImage.Spooler.SelectMany(p => p.Value), l => l.StartsWith("BMR06DRU1;STR;Podpis wydającego:;"));
            panel.MyForm.Dispose();
        }
    }
}
