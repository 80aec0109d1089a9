/*
 * Exercises the OCR05 release panel, its OCR05SPEC lines and the OCR02 receipt panel against a
 * live database. Each test seeds rows and opens the shipped panel with M1Shipped. It drives the
 * controller directly through BeginEdit, SetCellValue, Save and RunAlgorCv, then asserts both the
 * dialogs collected in EdenHost.Dialogs and the rows that reach the tables. The Save and BeginEdit
 * helpers clear the collected dialogs, answer prompts with OK and report success through IsEdit: a
 * refused save leaves the panel editing, and a refused edit never enters edit mode. Each finally
 * block disposes the form and deletes the release, line, weighing or receipt rows the test
 * inserted.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The galvanizing releases OCR05, edited with their own script (a year chosen on the tool strip, approved releases
    /// kept, a contractor kept once there are lines, a blocked one dropped), their lines OCR05SPEC (a return of goods not
    /// galvanized, `zwrot`, or a part release, `czesc`, not both) and the receipts OCR02's own script
    /// (228_m1_galvanizing_releases_returns.sql).</summary>
    [Collection("Eden")]
    public class M1GalvanizingReleaseReturnsTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>
        /// Saves with the form as the active window and the grid focused, then resets the active
        /// window. Success means the panel left edit mode, so a save refused with a message returns
        /// false and leaves the panel still editing.
        /// </summary>
        private static bool Save(MyControlPanel panel)
        {
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.Save(panel); return true; }, "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            return !panel.ControlPanelController.IsEdit;
        }

        /// <summary>
        /// All dialogs collected since the last clear, joined with ' | ', used as the text
        /// assertions search and as failure messages.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Selects the row by id and begins editing with any dialog answered OK; returns false when
        /// a refusal kept the panel out of edit mode.
        /// </summary>
        private static bool BeginEdit(MyControlPanel panel, object id)
        {
            EdenPanels.SelectRow(panel, "id", id);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; }, "OK");
            return panel.ControlPanelController.IsEdit;
        }

        [Fact]
        public void Ocr05AddsInTheYearChosenAndKeepsAnApprovedRelease()
        {
            EdenHost.Connect();
            var year = DateTime.Now.Year;
            // An approved release: status 1 with a null icolor, in a year other than the current
            // one.
            var approved = Id("INSERT INTO ocynk.oc_wydanie (status, icolor, rok_kal, numer) VALUES (1, NULL, 2032, 1)");
            var master = M1Shipped.Open("edenocr05rok", "OCR05");
            try
            {
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(master, "TBSTDADD", "OK");
                Assert.Contains("Nie można dodawać wydania towaru. Najpierw wybierz właściwy rok", Dialogs);
                Assert.False(master.ControlPanelController.IsEdit);
                ((ToolStripComboBox)EdenPanels.FindItem(master, "OCR05_rok_kal")).ComboBox.SelectedValue = year.ToString();
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { master.ControlPanelController.AddNew(); return true; }, "OK");
                Assert.True(master.ControlPanelController.IsEdit, Dialogs);
                Assert.Equal(year, Convert.ToInt32(master.ControlPanelController.GetCellValue("rok_kal")));
                // A new release is open, not approved (an empty icolor).
                Assert.Equal(8, Convert.ToInt32(master.ControlPanelController.GetCellValue("icolor")));
                master.ControlPanelController.CancelEdit();

                // Editing the approved release is refused, with the approval message.
                Assert.False(BeginEdit(master, approved));
                Assert.Contains("Wydanie towaru zatwierdzone - nie można poprawiać", Dialogs);
                EdenHost.Dialogs.Clear();
                // The delete is confirmed with Yes yet still refused, and the count read
                // afterwards proves the row survived.
                EdenPanels.Click(master, "TBSTDDELETE", "Yes", "OK");
                Assert.Contains("Wydanie towaru zatwierdzone - nie można kasować", Dialogs);
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM ocynk.oc_wydanie WHERE id = :w", "w", approved));
            }
            finally
            {
                master.MyForm.Dispose();
                // Removed here because the panel refused to delete it.
                EdenHost.Execute("DELETE FROM ocynk.oc_wydanie WHERE id = :w", "w", approved);
            }
        }

        [Fact]
        public void Ocr05KeepsTheContractorOfAReleaseWithLinesAndDropsABlockedOne()
        {
            EdenHost.Connect();
            // Inserts a kontr row with the given NIP, short name and blokada_ksi flag, plus a
            // kontr_perso row pointing to it, in one statement. It returns the kontr_perso id that
            // releases refer to.
            long Contractor(string nip, string shortName, bool blocked) => Convert.ToInt64(EdenHost.Scalar(
                "WITH k AS (INSERT INTO kontr (nip, skrot, blokada_ksi) VALUES (:n, :s, :b) RETURNING id) INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id",
                "n", nip, "s", shortName, "b", blocked));
            var first = Contractor("5550002281", "OCYNK-A", false);
            var second = Contractor("5550002282", "OCYNK-B", false);
            var blocked = Contractor("5550002283", "OCYNK-ZABL", true);
            // A release with a line under the first contractor, whose contractor must not change.
            var withLines = Id("INSERT INTO ocynk.oc_wydanie (status, icolor, rok_kal, numer, id_kontr_perso) VALUES (0, 1, 2034, 1, :k)", "k", first);
            EdenHost.Execute("INSERT INTO ocynk.oc_wydanie_spec (id_oc_wydanie, lporz, nazwa) VALUES (:w, 1, 'Brama')", "w", withLines);
            // The same contractor with no lines, so its contractor may change.
            var empty = Id("INSERT INTO ocynk.oc_wydanie (status, icolor, rok_kal, numer, id_kontr_perso) VALUES (0, 1, 2034, 2, :k)", "k", first);
            var master = M1Shipped.Open("edenocr05kontr", "OCR05");
            var controller = master.ControlPanelController;
            try
            {
                Assert.True(BeginEdit(master, withLines), Dialogs);
                controller.SetCellValue("id_kontr_perso", second);
                // The save is refused, and the stored id_kontr_perso stays the first contractor.
                Assert.False(Save(master));
                Assert.Contains("Zmiana kontrahenta niemożliwa  - są już odnotowane wydane pozycje", Dialogs);
                controller.CancelEdit();
                Assert.Equal(first, Convert.ToInt64(EdenHost.Scalar("SELECT id_kontr_perso FROM ocynk.oc_wydanie WHERE id = :w", "w", withLines)));

                // Without lines: a contractor blocked from posting is dropped; another is shown (f_id_kontr_perso) and saved.
                Assert.True(BeginEdit(master, empty), Dialogs);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() =>
                {
                    // The value is set between RunAlgorCv calls with 1 and 3 on id_kontr_perso,
                    // and the dialogs they raise are answered OK.
                    controller.RunAlgorCv(1, "id_kontr_perso");
                    controller.SetCellValue("id_kontr_perso", blocked);
                    controller.RunAlgorCv(3, "id_kontr_perso");
                    return true;
                }, "OK");
                // The message names the blocked contractor by its short name, and the cell is
                // emptied.
                Assert.Contains("OCYNK-ZABL", Dialogs);
                Assert.True(EdenHost.Dialogs.Count > 0 && Dialogs.Contains("jest zablokowany do księgowania"), Dialogs);
                Assert.True(IsEmpty(controller.GetCellValue("id_kontr_perso")));
                EdenPanels.WithAnswers(() =>
                {
                    controller.RunAlgorCv(1, "id_kontr_perso");
                    controller.SetCellValue("id_kontr_perso", second);
                    controller.RunAlgorCv(3, "id_kontr_perso");
                    return true;
                }, "OK");
                // f_id_kontr_perso takes the chosen kontr_perso id, and the save stores it.
                Assert.Equal(second, Convert.ToInt64(controller.GetCellValue("f_id_kontr_perso")));
                Assert.True(Save(master), Dialogs);
                Assert.Equal(second, Convert.ToInt64(EdenHost.Scalar("SELECT id_kontr_perso FROM ocynk.oc_wydanie WHERE id = :w", "w", empty)));
            }
            finally
            {
                master.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ocynk.oc_wydanie_spec WHERE id_oc_wydanie = :w; DELETE FROM ocynk.oc_wydanie WHERE id IN (:w, :e)", "w", withLines, "e", empty);
            }
        }

        /// <summary>
        /// A cleared cell may come back as null or as DBNull, so both count as empty.
        /// </summary>
        private static bool IsEmpty(object value) => value == null || value is DBNull;

        [Fact]
        public void Ocr02OpensWithItsOwnScriptOnReceiptsWithAndWithoutAContractor()
        {
            EdenHost.Connect();
            // One receipt refers to kontr_perso 8 and the other has no contractor.
            var plant = Id("INSERT INTO ocynk.oc_przyjecie (status, icolor, id_kontr_perso) VALUES (0, 1, 8)");
            var none = Id("INSERT INTO ocynk.oc_przyjecie (status, icolor) VALUES (0, 1)");
            var master = M1Shipped.Open("edenocr02own", "OCR02");
            try
            {
                // Moves from the receipt without a contractor to the other and back, so each
                // direction is checked to raise no dialog.
                foreach (var receipt in new[] { none, plant, none })
                {
                    EdenHost.Dialogs.Clear();
                    EdenPanels.SelectRow(master, "id", receipt);
                    Application.DoEvents();
                    Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                }
            }
            finally
            {
                master.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ocynk.oc_przyjecie WHERE id IN (:p, :n)", "p", plant, "n", none);
            }
        }

        [Fact]
        public void Ocr05specSavesAReturnLineAndRefusesOneBothReturnedAndPartlyReleased()
        {
            EdenHost.Connect();
            var release = Id("INSERT INTO ocynk.oc_wydanie (status, icolor, rok_kal) VALUES (0, 1, 2031)");
            var line = Id("INSERT INTO ocynk.oc_wydanie_spec (id_oc_wydanie, lporz, nazwa, ilosc, odliczyc, ilosc_kg) VALUES (:w, 1, 'Balustrada', 50, 5, 45)", "w", release);
            var master = M1Shipped.Open("edenocr05zwrot", "OCR05");
            try
            {
                var lines = M1Shipped.Spec(master, release, "M1OCR05SPEC", "OCR05SPEC");
                EdenPanels.SelectRow(lines, "id", line);
                var controller = lines.ControlPanelController;
                controller.BeginEdit();
                Assert.True(controller.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                // With both flags set, the save must be refused and the stored flags must stay
                // false:false.
                controller.SetCellValue("zwrot", true);
                controller.SetCellValue("czesc", true);
                Assert.False(Save(lines));
                Assert.Contains("Nie można jednocześnie zaznaczyć 'Wydania częściowego' i 'Zwrot towaru'", string.Join(" | ", EdenHost.Dialogs));
                // Booleans concatenated with text read back as 'true' or 'false'.
                Assert.Equal("false:false", EdenHost.Scalar("SELECT zwrot || ':' || czesc FROM ocynk.oc_wydanie_spec WHERE id = :l", "l", line));

                // Clearing czesc leaves only zwrot set, and that save succeeds.
                controller.SetCellValue("czesc", false);
                Assert.True(Save(lines), string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal("true:false", EdenHost.Scalar("SELECT zwrot || ':' || czesc FROM ocynk.oc_wydanie_spec WHERE id = :l", "l", line));
            }
            finally
            {
                master.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ocynk.oc_wydanie_spec WHERE id_oc_wydanie = :w; DELETE FROM ocynk.oc_wydanie WHERE id = :w", "w", release);
            }
        }

        [Fact]
        public void Ocr05specKeepsTheQuantityOfAWeighedLineAndTheLinesOfAnApprovedRelease()
        {
            EdenHost.Connect();
            var release = Id("INSERT INTO ocynk.oc_wydanie (status, icolor, rok_kal) VALUES (0, 1, 2035)");
            var weighed = Id("INSERT INTO ocynk.oc_wydanie_spec (id_oc_wydanie, lporz, nazwa, ilosc) VALUES (:w, 1, 'Słup', 300)", "w", release);
            var plain = Id("INSERT INTO ocynk.oc_wydanie_spec (id_oc_wydanie, lporz, nazwa, ilosc) VALUES (:w, 2, 'Rama', 40)", "w", release);
            // A double weighing (900 and 600) is recorded against the Słup line by table name and
            // id; the Rama line has none.
            EdenHost.Execute("INSERT INTO wazenia (name_table, id_table, waga_1, waga_2) VALUES ('ocynk.oc_wydanie_spec', :l, 900, 600)", "l", weighed);
            var approved = Id("INSERT INTO ocynk.oc_wydanie (status, icolor, rok_kal) VALUES (1, NULL, 2035)");
            var closed = Id("INSERT INTO ocynk.oc_wydanie_spec (id_oc_wydanie, lporz, nazwa, ilosc) VALUES (:w, 1, 'Krata', 10)", "w", approved);
            var master = M1Shipped.Open("edenocr05waga", "OCR05");
            try
            {
                var lines = M1Shipped.Spec(master, release, "M1OCR05SPEC", "OCR05SPEC");
                var controller = lines.ControlPanelController;
                // A release without a contractor draws its lines' weighing (PrzyjecieWydanieTowaruSpec's Draw) with no error box.
                Assert.DoesNotContain("Błąd przy wykonywaniu algorytmu", Dialogs);
                // A weighed line's quantity follows from the weighing panel; a line never weighed takes a new one.
                Assert.True(BeginEdit(lines, weighed), Dialogs);
                // Changing the weighed line's quantity to 310 is refused.
                controller.SetCellValue("ilosc", 310m);
                Assert.False(Save(lines));
                Assert.Contains("Nie można zmienić ilości, jeżeli zostało wykonane ważenie podwójne.", Dialogs);
                // Cancelling drops the refused 310 before the other line is edited.
                controller.CancelEdit();
                Assert.True(BeginEdit(lines, plain), Dialogs);
                controller.SetCellValue("ilosc", 45m);
                Assert.True(Save(lines), Dialogs);
                // Stored quantities in lporz order: Słup keeps 300 and Rama now has 45.
                Assert.Equal("300.000:45.000", EdenHost.Scalar("SELECT string_agg(round(ilosc, 3)::text, ':' ORDER BY lporz) FROM ocynk.oc_wydanie_spec WHERE id_oc_wydanie = :w", "w", release));

                // An approved release's lines are not edited.
                lines = M1Shipped.Spec(master, approved, "M1OCR05SPEC", "OCR05SPEC");
                // A line of the approved release cannot be edited.
                Assert.False(BeginEdit(lines, closed));
                Assert.Contains("Wydanie towaru zatwierdzone - nie można poprawiać pozycji", Dialogs);
            }
            finally
            {
                master.MyForm.Dispose();
                // Deletes the weighing first, then the lines, then both releases.
                EdenHost.Execute("DELETE FROM wazenia WHERE id_table = :l AND name_table = 'ocynk.oc_wydanie_spec'; DELETE FROM ocynk.oc_wydanie_spec WHERE id_oc_wydanie IN (:w, :a); " +
                    "DELETE FROM ocynk.oc_wydanie WHERE id IN (:w, :a)", "l", weighed, "w", release, "a", approved);
            }
        }
    }
}
