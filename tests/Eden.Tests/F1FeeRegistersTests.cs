/*
 * Tests the OPL fee-register panels by seeding rows in SQL, logging in, opening a panel, choosing
 * a sewer on its tool strip and then adding, editing or saving with canned answers. The checks
 * cover the dialogs recorded in EdenHost.Dialogs and the values stored afterwards. Several tests
 * temporarily change the edenf1 user's osoba and is_service and set fixed values back in finally,
 * and they add sewers to wpx_zlew for the run. The recorded dialogs are cleared before a step
 * whose messages are checked, so older messages cannot satisfy a check.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's fee registers (Opłaty i kraty): the fixed fees OPL41 with their terms OPL41T and letter BOPL41INF, the payers OPL31 with their raised fees OPL80 (OPL80A by sewer),
    /// the variable fees OPL41Z, the quarter's fees OPL62A and the registers' flow and rate rules, from their shipped tabs.</summary>
    [Collection("Eden")]
    public class F1FeeRegistersTests
    {
        /// <summary>
        /// All recorded dialog texts in one string, searched by the checks and shown when a check
        /// fails.
        /// </summary>
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>The sewer chosen on the panel's tool strip, and the panel's rows of it loaded.</summary>
        private static void ChooseSewer(MyControlPanel panel, string combo, string zlew)
        {
            // The combo is found on the panel's tool strip by its item name and cast to a
            // ToolStripComboBox.
            var item = (ToolStripComboBox)EdenPanels.FindItem(panel, combo);
            item.ComboBox.SelectedValue = zlew;
            panel.ControlPanelController.ReloadData(true);
        }

        [Fact]
        public void Opl41AddsOnlyInAChosenSewerRefusesALockedFeeAndSplitsTheYearsFeeOverItsTerms()
        {
            F1AlgorTests.LogIn();
            // A user who is not a service user (one is made as such).
            EdenHost.Execute("UPDATE iksys.users SET osoba = real_name, is_service = false WHERE user_name = 'edenf1'");
            try
            {
                // Clears fees left under ZF41 so the sewer holds exactly the two seeded below.
                EdenHost.Execute("DELETE FROM wpx_oplaty_rejestr WHERE zlew = 'ZF41'");
                EdenHost.Execute("INSERT INTO wpx_zlew (oddz, zlew, zlew_nazwa) VALUES ('T1', 'ZF41', 'Zlewnia testowa')");
                // rok_ksi is set only on this fee, which is the one expected to be locked against
                // editing.
                var locked = F1AlgorTests.Id("INSERT INTO wpx_oplaty_rejestr (oddz, zlew, lporz, osoba, rok, oplata_rok, rok_ksi) VALUES ('T1', 'ZF41', 1, 'Nowak', 2026, 100, 2026)");
                var fee = F1AlgorTests.Id("INSERT INTO wpx_oplaty_rejestr (oddz, zlew, lporz, osoba, rok, oplata_rok) VALUES ('T1', 'ZF41', 2, 'Kowal', 2026, 1000)");
                var panel = F1AlgorTests.OpenPanel("MMF1OPL41", "OPL41");
                var controller = panel.ControlPanelController;

                // No sewer chosen yet: no new fee (A04).
                EdenPanels.WithAnswers(() => { controller.AddNew(); return true; }, "OK");
                Assert.True(Dialogs().Contains("Wybierz najpierw zlewnie"), "A04: " + Dialogs());
                Assert.False(controller.IsEdit);

                ChooseSewer(panel, "OPL41_zlew", "ZF41");
                // Two rows: the locked fee and the open one.
                Assert.Equal(2, controller.Count);
                // A fee accounting took is not edited by a user who is not a service user (A06).
                EdenHost.Dialogs.Clear();
                EdenPanels.SelectRow(panel, "id", locked);
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "OK");
                Assert.True(Dialogs().Contains("Rekord został zablokowany przez księgowość"), "A06: " + Dialogs());
                Assert.False(controller.IsEdit);

                // The terms below the fee take the quarters' dates (A01).
                EdenPanels.SelectRow(panel, "id", fee);
                EdenPanels.Click(panel, "F1OPL41T");
                // Lets the form process the click so that the terms tab is built before it is
                // looked up.
                Application.DoEvents();
                var terms = (MyControlPanel)DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, "OPL41T");
                // For 2026 the four terms are the last days of April, July and October and of
                // January 2027; concat_ws would drop a NULL date, so all four must be set.
                Assert.Equal("2026-04-30 2026-07-31 2026-10-31 2027-01-31",
                    EdenHost.Scalar("SELECT concat_ws(' ', termp1, termp2, termp3, termp4) FROM wpx_oplaty_rejestr WHERE id = :i", "i", fee));

                // Amounts that miss the year's fee are refused (A09), unsaved.
                var tc = terms.ControlPanelController;
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                terms.Grid.Focus();
                EdenHost.Dialogs.Clear();
                // 600 plus 300 is 900, not the year's 1000, so the save is refused.
                EdenPanels.WithAnswers(() => { tc.BeginEdit(); tc.SetCellValue("kwota1", 600m); tc.SetCellValue("kwota2", 300m); tc.Save(terms); return true; }, "OK");
                Assert.True(Dialogs().Contains("Suma kwot nie jest zgodna z  opłatą roczną równą 1000"), Dialogs());
                tc.CancelEdit();
                // After the refused save and the cancel, kwota1 is still NULL in the database.
                Assert.Equal(true, EdenHost.Scalar("SELECT kwota1 IS NULL FROM wpx_oplaty_rejestr WHERE id = :i", "i", fee));

                // A right split is saved; the terms with no amount lose their dates (A10).
                EdenHost.Dialogs.Clear();
                // 600 plus 400 equals the 1000 fee, so this split is stored.
                EdenPanels.WithAnswers(() => { tc.BeginEdit(); tc.SetCellValue("kwota1", 600m); tc.SetCellValue("kwota2", 400m); tc.Save(terms); return true; }, "OK");
                // concat_ws skips NULLs, so coalesce turns the cleared third and fourth dates into
                // dashes and keeps the positions visible.
                Assert.Equal("600.00 400.00 2026-04-30 2026-07-31 - -",
                    EdenHost.Scalar("SELECT concat_ws(' ', kwota1, kwota2, termp1, termp2, coalesce(termp3::text, '-'), coalesce(termp4::text, '-')) FROM wpx_oplaty_rejestr WHERE id = :i", "i", fee));
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                panel.MyForm.Dispose();
            }
            finally
            {
                // Sets osoba to NULL and is_service to true as fixed values, not to whatever they
                // held before the test.
                EdenHost.Execute("UPDATE iksys.users SET osoba = NULL, is_service = true WHERE user_name = 'edenf1'");
                EdenHost.Execute("DELETE FROM wpx_zlew WHERE zlew = 'ZF41'");
            }
        }

        [Fact]
        public void Bopl41infFillsBothLettersOfTheFeeFromTheSewersStoredTemplate()
        {
            // A fresh directory per run, named with a GUID, holds the template and the letters
            // written from it.
            var directory = Path.Combine(Path.GetTempPath(), "opl41-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            // The sewer's template, stored deflated as a large object under its branch, sewer and "1" (a .docx: the
            // DocIO stand-in reads no binary .doc).
            var template = new Syncfusion.DocIO.DLS.WordDocument();
            // The words ZNAK, RODZAJ, OSOBA, ROK and OPLATA in the sentence are the markers that
            // the asserted letters show replaced.
            template.AddSection().AddParagraph().AppendText("Sprawa ZNAK: RODZAJ dla OSOBA, ROK: OPLATA zł.");
            template.Save(Path.Combine(directory, "wzor.docx"));
            var packed = new MemoryStream();
            // leaveOpen is true so the MemoryStream outlives the DeflateStream; disposing the
            // DeflateStream flushes the compressed bytes that ToArray reads below.
            using (var deflate = new System.IO.Compression.DeflateStream(packed, System.IO.Compression.CompressionMode.Compress, true))
            {
                var bytes = File.ReadAllBytes(Path.Combine(directory, "wzor.docx"));
                deflate.Write(bytes, 0, bytes.Length);
            }
            F1AlgorTests.LogIn();
            // Deletes an existing config for this sewer, so the insert below leaves exactly one.
            EdenHost.Execute("DELETE FROM wpx_oplaty_config WHERE oddz = 'T2' AND zlew = 'ZI41'");
            EdenHost.Execute("INSERT INTO wpx_zlew (oddz, zlew, zlew_nazwa) VALUES ('T2', 'ZI41', 'Zlewnia listów')");
            // kompresja true marks the stored bytes as deflated, matching how the bytes were
            // packed above.
            EdenHost.Execute("INSERT INTO largeobject (name_table, opis, kopia, extension, kompresja, oid) VALUES ('wpx_oplaty_config', 'T2ZI411', 0, 'docx', true, lo_from_bytea(0, :b))",
                "b", packed.ToArray());
            // path_info1 contains LPORZ and OSOBA, which appear filled in the expected file names
            // as 5 and Lis.
            EdenHost.Execute("INSERT INTO wpx_oplaty_config (oddz, zlew, path_wzor1, path_info1, refer1, refer7, pole_int1, pole_int2) VALUES ('T2', 'ZI41', :w, :i, 'stare', 'info7', 0, 1)",
                "w", Path.Combine(directory, "wzor.docx"), "i", Path.Combine(directory, "info_LPORZ_OSOBA.docx"));
            // oplata_rok 120.5 is expected in the letters as 120.50, and lporz 5 appears in the
            // case mark T2/ZI41/5.
            var fee = F1AlgorTests.Id("INSERT INTO wpx_oplaty_rejestr (oddz, zlew, lporz, osoba, rok, oplata_rok, anuluj) VALUES ('T2', 'ZI41', 5, 'Lis', 2021, 120.5, false)");
            var panel = F1AlgorTests.OpenPanel("MMF1OPL41", "OPL41");
            try
            {
                ChooseSewer(panel, "OPL41_zlew", "ZI41");
                EdenPanels.SelectRow(panel, "id", fee);
                EdenPanels.Click(panel, "F1OPL41INF");

                // From 2020 the letter is named by refer7, the second by its "_20" name, each with the year; the markers filled in.
                var text = new Func<string, string>(name => new Syncfusion.DocIO.DLS.WordDocument(Path.Combine(directory, name)).Sections[0].Paragraphs[0].Text);
                // On failure the message lists the dialogs and the directory's files, which shows
                // what name was written instead.
                Assert.True(File.Exists(Path.Combine(directory, "info7_5_Lis2021.docx")), Dialogs() + " | " + string.Join(" ", Directory.GetFiles(directory)));
                Assert.Equal("Sprawa T2/ZI41/5: informacja dla Lis, 2021: 120.50 zł.", text("info7_5_Lis2021.docx"));
                Assert.Equal("Sprawa T2/ZI41/5: zawiadomienie dla Lis, 2021: 120.50 zł.", text("info7_20_5_Lis2021.docx"));
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            }
            finally
            {
                panel.MyForm.Dispose();
                Directory.Delete(directory, true);
                // Unlinks the template's large object before its largeobject row is deleted.
                EdenHost.Execute("SELECT lo_unlink(oid) FROM largeobject WHERE opis = 'T2ZI411'");
                EdenHost.Execute("DELETE FROM largeobject WHERE opis = 'T2ZI411'");
                EdenHost.Execute("DELETE FROM wpx_zlew WHERE zlew = 'ZI41'");
            }
        }

        [Fact]
        public void VariableAndQuarterFeesRefuseALockedFeeAndWarnOfAClaim()
        {
            F1AlgorTests.LogIn();
            // A variable fee with rok_ksi set, expected to refuse an edit as the fixed fee did.
            var locked = F1AlgorTests.Id("INSERT INTO wpx_oplaty_rejestr_zmienne (oddz, zlew, lporz, rok, oplata_rok, rok_ksi) VALUES ('T3', 'ZZ41', 1, 2026, 10, 2026)");
            var variable = F1AlgorTests.OpenPanel("MMF1OPL41Z", "OPL41Z");
            var vc = variable.ControlPanelController;
            EdenPanels.SelectRow(variable, "id", locked);
            EdenPanels.WithAnswers(() => { vc.BeginEdit(); return true; }, "OK");
            Assert.True(Dialogs().Contains("Rekord został zablokowany przez księgowość"), "A06: " + Dialogs());
            Assert.False(vc.IsEdit);
            variable.MyForm.Dispose();

            // Only osoba is set here; is_service stays as it was.
            EdenHost.Execute("UPDATE iksys.users SET osoba = real_name WHERE user_name = 'edenf1'");
            EdenHost.Execute("INSERT INTO wpx_zlew (oddz, zlew, zlew_nazwa) VALUES ('T3', 'ZK62', 'Zlewnia kwartalna')");
            try
            {
                var quarter = F1AlgorTests.Id("INSERT INTO wpx_oplaty (oddz, zlew, lporz, osoba, rok, nr_kwartal, oplata_kw) VALUES ('T3', 'ZK62', 1, 'Sowa', 2026, 2, 40)");
                var panel = F1AlgorTests.OpenPanel("MMF1OPL62A", "OPL62A");
                var controller = panel.ControlPanelController;
                // As on OPL41, adding before a sewer is chosen is refused.
                EdenPanels.WithAnswers(() => { controller.AddNew(); return true; }, "OK");
                Assert.True(Dialogs().Contains("Wybierz najpierw zlewnie"), "A04: " + Dialogs());
                Assert.False(controller.IsEdit);

                // Activates the form and focuses the grid before the save that follows.
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                panel.Grid.Focus();
                // A claim is saved with its warning that it is posted whatever its amount (A09).
                ChooseSewer(panel, "OPL62A_zlew", "ZK62");
                EdenPanels.SelectRow(panel, "id", quarter);
                EdenHost.Dialogs.Clear();
                // Marks the quarter fee as a claim and saves it in one step, with OK ready for the
                // warning.
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); controller.SetCellValue("reklamacja", true); controller.Save(panel); return true; }, "OK");
                // Either of two wordings of the warning is accepted.
                Assert.True(Dialogs().Contains("zostanie zaksięgowana bez względu na kwotę") || Dialogs().Contains("będzie zaksięgowana bez względu na kwotę"), Dialogs());
                // The claim flag is stored despite the warning.
                Assert.Equal(true, EdenHost.Scalar("SELECT reklamacja FROM wpx_oplaty WHERE id = :i", "i", quarter));
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                panel.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("UPDATE iksys.users SET osoba = NULL WHERE user_name = 'edenf1'");
                EdenHost.Execute("DELETE FROM wpx_zlew WHERE zlew = 'ZK62'");
            }
        }

        [Fact]
        public void Opl31KeepsThePayersVariableFeesForHisRaisedFeesWhichRefuseALockAndOpl80aAddsOnlyInAChosenSewer()
        {
            F1AlgorTests.LogIn();
            var payer = F1AlgorTests.Id("INSERT INTO wpx_oplaty_uzytkownik (nr_uzytk, nazwa1) VALUES ('U-31', 'Użytkownik ścieków')");
            var other = F1AlgorTests.Id("INSERT INTO wpx_oplaty_uzytkownik (nr_uzytk, nazwa1) VALUES ('U-32', 'Inny')");
            // Both payers get a variable register in the same sewer, so only the payer link can
            // tell their fees apart.
            var register = F1AlgorTests.Id("INSERT INTO wpx_oplaty_ewidencja_zmienne (id_wpx_oplaty_uzytkownik, oddz, zlew, rodz_oplaty) VALUES (:u, 'T5', 'ZP80', 'S')", "u", payer);
            var otherRegister = F1AlgorTests.Id("INSERT INTO wpx_oplaty_ewidencja_zmienne (id_wpx_oplaty_uzytkownik, oddz, zlew, rodz_oplaty) VALUES (:u, 'T5', 'ZP80', 'S')", "u", other);
            var variable = F1AlgorTests.Id("INSERT INTO wpx_oplaty_rejestr_zmienne (id_wpx_oplaty_ewidencja_zmienne, oddz, zlew, lporz, rok) VALUES (:e, 'T5', 'ZP80', 8, 2026)", "e", register);
            var otherVariable = F1AlgorTests.Id("INSERT INTO wpx_oplaty_rejestr_zmienne (id_wpx_oplaty_ewidencja_zmienne, oddz, zlew, lporz, rok) VALUES (:e, 'T5', 'ZP80', 9, 2026)", "e", otherRegister);
            // The raised fee has rok_ksi set, which makes it the locked row checked below.
            var raised = F1AlgorTests.Id("INSERT INTO wpx_oplaty_rejestr_podwyzszona (id_wpx_oplaty_uzytkownik, id_wpx_oplaty_rejestr_zmienne, oddz, zlew, lporz, rok, oplata_rok, rok_ksi) " +
                "VALUES (:u, :v, 'T5', 'ZP80', 8, 2026, 300, 2026)", "u", payer, "v", variable);
            var payers = F1AlgorTests.OpenPanel("MMF1OPL31", "OPL31");
            EdenPanels.SelectRow(payers, "id", payer);
            EdenPanels.Click(payers, "F1OPL80");
            Application.DoEvents();
            // The raised-fees panel is found inside the tab that the click opened.
            var fees = (MyControlPanel)DalvofenBuilder.FindBottomControl(payers.MyForm.TabControl.SelectedTab, "OPL80");
            // The payer chosen (A03 at the row) is kept for the raised fees' list of his variable fees.
            EdenPanels.SelectRow(payers, "id", other);
            // Selecting the other payer and then this one again makes the row change, so the
            // chosen payer is written again.
            EdenPanels.SelectRow(payers, "id", payer);
            // The view value :OPL31IDUZYT must hold the payer's id after the reselection.
            Assert.Equal(payer, Convert.ToInt64(payers.MyForm.ReadView(":OPL31IDUZYT")));
            // The variable-fee column's choices are printed as text; each item starts with "["
            // followed by its id and a comma.
            var choices = string.Join(" ", ((System.Collections.IEnumerable)fees.Grid.GetColStyleInfo("id_wpx_oplaty_rejestr_zmienne").DataSource).Cast<object>());
            // The comma after the id keeps, for example, id 12 from matching an item for 123; only
            // this payer's variable fee may be offered.
            Assert.True(choices.Contains("[" + variable + ",") && !choices.Contains("[" + otherVariable + ","), choices);
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());

            // His raised fee accounting took is not edited (A06).
            EdenPanels.SelectRow(fees, "id", raised);
            EdenPanels.WithAnswers(() => { fees.ControlPanelController.BeginEdit(); return true; }, "OK");
            Assert.True(Dialogs().Contains("Rekord został zablokowany przez księgowość"), "A06: " + Dialogs());
            Assert.False(fees.ControlPanelController.IsEdit);
            payers.MyForm.Dispose();

            // OPL80A lists raised fees by sewer and, like the other panels, refuses AddNew until a
            // sewer is chosen.
            var all = F1AlgorTests.OpenPanel("MMF1OPL80A", "OPL80A");
            EdenPanels.WithAnswers(() => { all.ControlPanelController.AddNew(); return true; }, "OK");
            Assert.True(Dialogs().Contains("Wybierz najpierw zlewnie"), "A04: " + Dialogs());
            Assert.False(all.ControlPanelController.IsEdit);
            all.MyForm.Dispose();
        }

        [Fact]
        public void FeeRegistersFillAnEmptyFlowPerSecondAndRateFromTheUnitAndKindOfFee()
        {
            F1AlgorTests.LogIn();
            foreach (var name in new[] { "OPL01", "OPL01Z" })
            {
                // OPL01 works on the fixed registers and OPL01Z on the variable ones, and the same
                // checks run on each.
                var table = name == "OPL01" ? "wpx_oplaty_ewidencja" : "wpx_oplaty_ewidencja_zmienne";
                // A flow of 7200 m3/h with m3s left empty, and fee kind S.
                var row = F1AlgorTests.Id("INSERT INTO " + table + " (oddz, zlew, nr_decyzji, rodz_oplaty, jmiar_pw, max_ilosc_pw) VALUES ('T4', 'ZE01', 'D/1', 'S', 'm3/h', 7200)");
                var panel = F1AlgorTests.OpenPanel("MMF1" + name, name);
                var controller = panel.ControlPanelController;
                EdenPanels.SelectRow(panel, "id", row);
                controller.BeginEdit();
                // Runs routine 1 of each column's script, once for the flow per second and once
                // for the rate.
                controller.RunAlgorCv(1, "m3s");
                controller.RunAlgorCv(1, "stawka_zl");
                // 7200 m3/h is 2 m3/s; a fee of kind S is 250 zł.
                Assert.Equal(2m, Convert.ToDecimal(controller.GetCellValue("m3s")));
                Assert.Equal(250m, Convert.ToDecimal(controller.GetCellValue("stawka_zl")));
                // Cancelling keeps the computed values out of the database.
                controller.CancelEdit();
                panel.MyForm.Dispose();
            }
        }
    }
}
