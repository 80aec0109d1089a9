/*
 * Tests that run the ledger panels' scripts against seeded rows. Each one inserts rows with SQL,
 * opens a panel, selects a row, and then either clicks a command or calls a script routine
 * directly (RunAlgorAv for a record routine, RunAlgorCv for a column's). Every question the code
 * raises is answered from a queue of canned replies given in order. Assertions then read the
 * recorded dialog texts and the resulting rows. CashReportLines opens a cash report's lines as a
 * bottom panel on KR04's form. Settings a test changes on shared rows are reset in a finally
 * block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Utils;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's ledger documents KR02/KR03 (their own scripts), the journal number (BKR01LPD), the statements' merge (BKR05S) and a new VAT-7 (KA09DOD), from their shipped tabs.</summary>
    [Collection("Eden")]
    public class F1LedgerDocumentsStatementsTests
    {
        /// <summary>
        /// Joins every recorded dialog text with " | ", used as the assertion message so a failure
        /// shows what the scripts said.
        /// </summary>
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>The cash report's lines (KR04RAP) as KR04's item opens them below the report given, on the report's form.</summary>
        internal static MyControlPanel CashReportLines(object report)
        {
            // KR04 is opened with no parameters, so the report must be one its default view lists.
            var reports = F1AlgorTests.OpenPanel("MMF1KR04", "KR04");
            EdenPanels.SelectRow(reports, "id", report);
            EdenPanels.Click(reports, "F1KR04RAP");
            // DoEvents lets the clicked item build the lines panel before the tab is searched for
            // it.
            Application.DoEvents();
            var lines = DalvofenBuilder.FindBottomControl(reports.MyForm.TabControl.SelectedTab, "KR04RAP") as MyControlPanel;
            // A missing panel fails with the dialogs shown, rather than a null returned to the
            // caller.
            Assert.True(lines != null, Dialogs());
            return lines;
        }

        [Fact]
        public void Kr02RefusesALockedInvoiceAndCarriesAnAcceptedNumberChangeToThePostings()
        {
            F1AlgorTests.LogIn();
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd, rej_vat) VALUES ('FZ', 'T') RETURNING id");
            // The invoice with bloka true is the one editing must refuse; the second has postings
            // carrying its number FZ/2.
            var locked = F1AlgorTests.Id("INSERT INTO ks_faz (id_sl_sd, d_dowodu, nr_dowodu, opis, bloka) VALUES (:sd, '2071-02-03', 'FZ/1', 'Zakup', true)", "sd", sd);
            var open = F1AlgorTests.Id("INSERT INTO ks_faz (id_sl_sd, d_dowodu, nr_dowodu, opis) VALUES (:sd, '2071-02-04', 'FZ/2', 'Zakup')", "sd", sd);
            EdenHost.Execute("INSERT INTO ks_dekret (id_ks_faz, lporz, opera, konto, kwota, nr_dowodu) VALUES (:o, 1, 1, '301', 10, 'FZ/2'), (:o, 2, 2, '202', 10, 'FZ/2')", "o", open);
            var panel = F1AlgorTests.OpenPanel("MMF1KR02", "KR02");
            var controller = panel.ControlPanelController;

            EdenPanels.SelectRow(panel, "id", locked);
            // The refusal's message box is closed by the queued "OK", and the record must stay out
            // of edit mode.
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "OK");
            Assert.True(Dialogs().Contains("Faktura zablokowana - nie można poprawiać"), Dialogs());
            Assert.False(controller.IsEdit);

            EdenPanels.SelectRow(panel, "id", open);
            EdenHost.Dialogs.Clear();
            // Changing the number before the check lets the script compare the new FZ/2/K with the
            // value held before the edit.
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); controller.SetCellValue("nr_dowodu", "FZ/2/K"); return true; });
            // The panel's check before its save (A09), as Save runs it.
            EdenPanels.WithAnswers(() => { controller.RunAlgorAv(9); return true; }, "Yes");
            // CancelEdit only discards the panel's edit; the postings were already updated in the
            // database by the routine, which is what the next count shows.
            controller.CancelEdit();

            Assert.True(Dialogs().Contains("Zmieniono numer dokumentu, czy zmienić w dekrecie ?"), Dialogs());
            // Both seeded postings must now carry FZ/2/K, so the count is 2.
            Assert.Equal(2L, EdenHost.Scalar("SELECT count(*) FROM ks_dekret WHERE id_ks_faz = :o AND nr_dowodu = 'FZ/2/K'", "o", open));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Kr03RefusesToEditASaleWithAJournalNumber()
        {
            F1AlgorTests.LogIn();
            // lp_dz 12 is a journal number, the condition this test expects KR03 to refuse editing
            // on.
            var sale = F1AlgorTests.Id("INSERT INTO mg_sprzedaz (d_dowodu, nr_faktury, lp_dz) VALUES ('2071-02-05', 7, 12)");
            var panel = F1AlgorTests.OpenPanel("MMF1KR03", "KR03");
            EdenPanels.SelectRow(panel, "id", sale);

            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; }, "OK");

            Assert.True(Dialogs().Contains("Faktura zablokowana - nie można poprawiać"), Dialogs());
            Assert.False(panel.ControlPanelController.IsEdit);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bkr01lpdGivesTheDocumentAndItsPostingsTheYearsNextJournalNumber()
        {
            F1AlgorTests.LogIn();
            // Two earlier postings for 2077: 41 in books 1 and 90 in books 2. The next number
            // expected is 42, which shows the search is limited to books 1.
            EdenHost.Execute("INSERT INTO ks_dekret (rok_kal, ksiegi, lp_dz, konto, kwota) VALUES (2077, 1, 41, '100', 1), (2077, 2, 90, '100', 1)");
            var document = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, rok_kal, mc_kal, ksiegi, d_dowodu, nr_dowodu) VALUES (2077, 2077, 3, 1, '2077-03-02', 'PK/9')");
            // The document's postings start with no journal number; both must receive the
            // document's number.
            EdenHost.Execute("INSERT INTO ks_dekret (id_ks_velsavik, rok_kal, ksiegi, lporz, konto, kwota) VALUES (:d, 2077, 1, 1, '402', 5), (:d, 2077, 1, 2, '490', 5)", "d", document);
            var panel = F1AlgorTests.OpenPanel("MMF1KR01", "KR01");
            EdenPanels.SelectRow(panel, "id", document);

            // "Yes" answers the question asked before numbering.
            EdenPanels.Click(panel, "F1KR01LPD", "Yes");

            Assert.True(Dialogs().Contains("Czy nadać numer dziennika"), Dialogs());
            Assert.Equal(42, EdenHost.Scalar("SELECT lp_dz FROM ks_velsavik WHERE id = :d", "d", document));
            Assert.Equal("42,42", EdenHost.Scalar("SELECT string_agg(lp_dz::text, ',') FROM ks_dekret WHERE id_ks_velsavik = :d", "d", document));

            // A numbered document keeps its number.
            EdenPanels.Click(panel, "F1KR01LPD", "Yes");
            // The value is unchanged from the first run, so the numbered document was skipped.
            Assert.Equal(42, EdenHost.Scalar("SELECT lp_dz FROM ks_velsavik WHERE id = :d", "d", document));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bkr05sMergesTheMarkedStatementsIntoTheCurrentOneAndRefusesASingleOne()
        {
            F1AlgorTests.LogIn();
            // A fresh bank row keeps the count and id checks below limited to this test's two
            // statements.
            var bank = EdenHost.Scalar("INSERT INTO sl_bank DEFAULT VALUES RETURNING id");
            var first = F1AlgorTests.Id("INSERT INTO ks_bank (id_sl_bank, nr_rap) VALUES (:b, 1)", "b", bank);
            var second = F1AlgorTests.Id("INSERT INTO ks_bank (id_sl_bank, nr_rap) VALUES (:b, 2)", "b", bank);
            EdenHost.Execute("INSERT INTO ks_bank_poz (id_ks_bank, pozrap, kwota) VALUES (:f, 1, 10), (:f, 2, 20), (:s, 1, 30)", "f", first, "s", second);
            var panel = F1AlgorTests.OpenPanel("MMF1KR05", "KR05", ":rokKal", (short)2071, ":mcKal", (short)4, ":ksiegi", (short)1);
            // The grid's selection is cleared and only the first statement is marked, so the merge
            // sees one record and must refuse.
            panel.Grid.Selections.Clear();
            EdenPanels.SelectRow(panel, "id", first);
            panel.Grid.Selections.SelectRange(GridRangeInfo.Row(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position)), true);

            EdenPanels.Click(panel, "F1KR05S", "OK");
            Assert.True(Dialogs().Contains("Zaznaczono za mało rekordów!"), Dialogs());
            // Both statements still exist after the refusal.
            Assert.Equal(2L, EdenHost.Scalar("SELECT count(*) FROM ks_bank WHERE id_sl_bank = :b", "b", bank));

            EdenPanels.SelectRow(panel, "id", second);
            // The second statement is marked as well, then the first is made current, so the merge
            // goes into the first.
            panel.Grid.Selections.SelectRange(GridRangeInfo.Row(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position)), true);
            EdenPanels.SelectRow(panel, "id", first);
            EdenHost.Dialogs.Clear();
            // "Yes" confirms the merge and "OK" closes the summary reporting one merged statement.
            EdenPanels.Click(panel, "F1KR05S", "Yes", "OK");

            Assert.True(Dialogs().Contains("Czy wykonać scalenie zaznaczonych wyciągów?") && Dialogs().Contains("Scalono wyciągów: 1"), Dialogs());
            // Only the first statement remains for this bank, so the second's row was removed.
            Assert.Equal(first, EdenHost.Scalar("SELECT id FROM ks_bank WHERE id_sl_bank = :b", "b", bank));
            Assert.Equal("1:10.00 2:20.00 3:30.00", EdenHost.Scalar("SELECT string_agg(pozrap || ':' || kwota, ' ' ORDER BY pozrap) FROM ks_bank_poz WHERE id_ks_bank = :f", "f", first));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ka09dodAddsAnActiveDeclarationOfTheLatestVersionAndStopsOnAYearOutOfRange()
        {
            F1AlgorTests.LogIn();
            // Two versions are seeded so the test can show the higher one, 97221, is chosen.
            EdenHost.Execute("INSERT INTO ks_vat7_dek (wersja) VALUES (97220), (97221)");
            var panel = F1AlgorTests.OpenPanel("MMF1KA09", "KA09");

            // Year 2014 is given after "Yes", and no declaration may be added for it.
            EdenPanels.Click(panel, "F1KA09DOD", "Yes", "2014");
            Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM ks_vat7 WHERE rok = 2014"));

            // The replies are consumed in order: year 2058, month 5, then "1".
            EdenPanels.Click(panel, "F1KA09DOD", "Yes", "2058", "5", "1");
            // Exactly one row for 2058/5 is expected, with the latest version and status W.
            Assert.Equal("97221:W", EdenHost.Scalar("SELECT string_agg(wersja || ':' || status, ' ') FROM ks_vat7 WHERE rok = 2058 AND mc = 5"));
            panel.MyForm.Dispose();
        }
        /// <summary>
        /// A posting is swapped and then reversed, and a posting holding journal number 3 must
        /// block both commands.
        /// </summary>
        [Fact]
        public void Bkr01dekzSwapsThePostingsSideBkr01deksReversesItAndBothRefuseAJournalNumberedOne()
        {
            F1AlgorTests.LogIn();
            var document = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, d_dowodu, nr_dowodu) VALUES (2076, '2076-05-02', 'PK/7')");
            var posting = F1AlgorTests.Id("INSERT INTO ks_dekret (id_ks_velsavik, lporz, opera, konto, kwota, nr_dowodu) VALUES (:d, 1, 1, '402', 25, 'PK/7')", "d", document);
            var numbered = F1AlgorTests.Id("INSERT INTO ks_dekret (id_ks_velsavik, lporz, opera, konto, kwota, nr_dowodu, lp_dz) VALUES (:d, 2, 2, '490', 25, 'PK/7', 3)", "d", document);
            var documents = F1AlgorTests.OpenPanel("MMF1KR01", "KR01");
            EdenPanels.SelectRow(documents, "id", document);
            // The postings panel opens below the selected document; DoEvents lets it be built
            // before the tab is searched.
            EdenPanels.Click(documents, "F1KR01DEK");
            Application.DoEvents();
            var postings = DalvofenBuilder.FindBottomControl(documents.MyForm.TabControl.SelectedTab, "KR01DEK") as MyControlPanel;
            Assert.NotNull(postings);

            EdenPanels.SelectRow(postings, "id", posting);
            EdenPanels.Click(postings, "F1KR01DEKZ");
            // The swap turned the posting's opera from 1 to 2.
            Assert.Equal((short)2, EdenHost.Scalar("SELECT opera FROM ks_dekret WHERE id = :p", "p", posting));

            EdenPanels.SelectRow(postings, "id", posting);
            EdenPanels.Click(postings, "F1KR01DEKS");
            Assert.Equal("1:2:25.00 2:2:25.00 3:4:25.00", EdenHost.Scalar("SELECT string_agg(lporz || ':' || opera || ':' || kwota, ' ' ORDER BY lporz) FROM ks_dekret WHERE id_ks_velsavik = :d", "d", document));

            EdenHost.Dialogs.Clear();
            EdenPanels.SelectRow(postings, "id", numbered);
            // Each refusal raises a message closed by its queued "OK", so two matching dialogs are
            // expected.
            EdenPanels.Click(postings, "F1KR01DEKZ", "OK");
            EdenPanels.Click(postings, "F1KR01DEKS", "OK");
            Assert.Equal(2, EdenHost.Dialogs.FindAll(d => d.Contains("Blokada Lp dziennika")).Count);
            Assert.Equal((short)2, EdenHost.Scalar("SELECT opera FROM ks_dekret WHERE id = :p", "p", numbered));
            // Still three postings, so the refused reversal added no row.
            Assert.Equal(3L, EdenHost.Scalar("SELECT count(*) FROM ks_dekret WHERE id_ks_velsavik = :d", "d", document));
            documents.MyForm.Dispose();
        }
        [Fact]
        public void Kr01DocumentDateOutsideTheCalendarMonthMovesIntoItOnYes()
        {
            F1AlgorTests.LogIn();
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd, rej_vat) VALUES ('PK', 'T') RETURNING id");
            // The document dated 2072-02-10 matches the panel's calendar month of February 2072.
            var document = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, id_sl_sd, d_dowodu, nr_dowodu) VALUES (2072, :sd, '2072-02-10', 'PK/5')", "sd", sd);
            var panel = F1AlgorTests.OpenPanel("MMF1KR01", "KR01", ":rokKal", (short)2072, ":mcKal", (short)2);
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", document);
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });

            // Leaving the date's cell runs the column's script (routine 3).
            controller.SetCellValue("d_dowodu", new DateTime(2072, 5, 14));
            // May 14 lies outside February; "Yes" moves it to February and keeps the day:
            // 2072-02-14.
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(3, "d_dowodu"); return true; }, "Yes");
            Assert.Equal(new DateTime(2072, 2, 14), Convert.ToDateTime(controller.GetCellValue("d_dowodu")));

            // No 31 February: the first of the month.
            controller.SetCellValue("d_dowodu", new DateTime(2072, 5, 31));
            // May 31 has no February counterpart in 2072, so the script falls back to the first of
            // the month.
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(3, "d_dowodu"); return true; }, "Yes");
            Assert.Equal(new DateTime(2072, 2, 1), Convert.ToDateTime(controller.GetCellValue("d_dowodu")));

            controller.SetCellValue("d_dowodu", new DateTime(2072, 6, 3));
            // "No" keeps the date as typed.
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(3, "d_dowodu"); return true; }, "No");
            Assert.Equal(new DateTime(2072, 6, 3), Convert.ToDateTime(controller.GetCellValue("d_dowodu")));
            // The question was asked once for each of the three dates.
            Assert.Equal(3, EdenHost.Dialogs.FindAll(d => d.Contains("Data dokumentu niezgodna z rok-mc obliczeniowym, czy zmienić ?")).Count);
            controller.CancelEdit();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Kr05rapShowsTheStatementsLinesBelowIt()
        {
            F1AlgorTests.LogIn();
            // The user's name, which KR05's and KR05RAP's A00 look the user's service flag up by.
            EdenHost.Execute("UPDATE iksys.users SET osoba = real_name WHERE user_name = 'edenf1'");
            try
            {
                var bank = EdenHost.Scalar("INSERT INTO sl_bank DEFAULT VALUES RETURNING id");
                var statement = F1AlgorTests.Id("INSERT INTO ks_bank (id_sl_bank, nr_rap) VALUES (:b, 1)", "b", bank);
                var other = F1AlgorTests.Id("INSERT INTO ks_bank (id_sl_bank, nr_rap) VALUES (:b, 2)", "b", bank);
                // The other statement's line is there to show that KR05RAP lists only the selected
                // statement's two lines.
                EdenHost.Execute("INSERT INTO ks_bank_poz (id_ks_bank, pozrap, kwota) VALUES (:s, 1, 10), (:s, 2, 20), (:o, 1, 30)", "s", statement, "o", other);
                var statements = F1AlgorTests.OpenPanel("MMF1KR05", "KR05");
                EdenPanels.SelectRow(statements, "id", statement);

                EdenPanels.Click(statements, "F1KR05RAP");
                Application.DoEvents();

                var lines = DalvofenBuilder.FindBottomControl(statements.MyForm.TabControl.SelectedTab, "KR05RAP") as MyControlPanel;
                // Both conditions are checked together so the recorded dialogs show when either
                // fails.
                Assert.True(lines != null && lines.ControlPanelController.Count == 2, Dialogs());
                Assert.False(Dialogs().Contains("Błąd"), Dialogs());
                statements.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("UPDATE iksys.users SET osoba = NULL WHERE user_name = 'edenf1'");
            }
        }
        [Fact]
        public void Ks01NumbersANewContractorAndRefusesOneWithoutNip()
        {
            F1AlgorTests.LogIn();
            // nrkontr_dl is set to 7 here and reset to 6 in the finally block; 7 is the padding
            // width used for the expected number.
            EdenHost.Execute("UPDATE firma SET nrkontr_dl = 7");
            try
            {
                var other = F1AlgorTests.Id("INSERT INTO kontr (nr_kontr, skrot) VALUES ('0000001', 'BEZNIPU')");
                // The expected number is the largest all-digit nr_kontr plus one, padded to 7
                // digits, e.g. a largest of 1 gives "0000002".
                var expected = ((long)EdenHost.Scalar("SELECT max(nr_kontr::numeric)::bigint + 1 FROM kontr WHERE nr_kontr ~ '^[0-9]+$'")).ToString().PadLeft(7, '0');
                var panel = F1AlgorTests.OpenPanel("MMF1KS01", "KS01");
                var controller = panel.ControlPanelController;

                // A new contractor saved as the add and save commands do: A09 gives it the next number, which also
                // stands in for its empty NIP, and its short name as its name.
                EdenPanels.Click(panel, "TBSTDADD");
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                panel.Grid.Focus();
                // The short name is the only cell set, so the save routine must fill the number,
                // the NIP and the name.
                EdenPanels.WithAnswers(() => { controller.SetCellValue("skrot", "NOWAFIRMA"); controller.Save(panel); return true; });
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                // The number appears twice because the same value must fill both nr_kontr and nip.
                Assert.True((expected + " " + expected + " NOWAFIRMA").Equals(EdenHost.Scalar("SELECT concat_ws(' ', nr_kontr, nip, nazwa1) FROM kontr WHERE skrot = 'NOWAFIRMA'")),
                    EdenHost.Scalar("SELECT concat_ws(' ', nr_kontr, nip, nazwa1) FROM kontr WHERE skrot = 'NOWAFIRMA'") + " | " + Dialogs());

                // An existing contractor without a NIP: the check before its save refuses it.
                EdenPanels.SelectRow(panel, "id", other);
                EdenHost.Dialogs.Clear();
                // The seeded BEZNIPU contractor has no NIP; "OK" closes the refusal.
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); controller.RunAlgorAv(9); return true; }, "OK");
                controller.CancelEdit();
                Assert.True(Dialogs().Contains("Proszę uzupełnić NIP"), Dialogs());
                // Result false is the routine's verdict that stops the save.
                Assert.False(((Eden.Src.AlgorRuntime.AlgorRuntime)controller.Algor).Result);
                panel.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("UPDATE firma SET nrkontr_dl = 6");
            }
        }
        [Fact]
        public void Kr10SumsTheEntrysIncomeAndExpensesAndRefusesAnEntryCopiedFromAPurchase()
        {
            F1AlgorTests.LogIn();
            // Seeded other cells: expenses uboczne 20, wynagrodzenia 30, poz_wydatki 5; income
            // poz_przychody 5.
            var entry = F1AlgorTests.Id("INSERT INTO ksiega (rok, mc, pozyc, opis, towary_uslugi, poz_przychody, zakup, uboczne, wynagrodzenia, poz_wydatki) " +
                "VALUES (2064, 1, 1, 'Wpis', 0, 5, 0, 20, 30, 5)");
            // id_ks_faz set makes this entry one copied from a purchase.
            var copied = F1AlgorTests.Id("INSERT INTO ksiega (rok, mc, pozyc, opis, zakup, id_ks_faz) VALUES (2064, 1, 2, 'Z zakupu', 10, 1)");
            var panel = F1AlgorTests.OpenPanel("MMF1KSIEGA", "KR10");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", entry);
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });

            // Leaving an amount's cell runs its column's script (routine 3).
            controller.SetCellValue("zakup", 100m);
            controller.RunAlgorCv(3, "zakup");
            controller.SetCellValue("towary_uslugi", 40m);
            controller.RunAlgorCv(3, "towary_uslugi");
            // 155 is zakup 100 plus the seeded 20, 30 and 5.
            Assert.Equal(155m, Convert.ToDecimal(controller.GetCellValue("wydatki")));
            // 45 is towary_uslugi 40 plus the seeded poz_przychody 5.
            Assert.Equal(45m, Convert.ToDecimal(controller.GetCellValue("przychod")));
            controller.CancelEdit();

            EdenPanels.SelectRow(panel, "id", copied);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); controller.RunAlgorAv(9); return true; }, "OK");
            controller.CancelEdit();
            // The copied entry is refused in the check before save, and its Result is false.
            Assert.True(Dialogs().Contains("Pozycje przepisane z zakupu lub sprzedaży nie można poprawiać"), Dialogs());
            Assert.False(((Eden.Src.AlgorRuntime.AlgorRuntime)controller.Algor).Result);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bkr10renNumbersTheBookAnewFromTheChosenMonth()
        {
            F1AlgorTests.LogIn();
            // Entries a (January), b and c (February) and d (March); b comes before c by both date
            // and old number.
            EdenHost.Execute("INSERT INTO ksiega (rok, mc, pozyc, data, opis) VALUES (2063, 1, 7, '2063-01-05', 'a'), (2063, 2, 9, '2063-02-08', 'c'), " +
                "(2063, 2, 3, '2063-02-01', 'b'), (2063, 3, 1, '2063-03-02', 'd')");
            var panel = F1AlgorTests.OpenPanel("MMF1KSIEGA", "KR10", ":rok", (short)2063, ":mc", (short)2);

            // Replies: "Yes" to start from month 2, "20" as the first number, "OK" for the closing
            // message.
            EdenPanels.Click(panel, "F1KR10REN", "Yes", "20", "OK");

            Assert.True(Dialogs().Contains("Czy wykonać renumeracje zaczynając od miesiąca"), Dialogs());
            // January's a keeps 7; from February the book is numbered 20, 21, 22 in order.
            Assert.Equal("a:7 b:20 c:21 d:22", EdenHost.Scalar("SELECT string_agg(opis || ':' || pozyc, ' ' ORDER BY opis) FROM ksiega WHERE rok = 2063"));
            panel.MyForm.Dispose();
        }
        [Fact]
        public void Kr09bCarriesTheAcceptedHeaderChangesToItsVatPostings()
        {
            F1AlgorTests.LogIn();
            var document = F1AlgorTests.Id("INSERT INTO ks_dekvat_faz (d_dowodu, nr_dowodu, opis) VALUES ('2077-04-01', 'FV/9', 'Zakup')");
            // Two VAT postings carry the header's old number and description, which the routine
            // compares against.
            EdenHost.Execute("INSERT INTO ks_dekvat_dekret (id_ks_dekvat_faz, lporz, nr_dowodu, opis) VALUES (:d, 1, 'FV/9', 'Zakup'), (:d, 2, 'FV/9', 'Zakup')", "d", document);
            var panel = F1AlgorTests.OpenPanel("MMF1KR09B", "KR09B");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", document);
            EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                controller.SetCellValue("opis", "Zakup towaru");
                controller.SetCellValue("nr_dowodu", "FV/9/K");
                return true;
            });

            // The routine the host runs after the save (A10), with the record's old values still held.
            EdenPanels.WithAnswers(() => { controller.RunAlgorAv(10); return true; }, "Yes", "No");
            controller.CancelEdit();

            Assert.True(Dialogs().Contains("Zmieniono opis dokumentu, czy zmienić w dekrecie ?") && Dialogs().Contains("Zmieniono numer dokumentu, czy zmienić w dekrecie ?"), Dialogs());
            // Both postings took the new description but kept FV/9, the number change having been
            // declined.
            Assert.Equal("FV/9:Zakup towaru FV/9:Zakup towaru", EdenHost.Scalar("SELECT string_agg(nr_dowodu || ':' || opis, ' ' ORDER BY lporz) FROM ks_dekvat_dekret WHERE id_ks_dekvat_faz = :d", "d", document));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Kr09dekRefusesAVatPostingWithoutAccountsOrVatDate()
        {
            F1AlgorTests.LogIn();
            // rej_vat 'Z' puts the document in a VAT register, so the posting's VAT date becomes
            // required.
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd, rej_vat) VALUES ('VZ', 'Z') RETURNING id");
            var document = F1AlgorTests.Id("INSERT INTO ks_dekvat_velsavik (id_sl_sd, d_dowodu, nr_dowodu) VALUES (:sd, '2077-04-02', 'PK/VAT/1')", "sd", sd);
            // The posting has an amount but no accounts and no VAT date.
            var posting = F1AlgorTests.Id("INSERT INTO ks_dekvat_dekret (id_ks_dekvat_velsavik, lporz, kwota) VALUES (:d, 1, 12)", "d", document);
            var documents = F1AlgorTests.OpenPanel("MMF1KR09A", "KR09A");
            EdenPanels.SelectRow(documents, "id", document);
            EdenPanels.Click(documents, "F1KR09DEK");
            Application.DoEvents();
            var postings = DalvofenBuilder.FindBottomControl(documents.MyForm.TabControl.SelectedTab, "KR09DEK") as MyControlPanel;
            Assert.NotNull(postings);
            EdenPanels.SelectRow(postings, "id", posting);
            EdenHost.Dialogs.Clear();

            // The check before the posting's save (A09).
            EdenPanels.WithAnswers(() => { postings.ControlPanelController.BeginEdit(); postings.ControlPanelController.RunAlgorAv(9); return true; }, "OK", "OK");
            postings.ControlPanelController.CancelEdit();

            Assert.True(Dialogs().Contains("Konto może być puste") && Dialogs().Contains("Dokument należy do rejestru VAT - 'Data VAT' nie może być pusta"), Dialogs());
            Assert.False(((Eden.Src.AlgorRuntime.AlgorRuntime)postings.ControlPanelController.Algor).Result);
            documents.MyForm.Dispose();
        }
        [Fact]
        public void Kr01rmkPricesTheCurrencyAmountsAndRefusesToDeleteOneSettledInAClosedMonth()
        {
            F1AlgorTests.LogIn();
            var eur = F1AlgorTests.Id("INSERT INTO ks_waluta (symbw) VALUES ('ERM')");
            // Two rates are seeded; the cost names table 42 of 2071-03-02, so 4.25 applies, not 9.
            EdenHost.Execute("INSERT INTO ks_waluta_kurs (id_ks_waluta, data_kurs, nr_tabeli, kurs) VALUES (:w, '2071-03-02', 42, 4.25), (:w, '2071-03-03', 43, 9)", "w", eur);
            var cost = F1AlgorTests.Id("INSERT INTO ks_rozlokres_def (opis, id_ks_waluta, data_kurs, nr_tabeli, kwotaw_start, kwotaw_rat) VALUES ('Polisa', :w, '2071-03-02', 42, 1200, 100)", "w", eur);
            // An instalment in a month before F1's calendar month.
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) SELECT 'F1', 2026, 1 WHERE NOT EXISTS (SELECT 1 FROM iksys.moduly WHERE modul = 'F1')");
            // The instalment of 2001/1 lies before that calendar month, which is what blocks the
            // delete.
            EdenHost.Execute("INSERT INTO ks_rozlokres_mc (id_ks_rozlokres_def, rok_kal, ksiegi, mc_kal, rata) VALUES (:c, 2001, 1, 1, 100)", "c", cost);
            var panel = F1AlgorTests.OpenPanel("MMF1KR01RMK", "KR01RMK");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", cost);

            // The check before the save (A09) writes the amounts in złoty.
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); controller.RunAlgorAv(9); return true; });
            // 1200 × 4.25 = 5100.00 and 100 × 4.25 = 425.00, formatted with invariant culture so
            // the decimal point is fixed.
            Assert.Equal("5100.00 425.00", Convert.ToDecimal(controller.GetCellValue("kwota_start")).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " " +
                Convert.ToDecimal(controller.GetCellValue("kwota_rat")).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
            controller.CancelEdit();

            EdenHost.Dialogs.Clear();
            // "OK" closes the refusal; the row count afterwards shows nothing was deleted.
            EdenPanels.Click(panel, "TBSTDDELETE", "OK");
            Assert.True(Dialogs().Contains("Ta pozycja była już rozliczana w miesiącach archiwalnych"), Dialogs());
            Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM ks_rozlokres_def WHERE id = :c", "c", cost));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bkr01rmkendSetsTheEndMonthAndYearOfTheCurrentDeferredCost()
        {
            F1AlgorTests.LogIn();
            // The year 2072 is added to the ROK dictionary only if missing, so it can be chosen in
            // the prompt.
            EdenHost.Execute("INSERT INTO iksys.sl_literalny (kods, wartosc, opis) SELECT 'ROK', '2072', '2072' WHERE NOT EXISTS (SELECT 1 FROM iksys.sl_literalny WHERE kods = 'ROK' AND wartosc = '2072')");
            var cost = F1AlgorTests.Id("INSERT INTO ks_rozlokres_def (opis) VALUES ('Abonament')");
            var panel = F1AlgorTests.OpenPanel("MMF1KR01RMK", "KR01RMK");
            EdenPanels.SelectRow(panel, "id", cost);

            // The input box takes month and year joined by MyInputBox.Separator; "listopad" with
            // 2072 is stored as 11/2072.
            EdenPanels.Click(panel, "F1KR01RMKEND", "Yes", "listopad" + Eden.Src.Gui.Dialogs.MyInputBox.Separator + "2072");

            Assert.True(Dialogs().Contains("Czy uzupełnić miesiąc i rok blokady dla zaznaczonych rekordów ?"), Dialogs());
            Assert.Equal("11/2072", EdenHost.Scalar("SELECT mckal_end || '/' || rokkal_end FROM ks_rozlokres_def WHERE id = :c", "c", cost));
            panel.MyForm.Dispose();
        }
        [Fact]
        public void Ks04scopyCopiesTheDaysTableOneRatesToTheNextDayAndKs04scopy2ThoseOfTheToolStripsDates()
        {
            F1AlgorTests.LogIn();
            var usd = F1AlgorTests.Id("INSERT INTO ks_waluta (symbw) VALUES ('UKC')");
            // The selected day 2076-05-04 holds table 1's rate 3.9; the rows for 10 and 11 May
            // serve the range copy.
            var day = F1AlgorTests.Id("INSERT INTO ks_waluta_kurs (id_ks_waluta, data_kurs, nr_tabeli, nazwa_kursu, kurs) VALUES (:w, '2076-05-04', 1, 'średni', 3.9)", "w", usd);
            EdenHost.Execute("INSERT INTO ks_waluta_kurs (id_ks_waluta, data_kurs, nr_tabeli, nazwa_kursu, kurs) VALUES (:w, '2076-05-10', 1, 'średni', 4.1), (:w, '2076-05-11', 1, 'średni', 4.2)", "w", usd);
            var panel = F1AlgorTests.OpenPanel("MMF1KS04", "KS04S");
            EdenPanels.SelectRow(panel, "id", day);

            EdenPanels.Click(panel, "F1KS04SCOPY", "Yes", "OK");
            // The copy wrote one table-2 row for the next day, 2076-05-05, with the same rate and
            // name.
            Assert.Equal("2076-05-05:2:3.9000:średni", EdenHost.Scalar("SELECT string_agg(to_char(data_kurs, 'YYYY-MM-DD') || ':' || nr_tabeli || ':' || kurs || ':' || nazwa_kursu, ' ') " +
                "FROM ks_waluta_kurs WHERE id_ks_waluta = :w AND nr_tabeli = 2", "w", usd));

            // The date range fields A00 put on the tool strip, both shown (a picker's text follows its value once it has a window).
            panel.MyForm.Width = 4000;
            Application.DoEvents();
            var pickers = panel.ToolStrips.SelectMany(t => t.Items.OfType<ToolStripControlHost>()).ToDictionary(h => h.Name, h => (DateTimePicker)h.Control);
            // Both ends set to 10 May restrict the range copy to that single day.
            pickers["data1"].Value = new DateTime(2076, 5, 10);
            pickers["data2"].Value = new DateTime(2076, 5, 10);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "F1KS04SCOPY2", "Yes", "OK");
            Assert.True(Dialogs().Contains("Czy przepisać kursy walut z tabeli 1 od dnia"), Dialogs());
            // The range copy added 2076-05-11, the day after 10 May, next to the earlier 05-05
            // row.
            Assert.True("2076-05-05 2076-05-11".Equals(EdenHost.Scalar("SELECT string_agg(to_char(data_kurs, 'YYYY-MM-DD'), ' ' ORDER BY data_kurs) FROM ks_waluta_kurs WHERE id_ks_waluta = :w AND nr_tabeli = 2", "w", usd)), Dialogs());
            panel.MyForm.Dispose();
        }
        [Fact]
        public void Kf05DrawsWhatEachCopyOfTheYearsTablesDoes()
        {
            F1AlgorTests.LogIn();
            var panel = F1AlgorTests.OpenPanel("MMF1KF05", "KF05");

            // Only the texts the panel's picture draws are collected, and each expected line must
            // match one of them exactly.
            var texts = panel.PictureBox.PainterParams.Where(p => p.IsText).Select(p => p.TextLabel).ToList();

            Assert.Contains("Przepisanie tabel rocznych", texts);
            Assert.Contains("2.   Przepisz plan kont z subanalitykami.", texts);
            Assert.Contains("Uwaga - Przepisanie następuje z aktualnie wybranego roku obrotowego na kolejny rok obrotowy.", texts);
            panel.MyForm.Dispose();
        }
        [Fact]
        public void Kr04rapShowsTheReportsLinesAndTheCurrencyColumnsOfAForeignCashDesk()
        {
            F1AlgorTests.LogIn();
            var eur = F1AlgorTests.Id("INSERT INTO ks_waluta (symbw, opis) VALUES ('EKR', 'euro')");
            // The desk is tied to the foreign currency row, which decides which amount column
            // shows.
            var desk = F1AlgorTests.Id("INSERT INTO sl_kasa (kods, id_ks_waluta, w_fifo) VALUES ('KEUR', :w, false)", "w", eur);
            var report = F1AlgorTests.Id("INSERT INTO ks_kasa (id_sl_kasa, nr_rap) VALUES (:k, 1)", "k", desk);
            var other = F1AlgorTests.Id("INSERT INTO ks_kasa (id_sl_kasa, nr_rap) VALUES (:k, 2)", "k", desk);
            // The other report's line must not appear among the chosen report's two lines.
            EdenHost.Execute("INSERT INTO ks_kasa_poz (id_ks_kasa, pozrap, kwota) VALUES (:r, 1, 10), (:r, 2, 20), (:o, 1, 30)", "r", report, "o", other);

            var lines = CashReportLines(report);

            Assert.Equal(2, lines.ControlPanelController.Count);
            Assert.False(Dialogs().Contains("Błąd"), Dialogs());
            // A01 read the desk's currency: the złoty amount's column is hidden.
            Assert.True(lines.Grid.Model.HideCols["kwota"] && !lines.Grid.Model.HideCols["kwotaw"]);
            lines.MyForm.Dispose();
        }
    }
}
