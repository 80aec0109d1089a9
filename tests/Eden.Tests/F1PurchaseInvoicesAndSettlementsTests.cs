/*
 * Drives several F1 panels through their controllers and tool-strip commands on rows inserted for
 * each test, then checks the messages recorded and the rows left in the database. All tests but
 * the OR01A one log in first. They seed rows through Id, open a panel, select a row by id and
 * click a command with its answers, then assert both the dialogs and a string_agg of the affected
 * columns. Lines opens the ZAR01SPEC lines of an invoice, and Archived checks the archive year of
 * the 201-88 entries. Several tests set the F1 module's period in iksys.moduly before opening
 * panels.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006 on MMF1: the purchase invoices ZR01 and their lines ZAR01SPEC (AvZakup), the settlement documents FR01, their archive, the interest lines FP13, the budget reports FR08 (Finanse), the transfers ZR05 (ZaFunkcje) and OR01A on M1's own orders (ZmFunkcje).</summary>
    [Collection("Eden")]
    public class F1PurchaseInvoicesAndSettlementsTests
    {
        /// <summary>
        /// ' RETURNING id' is appended to the SQL, so the SQL must be a single INSERT with no
        /// RETURNING clause of its own; the result is the new row's id as a long.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>
        /// Joins the recorded messages with ' | ' for use as assertion failure text.
        /// </summary>
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        [Fact]
        public void Zr01RefusesEditingAPostedInvoiceAndCarriesAChangedGrossAmountToTheAdvance()
        {
            F1AlgorTests.LogIn();
            // This row is the posted invoice, marked by bloka_dekr true and a posting date
            // d_ksieg.
            var posted = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak, bloka_dekr, d_ksieg, kwota) VALUES ('FZ/ZAKS/1', 2026, true, '2026-03-01', 10)");
            // The advance amount kwota_zal starts equal to the gross amount of 100; the save below
            // is expected to carry a new gross of 150 into it.
            var open = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak, opis, kwota, kwota_zal) VALUES ('FZ/ZAL/1', 2026, 'Usługa', 100, 100)");
            var panel = F1AlgorTests.OpenPanel("MMF1ZR01", "ZR01");
            var controller = panel.ControlPanelController;

            // Editing (A06) a posted invoice.
            EdenPanels.SelectRow(panel, "id", posted);
            // The messages are cleared so the count check below sees only the refusal.
            EdenHost.Dialogs.Clear();
            // BeginEdit runs with one OK for the refusal; IsEdit staying false shows the edit
            // never started.
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "OK");
            Assert.False(controller.IsEdit);
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Dekretowanych faktur nie można poprawiać !"), Dialogs());

            // An invoice settling an advance: its gross amount and date changed (the date's column rule marks
            // the record as not new) and saved; the save's A10 asks and carries the amount over.
            EdenPanels.SelectRow(panel, "id", open);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
            Assert.True(controller.IsEdit, Dialogs());
            controller.SetCellValue("kwota", 150m);
            controller.SetCellValue("d_dowodu", new DateTime(2026, 3, 2));
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(3, "d_dowodu"); return true; });
            // The form is made the active window and the grid focused for the save, and the active
            // window is reset to IntPtr.Zero right after.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            // The save's question is answered Yes, which should be the only message; the edit must
            // then be closed.
            EdenPanels.WithAnswers(() => { controller.Save(panel); return true; }, "Yes");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            Assert.False(controller.IsEdit, Dialogs());
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Czy zmienić kwotę rozliczenia zaliczki?"), Dialogs());
            // '150.00 150.00 2026-03-02' shows that the gross amount, the advance amount and the
            // new date were all written by the save.
            Assert.Equal("150.00 150.00 2026-03-02", EdenHost.Scalar("SELECT kwota || ' ' || kwota_zal || ' ' || d_dowodu FROM ks_faz WHERE id = :i", "i", open));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Zar01specRefusesLinesOfACancelledOrPostedInvoiceAndSumsTheGrossAmountOfAnOpenOne()
        {
            F1AlgorTests.LogIn();
            // anul true makes this the cancelled invoice; Lines opens its lines panel with the
            // dialogs already cleared.
            var cancelled = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak, anul) VALUES ('FZ/ANUL/1', 2026, true)");
            var lines = Lines(cancelled);
            // Add (A04) on a cancelled invoice.
            EdenPanels.WithAnswers(() => { lines.ControlPanelController.AddNew(); return true; }, "OK");
            Assert.False(lines.ControlPanelController.IsEdit);
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Nie można dodawać pozycji do faktur anulowanych."), Dialogs());
            lines.MyForm.Dispose();

            // This invoice is posted the same way as the one in the ZR01 test, with one line to
            // try to edit.
            var posted = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak, bloka_dekr, d_ksieg) VALUES ('FZ/ZAKS/2', 2026, true, '2026-03-01')");
            var postedLine = Id("INSERT INTO ks_faz_poz (id_ks_faz, opis, k_netto, k_vat) VALUES (:f, 'Papier', 10, 2.3)", "f", posted);
            lines = Lines(posted);
            // Edit (A06) of a posted invoice's line.
            EdenPanels.SelectRow(lines, "id", postedLine);
            EdenPanels.WithAnswers(() => { lines.ControlPanelController.BeginEdit(); return true; }, "OK");
            Assert.False(lines.ControlPanelController.IsEdit);
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Nie można poprawiać pozycji faktur zadekretowanych."), Dialogs());
            lines.MyForm.Dispose();

            var invoice = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak) VALUES ('FZ/OTW/1', 2026)");
            // The open invoice's line starts with net 100 and VAT 23.
            var line = Id("INSERT INTO ks_faz_poz (id_ks_faz, opis, k_netto, k_vat) VALUES (:f, 'Toner', 100, 23)", "f", invoice);
            lines = Lines(invoice);
            EdenPanels.SelectRow(lines, "id", line);
            var controller = lines.ControlPanelController;
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
            Assert.True(controller.IsEdit, Dialogs());
            // Before the save (A09): the gross amount, net and VAT as typed.
            controller.SetCellValue("k_vat", 8m);
            // Rule A09 is run by hand after VAT drops from 23 to 8; it must raise no message and
            // set kwota to 100 + 8 = 108.
            EdenPanels.WithAnswers(() => { controller.RunAlgorAv(9); return true; });
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            Assert.Equal(108m, Convert.ToDecimal(controller.GetCellValue("kwota")));
            // CancelEdit drops the unsaved change so the line keeps its stored values.
            controller.CancelEdit();
            lines.MyForm.Dispose();
        }

        [Fact]
        public void Fr08ButtonsKeepAnApprovedReportDeleteAnOpenOneAndCopyALine()
        {
            F1AlgorTests.LogIn();
            var approved = Id("INSERT INTO rb (typ, rok, kwartal, status) VALUES ('Rb-N', 2026, 1, true)");
            var report = Id("INSERT INTO rb (typ, rok, kwartal) VALUES ('Rb-Z', 2026, 2)");
            EdenHost.Execute("INSERT INTO rb_spec (id_rb, lporz, bloka) VALUES (:r, 1, true)", "r", report);
            var panel = F1AlgorTests.OpenPanel("MMF1FR08", "FR08");
            // Delete (BFR08F A01): an approved report stays.
            EdenPanels.SelectRow(panel, "id", approved);
            EdenPanels.Click(panel, "F1FR08KASUJ", "OK");
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Sprawozdanie zatwierdzone - nie można kasować"), Dialogs());
            // One remaining row confirms that the refusal left the approved report in place.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM rb WHERE id = :r", "r", approved)));

            // A line copied (BFR08SCOPY) under the next order number, open and in the report.
            EdenPanels.SelectRow(panel, "id", report);
            EdenPanels.Click(panel, "F1FR08POZ");
            // DoEvents lets the lines tab build before FindBottomControl looks up FR08S in the
            // selected tab.
            Application.DoEvents();
            var lines = DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, "FR08S") as MyControlPanel;
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(lines, "F1FR08SCOPY", "Yes");
            Assert.True(EdenHost.Dialogs.Count == 1, Dialogs());
            Assert.Equal("1 true true|2 false true", EdenHost.Scalar("SELECT string_agg(lporz || ' ' || bloka || ' ' || status, '|' ORDER BY lporz) FROM rb_spec WHERE id_rb = :r", "r", report));

            // An open report deleted with its lines, the hand-written one asked about again.
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "F1FR08KASUJ", "Yes", "Yes");
            // The delete is answered Yes twice. The second message must be the question about
            // hand-written lines, and the FULL JOIN count must find neither the report nor any of
            // its lines.
            Assert.True(EdenHost.Dialogs.Count == 2 && EdenHost.Dialogs[1].Contains("W sprawozdaniu są pozycje dopisane ręcznie"), Dialogs());
            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM rb r FULL JOIN rb_spec s ON s.id_rb = r.id WHERE :r IN (r.id, s.id_rb)", "r", report)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Zr05JoinsTheChosenTransfersUnderOneNumberAndSplitsOne()
        {
            F1AlgorTests.LogIn();
            // Two transfers of 100 and 50, numbered 7101 and 7102, to the same payee, bank, bank
            // account and account '11', both with status '0'.
            var first = Id("INSERT INTO ks_przelew (nr_przelewu, kwota, status, stat, id_sl_bank, id_rach_bank, konto, id_kontr_perso) VALUES (7101, 100, '0', true, 1, 5, '11', 999001)");
            var second = Id("INSERT INTO ks_przelew (nr_przelewu, kwota, status, stat, id_sl_bank, id_rach_bank, konto, id_kontr_perso) VALUES (7102, 50, '0', true, 1, 5, '11', 999001)");
            // ZR05 is opened from the bank module's menu, not from the F1 menu.
            var panel = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKZR05", "ZR05");
            EdenHost.Dialogs.Clear();
            // Split (BZR05X): 30 and its VAT 5 into a new transfer of the payee.
            EdenPanels.SelectRow(panel, "id", first);
            // The controller's position is converted to a grid row index and that whole row is
            // added to the grid selection.
            panel.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position)), true);
            // The third answer packs the split amount 30.00 and its VAT 5.00 into one string,
            // separated by '|@|'.
            EdenPanels.Click(panel, "F1ZR05PODZIEL", "Yes", "30.00|@|5.00");
            // '70.00 -5.00|30.00 5.00' means the first transfer drops to 100 − 30 = 70 with VAT
            // −5, and the new transfer carries 30 with VAT 5; both keep number 7101.
            Assert.Equal("70.00 -5.00|30.00 5.00", EdenHost.Scalar("SELECT string_agg(kwota || ' ' || przelew_vat, '|' ORDER BY id) FROM ks_przelew WHERE konto = '11' AND nr_przelewu = 7101"));

            // Join (BZR05P): the split-off transfer and the second take the lowest number, mark 1 and today's date.
            var copy = Convert.ToInt64(EdenHost.Scalar("SELECT max(id) FROM ks_przelew WHERE konto = '11'"));
            // The selection is cleared so the first transfer is not included in the join.
            panel.Grid.Selections.Clear();
            foreach (var id in new[] { second, copy })
            {
                EdenPanels.SelectRow(panel, "id", id);
                panel.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position)), true);
            }
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "F1ZR05POLACZ");
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            // In '7101 0|7101 1 t|7101 1 t', the first transfer keeps status 0 and shows no date,
            // since concat_ws skips its null comparison. The second transfer and the copy take
            // 7101, status 1 and today's date. All three rows now carry 7101, so the delete by
            // that number removes them all.
            Assert.Equal("7101 0|7101 1 t|7101 1 t", EdenHost.Scalar("SELECT string_agg(concat_ws(' ', nr_przelewu, status, d_przelewu = current_date), '|' ORDER BY id) FROM ks_przelew WHERE konto = '11'"));
            // Out of the current transfers, which the bank files' tests export.
            EdenHost.Execute("DELETE FROM ks_przelew WHERE konto = '11' AND nr_przelewu = 7101");
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Fr01SplitsAnEntrysAmountRepostsTheChosenEntriesAndShowsTheTransactionColumns()
        {
            F1AlgorTests.LogIn();
            // The F1 module's working period as the other F1 tests set it (2026/03): 2026/06 is open.
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 3, rok = 2026, mc = 3 WHERE modul = 'F1'");
            // A single entry of 100 on account 201-77 for document FV/77/1, nal_zob 'N'.
            var entry = Id("INSERT INTO ks_rozrachunki (konto, nal_zob, nr_dowodu, kwota) VALUES ('201-77', 'N', 'FV/77/1', 100)");
            var panel = F1AlgorTests.OpenPanel("MMF1FR01", "FR01", ":rokKal", (short)2026, ":mcKal", (short)6, ":rok", (short)2026, ":mc", (short)6, ":id_users_mc", 1L);
            EdenPanels.SelectRow(panel, "id", entry);

            // The transaction columns (BFR01TR) shown, then hidden again.
            var hidden = panel.Grid.Model.HideCols;
            EdenPanels.Click(panel, "F1FR01TR");
            var shown = string.Join(" ", new[] { "nr_dowodu00", "term_p00" }.Select(c => hidden[c]));
            EdenPanels.Click(panel, "F1FR01TR");
            // 'False False|True True' means both columns are visible after the first click and
            // hidden again after the second.
            Assert.Equal("False False|True True", shown + "|" + string.Join(" ", new[] { "nr_dowodu00", "term_p00" }.Select(c => hidden[c])));

            // Split (BFR01PZ) of more than the entry refused with the reason, then 30 split off.
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "FR01_bkwota").Text = "130";
            EdenPanels.Click(panel, "F1FR01PZ", "Yes", "OK");
            Assert.True(EdenHost.Dialogs.Count == 2 && EdenHost.Dialogs[1].Contains("Kwota podziału musi być większa od zera i mniejsza od kwoty rozrachunku."), Dialogs());
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "FR01_bkwota").Text = "30";
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "F1FR01PZ", "Yes", "OK");
            Assert.True(EdenHost.Dialogs.Count == 2 && EdenHost.Dialogs[1].Contains("Podział został wykonany"), Dialogs());
            // '70.00|30.00' means the entry keeps 100 − 30 = 70, and a new row of 30 is added
            // under the same document number.
            Assert.Equal("70.00|30.00", EdenHost.Scalar("SELECT string_agg(kwota::text, '|' ORDER BY id) FROM ks_rozrachunki WHERE nr_dowodu = 'FV/77/1'"));

            // Re-posting (BFR01K) with no account given refused, then to the tool strip's account.
            EdenPanels.SelectRow(panel, "id", entry);
            EdenHost.Dialogs.Clear();
            // With the account field still empty, re-posting is refused with a single message.
            EdenPanels.Click(panel, "F1FR01K", "OK");
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Przeksięgowanie nie zostało wykonane - Brak nowego konta"), Dialogs());
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "FR01_bkonto").Text = "202-77";
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "F1FR01K", "Yes", "OK");
            Assert.True(EdenHost.Dialogs.Count == 2 && EdenHost.Dialogs[1].Contains("Przeksięgowanie zakończone"), Dialogs());
            // Rows are ordered by id: the original entry moved to 202-77, while the 30 split off
            // earlier stays on 201-77.
            Assert.Equal("202-77|201-77", EdenHost.Scalar("SELECT string_agg(konto, '|' ORDER BY id) FROM ks_rozrachunki WHERE nr_dowodu = 'FV/77/1'"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ff02MovesTheSettledTransactionsIntoTheArchiveAndFf03BringsThemBack()
        {
            F1AlgorTests.LogIn();
            // Sets the same F1 working period, 2026/03, as the FR01 test.
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 3, rok = 2026, mc = 3 WHERE modul = 'F1'");
            // A paid invoice (debit and credit balance, one under its transaction number) and an open one.
            EdenHost.Execute("INSERT INTO ks_rozrachunki (konto, nr_dowodu, nr_dowodu00, opera, kwota) VALUES ('201-88', 'FV/88/1', NULL, 1, 100), " +
                "('201-88', 'WB/88', 'FV/88/1', 2, 100), ('201-88', 'FV/88/2', NULL, 1, 40), ('201-88', 'FV/88/2', NULL, 2, 10)");
            // A bare form is opened to start the menu items FF02 and FF03 on.
            var form = F1AlgorTests.OpenForm();
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { F1AlgorTests.Start(form, "MMF1FF02"); return true; }, "Yes", "OK");
            Assert.True(EdenHost.Dialogs.Count == 2 && EdenHost.Dialogs[1].Contains("Przepisanie rozrachunków do archiwum zakończone"), Dialogs());
            // FV/88/1 and its payment WB/88 take archive year 2026, while both FV/88/2 rows, 40
            // against 10, keep none.
            Archived("FV/88/1:2026|FV/88/2:-|FV/88/2:-|WB/88:2026");
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { F1AlgorTests.Start(form, "MMF1FF03"); return true; }, "Yes", "OK");
            Assert.True(EdenHost.Dialogs.Count == 2 && EdenHost.Dialogs[1].Contains("Powrót rozrachunków z archiwum zakończony"), Dialogs());
            // After FF03, all four rows have no archive year again.
            Archived("FV/88/1:-|FV/88/2:-|FV/88/2:-|WB/88:-");
            form.Dispose();
        }

        /// <summary>
        /// Lists each 201-88 entry as document:archive year, with '-' where rok_arch is null,
        /// ordered by document number and then id.
        /// </summary>
        private static void Archived(string expected) => Assert.Equal(expected, EdenHost.Scalar(
            "SELECT string_agg(nr_dowodu || ':' || coalesce(rok_arch::text, '-'), '|' ORDER BY nr_dowodu, id) FROM ks_rozrachunki WHERE konto = '201-88'"));

        [Fact]
        public void Fp13GeneratesTheInterestOfLatePaymentsAndMakesTheUnblockedLinesIntoNotes()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 3, rok = 2026, mc = 3 WHERE modul = 'F1'");
            // The literal ROK is set to 2026 before the panel opens.
            EdenHost.Execute("INSERT INTO iksys.sl_literalny (kods, wartosc, opis) VALUES ('ROK', '2026', NULL)");
            // The statutory rate of 2001 (12 %); two receivables paid 30 and 10 days after their terms.
            EdenHost.Execute("INSERT INTO ks_ods_ust (data, procent) VALUES ('2001-01-01', 12)");
            // FV/99/1, due 2001-03-01, is paid on 2001-03-31, which is 30 days late; FV/99/2 is
            // paid on 2001-03-11, which is 10 days late. Each document belongs to its own
            // contractor.
            EdenHost.Execute("INSERT INTO ks_rozrachunki (konto, nr_dowodu, d_dowodu, term_p, opera, kwota, id_kontr_perso) VALUES " +
                "('201-99', 'FV/99/1', '2001-02-01', '2001-03-01', 1, 1000, 990001), ('201-99', 'FV/99/1', '2001-03-31', NULL, 2, 1000, 990001), " +
                "('201-99', 'FV/99/2', '2001-02-01', '2001-03-01', 1, 100, 990002), ('201-99', 'FV/99/2', '2001-03-11', NULL, 2, 100, 990002)");
            var panel = F1AlgorTests.OpenPanel("MMF1FP13", "FP13", ":rokKal", (short)2026, ":mcKal", (short)6);
            EdenPanels.Click(panel, "F1FP13B", "Yes", "OK");
            Assert.True(EdenHost.Dialogs.Count == 2 && EdenHost.Dialogs[1].Contains("Wygenerowano pozycji odsetkowych:"), Dialogs());
            // The expected interest amounts fit 1000 × 12 % × 30 / 365 = 9.863, rounded to 9.86,
            // and 100 × 12 % × 10 / 365 = 0.329, rounded to 0.33.
            Assert.Equal("FV/99/1 30 12 9.86|FV/99/2 10 12 0.33", EdenHost.Scalar(
                "SELECT string_agg(concat_ws(' ', nr_dowodu, dni_zwloki, procent::float, k_odsetek), '|' ORDER BY nr_dowodu) FROM ks_notaods_poz WHERE konto = '201-99'"));

            // The second contractor's line blocked (BFP13N), then both chosen for notes (BFP13A): one note.
            var lines = EdenHost.Scalar("SELECT string_agg(id::text, ',' ORDER BY nr_dowodu) FROM ks_notaods_poz WHERE konto = '201-99'").ToString().Split(',').Select(long.Parse).ToArray();
            EdenHost.Dialogs.Clear();
            EdenPanels.SelectRow(panel, "id", lines[1]);
            EdenPanels.Click(panel, "F1FP13N", "OK");
            panel.Grid.Selections.Clear();
            foreach (var line in lines)
            {
                EdenPanels.SelectRow(panel, "id", line);
                // Both lines, the blocked one included, are added to the grid selection.
                panel.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position)), true);
            }
            EdenHost.Dialogs.Clear();
            // The first answer holds four values separated by '|@|': 2026, 6, 2026-06-30 and 1.00.
            EdenPanels.Click(panel, "F1FP13A", "2026|@|6|@|2026-06-30|@|1.00", "OK");
            Assert.True(EdenHost.Dialogs.Count == 2 && EdenHost.Dialogs[1].Contains("Utworzono not odsetkowych: 1"), Dialogs());
            // Only FV/99/1's line is tied to a note, for contractor 990001 and dated 2026-06-30;
            // the blocked FV/99/2 line has no note.
            Assert.Equal("FV/99/1 990001 2026-06-30|FV/99/2 - -", EdenHost.Scalar("SELECT string_agg(concat_ws(' ', p.nr_dowodu, coalesce(n.id_kontr_perso::text, '-'), " +
                "coalesce(n.data::text, '-')), '|' ORDER BY p.nr_dowodu) FROM ks_notaods_poz p LEFT JOIN ks_notaods n ON n.id = p.id_ks_notaods WHERE p.konto = '201-99'"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Or01aCancelsAnOwnOrderAfterBothQuestions()
        {
            // This test uses Connect instead of LogIn, and the panel is opened through M1Shipped
            // rather than through an F1 menu.
            EdenHost.Connect();
            var order = Convert.ToInt64(EdenHost.Scalar("INSERT INTO mg_zam_wlasne (status) VALUES (0) RETURNING id"));
            var panel = M1Shipped.Open("edenor01a", "OR01");
            EdenPanels.SelectRow(panel, "id", order);
            // The second question answered No: the order stays; then both Yes: status -1.
            EdenPanels.Click(panel, "F1OR01ANULUJ", "Yes", "No");
            // Answering No to the second question leaves the status at 0.
            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT status FROM mg_zam_wlasne WHERE id = :z", "z", order)));
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "F1OR01ANULUJ", "Yes", "Yes");
            // The second of the two messages must contain the text about the order being blocked
            // from editing.
            Assert.True(EdenHost.Dialogs.Count == 2 && EdenHost.Dialogs[1].Contains("Anulowanie zamówienia własnego spowoduje zablokowanie go do edycji"), Dialogs());
            Assert.Equal(-1L, Convert.ToInt64(EdenHost.Scalar("SELECT status FROM mg_zam_wlasne WHERE id = :z", "z", order)));
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// Opens ZR01 on the given invoice and clicks F1ZR01POZ to open its lines. It returns the
        /// ZAR01SPEC panel found in the selected tab and asserts that it exists. The dialogs are
        /// cleared so that callers count only the messages their own steps raise.
        /// </summary>
        private static MyControlPanel Lines(long invoice)
        {
            var invoices = F1AlgorTests.OpenPanel("MMF1ZR01", "ZR01");
            EdenPanels.SelectRow(invoices, "id", invoice);
            EdenPanels.Click(invoices, "F1ZR01POZ");
            Application.DoEvents();
            var lines = DalvofenBuilder.FindBottomControl(invoices.MyForm.TabControl.SelectedTab, "ZAR01SPEC") as MyControlPanel;
            Assert.NotNull(lines);
            EdenHost.Dialogs.Clear();
            return lines;
        }
    }
}
