/*
 * Drives the MMF1 finance panels through their controllers against the database. Each test logs
 * in, inserts its own rows and reads back their ids with Id. It then opens a panel, or the detail
 * panel a master's item opens through Spec, selects the row, and runs the action with answers
 * ready for its message boxes. A refused action is checked three ways: by the one message it
 * leaves in EdenHost.Dialogs, by IsEdit staying false, and by the row left in the table. Computed
 * values are read from the edited cells, and the edit is then cancelled so nothing is saved.
 * Dialogs is cleared before each checked action so the counts take in only that action's messages.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Utils;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's finance and purchase panels on MMF1: the contracts register ZS08 and its annexes ZS08S (AvZakup, CvZakup), the interest note lines FR04S (AvFinanse, CvFinanse).</summary>
    [Collection("Eden")]
    public class F1FinancePurchasePanelsTests
    {
        /// <summary>
        /// Appends RETURNING id, so sql must be a single INSERT. The pairs pass on as alternating
        /// parameter names and values for the :name placeholders, and the new row's id comes back
        /// as a long.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>
        /// Joins every message shown so far with " | ". It is given as the assertion message, so a
        /// failure shows what the panel said.
        /// </summary>
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        [Fact]
        public void Zs08RefusesDeletingAPostedContract()
        {
            F1AlgorTests.LogIn();
            // A contract with id_ks_velsavik set is the posted case that the delete rule refuses.
            var posted = Id("INSERT INTO ks_umowy (nr_umowy, id_ks_velsavik) VALUES ('U/ZAKS/1', 1)");
            var panel = F1AlgorTests.OpenPanel("MMF1ZS08", "ZS08");

            // Delete (A11) of a posted contract.
            EdenPanels.SelectRow(panel, "id", posted);
            // Cleared here so the count of one below covers only the delete's message.
            EdenHost.Dialogs.Clear();
            // The delete runs with "OK" ready to close the refusal it is expected to raise.
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.Delete(); return true; }, "OK");
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Nie można usuwać umowy. Umowa zaksięgowana."), Dialogs());
            // The count stays 1 because the refused delete leaves the contract in ks_umowy.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_umowy WHERE id = :i", "i", posted)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Zs08ContractTypeHidesTheCurrencyColumnsAndShowsItsListedFields()
        {
            F1AlgorTests.LogIn();
            // Every contract type is removed first, so the one inserted below is the only type in
            // the register.
            EdenHost.Execute("DELETE FROM ks_umowy_rej");
            // waluta false is the no-currency case, while hide_column and show_column each name
            // one column that the type turns against that rule.
            var type = Id("INSERT INTO ks_umowy_rej (nazwa, waluta, hide_column, show_column) VALUES ('Roboty', false, 'nr_umowy', 'kwota_umo_w')");
            try
            {
                var panel = F1AlgorTests.OpenPanel("MMF1ZS08", "ZS08");
                // The type chosen on the tool strip (A13 of ZS08, as the combo's change runs it).
                panel.ControlPanelController.Algor.DodajZmienna("Combo", "ZS08_id_ks_umowy_rej");
                // Rule 13 runs with no answers given, and the check below expects it to show no
                // message at all.
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorAv(13); return true; });

                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
                // HideCols is indexed by column name and gives whether that column is hidden.
                var hidden = panel.Grid.Model.HideCols;
                // No currency: its columns hidden, except kwota_umo_w the type shows; nr_umowy the type hides.
                Assert.Equal("True True True False True True False",
                    string.Join(" ", new[] { "kwota_umo_w_n", "kwota_umo_w_v", "id_ks_waluta", "kwota_umo_w", "f_kwota_razem_w", "nr_umowy", "kwota_umo" }.Select(c => hidden[c])));
                panel.MyForm.Dispose();
            }
            finally
            {
                // Runs even when an assertion fails, so the inserted type does not stay behind in
                // ks_umowy_rej.
                EdenHost.Execute("DELETE FROM ks_umowy_rej WHERE id = :t", "t", type);
            }
        }

        [Fact]
        public void Zs08AndItsAnnexesSumTheGrossAmountsAndAnnexesOfAPostedContractStayAsTheyAre()
        {
            F1AlgorTests.LogIn();
            // The net/VAT pairs 100+23, 50+11.5 and 10+2.3 give the gross sums 123.00, 61.50 and
            // 12.30 checked below.
            var contract = Id("INSERT INTO ks_umowy (nr_umowy, kwota_umo_n, kwota_umo_v, kwota_umo_w_n, kwota_umo_w_v, kwota_fak_n, kwota_fak_v) " +
                "VALUES ('U/SUMA/1', 100, 23, 50, 11.5, 10, 2.3)");
            // The annex pairs 200+46 and 20+4.6 give the gross sums 246.00 and 24.60.
            var annex = Id("INSERT INTO ks_umowy_poz (id_ks_umowy, nr_aneksu, kwota_an_n, kwota_an_v, kwota_an_w_n, kwota_an_w_v) VALUES (:c, 'A1', 200, 46, 20, 4.6)", "c", contract);
            // The second annex has id_ks_velsavik set, so it is the posted case whose edit is
            // refused at the end.
            var posted = Id("INSERT INTO ks_umowy_poz (id_ks_umowy, nr_aneksu, id_ks_velsavik) VALUES (:c, 'A2', 1)", "c", contract);
            var panel = F1AlgorTests.OpenPanel("MMF1ZS08", "ZS08");
            EdenPanels.SelectRow(panel, "id", contract);
            EdenHost.Dialogs.Clear();

            // The contract's amounts: each gross rule runs from its column (cv_algor).
            var controller = panel.ControlPanelController;
            // The row is put into edit first, and the rules then run on its cells.
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
            // Rule 3 runs from just one column of each pair, yet the sum comes out of both cells
            // of that pair as stored.
            foreach (var column in new[] { "kwota_umo_n", "kwota_umo_w_v", "kwota_fak_v" })
                EdenPanels.WithAnswers(() => { controller.RunAlgorCv(3, column); return true; });
            // Decimals are formatted with the invariant culture, so the dot separator matches the
            // expected text whatever culture the machine uses.
            Assert.Equal("123.00 61.50 12.30", string.Join(" ", new[] { "kwota_umo", "kwota_umo_w", "kwota_fak" }.Select(c => Convert.ToDecimal(controller.GetCellValue(c)).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))));
            // Cancelling drops the computed sums, so the contract row keeps its inserted values.
            controller.CancelEdit();

            // The annexes, opened for the contract.
            EdenPanels.Click(panel, "F1ZS08ANEKSY");
            // Lets the click's queued work finish, so the annex tab exists before it is searched.
            Application.DoEvents();
            // The annex panel is looked up in the tab the click selected; if it is missing, the
            // cast yields null and the next check fails.
            var annexes = DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, "ZS08S") as MyControlPanel;
            Assert.NotNull(annexes);
            EdenPanels.SelectRow(annexes, "id", annex);
            EdenPanels.WithAnswers(() => { annexes.ControlPanelController.BeginEdit(); return true; });
            foreach (var column in new[] { "kwota_an_v", "kwota_an_w_n" })
                EdenPanels.WithAnswers(() => { annexes.ControlPanelController.RunAlgorCv(3, column); return true; });
            Assert.Equal("246.00 24.60", string.Join(" ", new[] { "kwota_an", "kwota_an_w" }.Select(c => Convert.ToDecimal(annexes.ControlPanelController.GetCellValue(c)).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))));
            annexes.ControlPanelController.CancelEdit();

            // A posted contract's annex (A06 of ZS08S) is not edited.
            EdenPanels.SelectRow(annexes, "id", posted);
            EdenHost.Dialogs.Clear();
            // The edit of the posted annex is refused, with "OK" closing its message.
            EdenPanels.WithAnswers(() => { annexes.ControlPanelController.BeginEdit(); return true; }, "OK");
            Assert.False(annexes.ControlPanelController.IsEdit);
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Nie można poprawiać umowy. Umowa zaksięgowana."), Dialogs());
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// Opens the lines of an interest note: the FR04 master from MMF1FR04, the note selected,
        /// and its F1FR04POZ item clicked.
        /// </summary>
        private static MyControlPanel NoteLines(long note) => Spec("MMF1FR04", "FR04", note, "F1FR04POZ", "FR04S");

        [Fact]
        public void Fr04sRefusesLinesOfAPostedNoteAndWorksOutTheRateAndTheDelayOfAnOpenOne()
        {
            F1AlgorTests.LogIn();
            // id_ks_velsavik set marks this note as posted, so adding lines to it is refused.
            var postedNote = Id("INSERT INTO ks_notaods (numer, id_ks_velsavik) VALUES ('NO/ZAKS/1', 5)");
            var lines = NoteLines(postedNote);
            // Add (A04) on a posted note.
            EdenPanels.WithAnswers(() => { lines.ControlPanelController.AddNew(); return true; }, "OK");
            // The refusal leaves the lines panel outside edit mode.
            Assert.False(lines.ControlPanelController.IsEdit);
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Nie można dodawać pozycji do odsetek zadekretowanych."), Dialogs());
            // Each note's lines open in a form of their own, so this one is closed before the open
            // note is set up.
            lines.MyForm.Dispose();

            var note = Id("INSERT INTO ks_notaods (numer) VALUES ('NO/OTW/1')");
            // Account 201-9 is the one the line below names, and its zaokr of 0 is the rounding
            // applied to the interest worked out later.
            EdenHost.Execute("INSERT INTO ks_ods_konto (konto, zaokr) VALUES ('201-9', 0)");
            // Due on a Saturday (2026-03-07, the first working day 03-09), paid 2026-03-16.
            var line = Id("INSERT INTO ks_notaods_poz (id_ks_notaods, nr_dowodu, term_p, d_zaplaty, kwota, dni_zwloki, k_odsetek, konto) " +
                "VALUES (:n, 'FV/1', '2026-03-07', '2026-03-16', 1000, 365, 60.5, '201-9')", "n", note);
            lines = NoteLines(note);
            EdenPanels.SelectRow(lines, "id", line);
            var controller = lines.ControlPanelController;
            // Editing (A26): the rate from the interest, 6.05 % taken as the statutory 6 %.
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            // 60.5 of interest on 1000 over 365 days is 6.05 %, yet the rate cell reads 6.00.
            Assert.Equal(6.00m, Convert.ToDecimal(controller.GetCellValue("procent")));

            // The days of delay cleared: worked out from the dates, the interest at the account's rounding.
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(1, "dni_zwloki"); return true; });
            controller.SetCellValue("dni_zwloki", DBNull.Value);
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(3, "dni_zwloki"); return true; });
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            // The due date 03-07 moves to Monday 03-09, and from 03-09 to the payment on 03-16 is
            // 7 days. 1000 at 6 % for 7 of 365 days is about 1.15, which the account's rounding of
            // 0 brings to 1; term_p itself is rewritten to the working day.
            Assert.Equal("7 2026-03-09 1", string.Join(" ", controller.GetCellValue("dni_zwloki"),
                Convert.ToDateTime(controller.GetCellValue("term_p")).ToString("yyyy-MM-dd"), Convert.ToDecimal(controller.GetCellValue("k_odsetek")).ToString("0.##")));
            // Cancelled, so the recomputed values are not saved to ks_notaods_poz.
            controller.CancelEdit();
            lines.MyForm.Dispose();
        }

        [Fact]
        public void Fr04sOpensALinePaidOnTimeForEditingWithoutWorkingOutARate()
        {
            F1AlgorTests.LogIn();
            var note = Id("INSERT INTO ks_notaods (numer) VALUES ('NO/OTW/2')");
            // Paid on its term: no days of delay, no interest, no rate entered.
            var line = Id("INSERT INTO ks_notaods_poz (id_ks_notaods, nr_dowodu, term_p, d_zaplaty, kwota, dni_zwloki, k_odsetek) " +
                "VALUES (:n, 'FV/2', '2026-03-16', '2026-03-16', 1000, 0, 0)", "n", note);
            var lines = NoteLines(note);
            EdenPanels.SelectRow(lines, "id", line);
            var controller = lines.ControlPanelController;
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "OK");
            // No message and an open edit together show that the line is taken into edit, not
            // refused, when there is no delay to rate.
            Assert.True(EdenHost.Dialogs.Count == 0 && controller.IsEdit, Dialogs());
            controller.CancelEdit();
            lines.MyForm.Dispose();
        }

        [Fact]
        public void Fr05sKeepsAPostedDemandsLinesAndDetachesTheLinesTheDemandAttachedItself()
        {
            F1AlgorTests.LogIn();
            // id_ks_velsavik set marks this demand as posted.
            var posted = Id("INSERT INTO ks_wezwanie (numer, id_ks_velsavik) VALUES ('WZ/ZAKS/1', 5)");
            var postedLine = Id("INSERT INTO ks_wezwanie_poz (id_ks_wezwanie, nr_dowodu) VALUES (:w, 'FV/1')", "w", posted);
            // Opens the demand's lines from the FR05 master, in the same way Spec opens note
            // lines.
            var lines = Spec("MMF1FR05", "FR05", posted, "F1FR05POZ", "FR05S");
            // Edit (A06) of a posted demand's line.
            EdenPanels.SelectRow(lines, "id", postedLine);
            EdenPanels.WithAnswers(() => { lines.ControlPanelController.BeginEdit(); return true; }, "OK");
            Assert.False(lines.ControlPanelController.IsEdit);
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Nie można poprawiać pozycji odsetek zadekretowanych."), Dialogs());
            lines.MyForm.Dispose();

            var demand = Id("INSERT INTO ks_wezwanie (numer) VALUES ('WZ/OTW/1')");
            // auto true marks a line the demand attached itself; the next line, without auto, is a
            // manual one.
            var attached = Id("INSERT INTO ks_wezwanie_poz (id_ks_wezwanie, nr_dowodu, auto) VALUES (:w, 'FV/2', true)", "w", demand);
            var manual = Id("INSERT INTO ks_wezwanie_poz (id_ks_wezwanie, nr_dowodu) VALUES (:w, 'FV/3')", "w", demand);
            lines = Spec("MMF1FR05", "FR05", demand, "F1FR05POZ", "FR05S");
            // Delete (A11) of an attached line: refused, it is detached by its button.
            EdenPanels.SelectRow(lines, "id", attached);
            // Delete is tried on the attached line, which is still selected.
            EdenPanels.WithAnswers(() => { lines.ControlPanelController.Delete(); return true; }, "OK");
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Ta pozycje można skasować tylko za pomocą funkcji <Odłącz pozycję od noty>"), Dialogs());
            // The detach button on the attached line clears its id_ks_wezwanie; on the manual line
            // it removes the row, as the two counts check.
            EdenPanels.Click(lines, "F1FR05SO");
            EdenPanels.SelectRow(lines, "id", manual);
            EdenPanels.Click(lines, "F1FR05SO");
            Assert.Equal("detached 1, left 0", "detached " + EdenHost.Scalar("SELECT count(*) FROM ks_wezwanie_poz WHERE id = :a AND id_ks_wezwanie IS NULL", "a", attached) +
                ", left " + EdenHost.Scalar("SELECT count(*) FROM ks_wezwanie_poz WHERE id = :m", "m", manual));
            lines.MyForm.Dispose();
        }

        [Fact]
        public void Fr03KeepsAPostedCompensationAndItsLinesAndSumsTheAmountToOffset()
        {
            F1AlgorTests.LogIn();
            // ksi true is the posted compensation.
            var posted = Id("INSERT INTO ks_kompensata (numer, ksi) VALUES ('K/ZAKS/1', true)");
            var lines = Spec("MMF1FR03", "FR03", posted, "F1FR03POZ", "FR03S");
            // SpecMasterPanel is the FR03 master panel in the same form, so both refused actions
            // are tried without opening another form.
            var compensations = lines.SpecMasterPanel;
            // Edit (A06 of FR03) of the posted compensation, add (A04 of FR03S) of a line to it.
            EdenPanels.WithAnswers(() => { compensations.ControlPanelController.BeginEdit(); return true; }, "OK");
            EdenPanels.WithAnswers(() => { lines.ControlPanelController.AddNew(); return true; }, "OK");
            // Neither panel may be in edit mode, and the two messages must come in the order the
            // actions ran.
            Assert.False(compensations.ControlPanelController.IsEdit || lines.ControlPanelController.IsEdit);
            Assert.True(EdenHost.Dialogs.Count == 2 && EdenHost.Dialogs[0].Contains("Kompensata zaksięgowana - nie można poprawiać")
                && EdenHost.Dialogs[1].Contains("Nie można dodawać pozycji do kompensaty zadekretowanej."), Dialogs());
            lines.MyForm.Dispose();

            var open = Id("INSERT INTO ks_kompensata (numer) VALUES ('K/OTW/1')");
            // The two N lines sum to 125.50 and the single Z line to 40.
            EdenHost.Execute("INSERT INTO ks_kompensata_poz (id_ks_kompensata, nal_zob, kwota) VALUES (:k, 'N', 100), (:k, 'N', 25.5), (:k, 'Z', 40)", "k", open);
            var panel = F1AlgorTests.OpenPanel("MMF1FR03", "FR03");
            EdenPanels.SelectRow(panel, "id", open);
            // F1FR03O works out both sums and shows the amount to offset. Here that is 40.00, the
            // Z sum and the smaller of the two.
            EdenPanels.Click(panel, "F1FR03O", "OK");
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Kwota do kompensaty:") && EdenHost.Dialogs[0].TrimEnd().EndsWith(" 40.00"), Dialogs());
            // Both sums are stored on the compensation row, read back as text joined by a space.
            Assert.Equal("125.50 40.00", EdenHost.Scalar("SELECT kwotn || ' ' || kwotz FROM ks_kompensata WHERE id = :k", "k", open));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Fr08sKeepsAnApprovedReportsLinesAndExcludesALineWithItsReason()
        {
            F1AlgorTests.LogIn();
            // status true is the approved report.
            var approved = Id("INSERT INTO rb (typ, rok, kwartal, status) VALUES ('Rb-27S', 2026, 1, true)");
            var approvedLine = Id("INSERT INTO rb_spec (id_rb) VALUES (:r)", "r", approved);
            var lines = Spec("MMF1FR08", "FR08", approved, "F1FR08POZ", "FR08S");
            // Add (A04) to an approved report, exclusion (BFR08SBLOKADA) of its line.
            EdenPanels.SelectRow(lines, "id", approvedLine);
            EdenPanels.WithAnswers(() => { lines.ControlPanelController.AddNew(); return true; }, "OK");
            // The exclusion tried on the same line is also refused, which gives the second
            // message.
            EdenPanels.Click(lines, "BFR08SBLOKADA", "OK");
            Assert.False(lines.ControlPanelController.IsEdit);
            Assert.True(EdenHost.Dialogs.Count == 2 && EdenHost.Dialogs[0].Contains("Sprawozdanie zatwierdzone - nie można dodawać pozycji")
                && EdenHost.Dialogs[1].Contains("Sprawozdanie zatwierdzone - nie można już wykluczać !"), Dialogs());
            lines.MyForm.Dispose();

            var report = Id("INSERT INTO rb (typ, rok, kwartal) VALUES ('Rb-27S', 2026, 2)");
            // bloka true is a line kept in the report: it may be excluded, but not edited.
            var kept = Id("INSERT INTO rb_spec (id_rb, bloka) VALUES (:r, true)", "r", report);
            var line = Id("INSERT INTO rb_spec (id_rb) VALUES (:r)", "r", report);
            lines = Spec("MMF1FR08", "FR08", report, "F1FR08POZ", "FR08S");
            // Edit (A06) of a line kept in the report.
            EdenPanels.SelectRow(lines, "id", kept);
            EdenPanels.WithAnswers(() => { lines.ControlPanelController.BeginEdit(); return true; }, "OK");
            Assert.False(lines.ControlPanelController.IsEdit);
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Tej pozycji nie można poprawiać - można ją tylko wykluczyć ze sprawozdania"), Dialogs());
            EdenPanels.SelectRow(lines, "id", line);
            // The exclusion takes "Yes" to confirm and "Brak dokumentu" as the reason entered.
            EdenPanels.Click(lines, "BFR08SBLOKADA", "Yes", "Brak dokumentu");
            // An excluded line has status false, icolor 11 and the reason in uwagi; initcap turns
            // false into False.
            Assert.Equal("False 11 Brak dokumentu", EdenHost.Scalar("SELECT initcap(status::text) || ' ' || icolor || ' ' || uwagi FROM rb_spec WHERE id = :l", "l", line));
            lines.MyForm.Dispose();
        }

        [Fact]
        public void Fr08sExcludesEveryMarkedLineAsTheCurrentLineAsksEvenOneExcludedBefore()
        {
            F1AlgorTests.LogIn();
            var report = Id("INSERT INTO rb (typ, rok, kwartal) VALUES ('Rb-27S', 2026, 3)");
            // This line is already excluded with another reason, so it shows a second exclusion
            // overwriting the earlier one.
            var excluded = Id("INSERT INTO rb_spec (id_rb, status, icolor, uwagi) VALUES (:r, false, 11, 'Duplikat')", "r", report);
            var line = Id("INSERT INTO rb_spec (id_rb) VALUES (:r)", "r", report);
            var lines = Spec("MMF1FR08", "FR08", report, "F1FR08POZ", "FR08S");
            // Both lines marked, the current one still in the report: the user is asked to exclude.
            lines.Grid.Selections.Clear();
            foreach (var id in new[] { excluded, line })
            {
                EdenPanels.SelectRow(lines, "id", id);
                // PositionToRowIndex turns the controller's position into a grid row index, and
                // that whole row is added to the selection.
                lines.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(lines.Grid.Binder.PositionToRowIndex(lines.ControlPanelController.Position)), true);
            }
            EdenPanels.Click(lines, "BFR08SBLOKADA", "Yes", "Brak dokumentu");
            // The question shown is the one for a line still in the report, which is the current
            // line here.
            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Czy wykluczyć pozycję z zestawienia ?")), Dialogs());
            // Both lines end with the new reason, the one excluded before included, ordered by id.
            Assert.Equal("False 11 Brak dokumentu|False 11 Brak dokumentu", EdenHost.Scalar(
                "SELECT string_agg(initcap(status::text) || ' ' || icolor || ' ' || uwagi, '|' ORDER BY id) FROM rb_spec WHERE id_rb = :r", "r", report));
            lines.MyForm.Dispose();
        }

        /// <summary>The detail panel a master's item opens (OpenSpec) for the master's row id.</summary>
        private static MyControlPanel Spec(string menuItem, string master, long id, string item, string panel)
        {
            // Opens the master panel from its menu item and selects the master row by id.
            var masters = F1AlgorTests.OpenPanel(menuItem, master);
            EdenPanels.SelectRow(masters, "id", id);
            EdenPanels.Click(masters, item);
            // Lets the item's queued work finish, so the detail tab exists before the search.
            Application.DoEvents();
            var spec = DalvofenBuilder.FindBottomControl(masters.MyForm.TabControl.SelectedTab, panel) as MyControlPanel;
            // A panel that is not found, or is not a MyControlPanel, fails here.
            Assert.NotNull(spec);
            // Cleared so that messages raised while opening are not counted by the callers'
            // checks.
            EdenHost.Dialogs.Clear();
            return spec;
        }
    }
}
