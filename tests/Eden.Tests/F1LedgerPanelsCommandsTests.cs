/*
 * Drives the ledger panels' tool-strip add, save and delete commands end to end against the
 * database. Each test logs in, inserts its own rows in a test year, and opens a panel, or a bottom
 * panel reached from a selected row. It then clicks items with the answers queued for any dialogs,
 * and checks both the stored rows and the collected dialog texts. Click makes the panel's form the
 * active window around each click, and Set fills cells of the current row from name-value pairs.
 * Each finally block disposes the form and deletes the test's rows, children before parents.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// The ledger panels' own add, save and delete commands (TBSTD on their tool strips): a new ledger document (KR01),
    /// a posting entered by hand (KR01DEK) and one on a deposit account refused, a new cash report (KR04) with its
    /// warning of a later month's, a cash report's line deleted (KR04RAP), a bank statement's balances (KR05RAP).
    /// </summary>
    [Collection("Eden")]
    public class F1LedgerPanelsCommandsTests
    {
        /// <summary>
        /// Joins every dialog text collected so far with ' | '. The result is searched for an
        /// expected message and also serves as the assertion's failure text, so a failure shows
        /// what was actually said.
        /// </summary>
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>The shipped item clicked with the panel's form active, as the save command wants it.</summary>
        private static void Click(MyControlPanel panel, string item, params string[] answers)
        {
            // The form's handle is made the active window and the grid is focused before the
            // click. The finally block clears the active window again even when the click throws,
            // so the setting is not left over for the next click or test.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid?.Focus();
            try
            {
                // Answers are consumed in the order the dialogs appear, for example 'Yes' for a
                // question followed by 'OK' for a warning.
                EdenPanels.Click(panel, item, answers);
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
        }

        /// <summary>
        /// Takes name and value pairs: Set(panel, "kwota", 5m) writes 5 into the cell kwota of the
        /// current row.
        /// </summary>
        private static void Set(MyControlPanel panel, params object[] values)
        {
            // An odd count of values makes values[i + 1] run past the array and throw, and a name
            // that is not a string fails its cast.
            for (var i = 0; i < values.Length; i += 2)
                panel.ControlPanelController.SetCellValue((string)values[i], values[i + 1]);
        }

        [Fact]
        public void Kr01SavesANewLedgerDocumentOfTheModulesYearAndRefusesDeletingALockedOne()
        {
            F1AlgorTests.LogIn();
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd, rej_vat) VALUES ('PK', 'N') RETURNING id");
            // A locked document of the same year; it is used at the end to show that deleting it
            // is refused.
            var locked = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, nr_dowodu, bloka) VALUES (2091, 'PK/90', true)");
            // The year, book and month parameters given here are where the saved document's year
            // and book come from; Set never writes them.
            var panel = F1AlgorTests.OpenPanel("MMF1KR01", "KR01", ":rok", (short)2091, ":ksiegi", 1, ":mc", (short)3);
            var controller = panel.ControlPanelController;
            try
            {
                Click(panel, "TBSTDADD");
                Assert.True(controller.IsNew, Dialogs());
                Set(panel, "id_sl_sd", sd, "nr_dowodu", "PK/91", "opis", "Przeksięgowanie");
                // A document of a VAT register is not saved without its VAT date.
                Click(panel, "TBSTDSAVE", "OK");
                // The refusal keeps the row in edit mode, so the VAT date can be filled into the
                // same row and saved again.
                Assert.True(controller.IsEdit && Dialogs().Contains("Uzupełnij pole 'Data vat'"), Dialogs());
                Set(panel, "d_vat", new DateTime(2091, 3, 5));
                // Cleared so that the second save's failure text shows only dialogs raised by that
                // save.
                EdenHost.Dialogs.Clear();
                Click(panel, "TBSTDSAVE");
                Assert.False(controller.IsEdit, Dialogs());
                // concat_ws joins year, book, number, description and VAT date with single spaces.
                // The year and book come from the panel's parameters.
                Assert.Equal("2091 1 PK/91 Przeksięgowanie 2091-03-05", EdenHost.Scalar(
                    "SELECT concat_ws(' ', rok, ksiegi, nr_dowodu, opis, d_vat) FROM ks_velsavik WHERE id_sl_sd = :sd", "sd", sd));

                EdenPanels.SelectRow(panel, "id", locked);
                EdenHost.Dialogs.Clear();
                // 'OK' acknowledges the refusal, and the count of 1 that follows shows the locked
                // row is still there.
                Click(panel, "TBSTDDELETE", "OK");
                Assert.True(Dialogs().Contains("Dokument zablokowany nie można usuwać."), Dialogs());
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM ks_velsavik WHERE id = :d", "d", locked));
            }
            finally
            {
                panel.MyForm.Dispose();
                // Deletes by year, so the document saved above, whose id the test never reads, is
                // removed along with the locked one.
                EdenHost.Execute("DELETE FROM ks_velsavik WHERE rok = 2091");
                EdenHost.Execute("DELETE FROM sl_sd WHERE id = :sd", "sd", sd);
            }
        }

        [Fact]
        public void Kr01dekSavesAPostingEnteredByHandAsItsWnAndMaPostingsAndRefusesOneOnADepositAccount()
        {
            F1AlgorTests.LogIn();
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd, rej_vat) VALUES ('PK', 'T') RETURNING id");
            // The first save's Wn account 139-01 starts with 139, which matches this bank's
            // konto_lokat, and that save is refused with the deposit-account message.
            var bank = EdenHost.Scalar("INSERT INTO sl_bank (kods, konto_lokat) VALUES ('LOK93', '^139') RETURNING id");
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, walutowe) VALUES (2093, 1, '4', false), (2093, 1, '2', false), (2093, 1, '1', false)");
            var document = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, ksiegi, id_sl_sd, d_dowodu, nr_dowodu, opis) VALUES (2093, 1, :sd, '2093-02-01', 'PK/93', 'Materiały')", "sd", sd);
            var documents = F1AlgorTests.OpenPanel("MMF1KR01", "KR01", ":rok", (short)2093, ":ksiegi", 1, ":mc", (short)2);
            try
            {
                EdenPanels.SelectRow(documents, "id", document);
                // F1KR01DEK opens the selected document's postings as a bottom panel. DoEvents
                // lets the form process the opening before the panel is looked up by name on the
                // selected tab.
                EdenPanels.Click(documents, "F1KR01DEK");
                Application.DoEvents();
                var postings = (MyControlPanel)DalvofenBuilder.FindBottomControl(documents.MyForm.TabControl.SelectedTab, "KR01DEK");
                var controller = postings.ControlPanelController;
                EdenHost.Dialogs.Clear();

                Click(postings, "TBSTDADD");
                Assert.True(controller.IsNew, Dialogs());
                // One hand-entered row carries both a Wn account and a Ma account under a single
                // amount.
                Set(postings, "konto_wn", "139-01", "konto_ma", "202", "kwota", 12.5m);
                Click(postings, "TBSTDSAVE", "OK");
                Assert.True(controller.IsEdit && Dialogs().Contains("Wystąpiło konto lokat"), Dialogs());
                // While the save is refused, nothing reaches ks_dekret for the document.
                Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM ks_dekret WHERE id_ks_velsavik = :d", "d", document));

                // Only the Wn account changes; the row is still in edit mode after the refusal.
                Set(postings, "konto_wn", "402");
                EdenHost.Dialogs.Clear();
                Click(postings, "TBSTDSAVE");
                Assert.False(controller.IsEdit, Dialogs());
                // The single row is stored as two postings: lporz 1 with opera 1 on Wn account
                // 402, and lporz 2 with opera 2 on Ma account 202. Each is 12.50 and each copies
                // the document's number, description, date and year.
                Assert.Equal("1:1:402:12.50:PK/93:Materiały:2093-02-01:2093 2:2:202:12.50:PK/93:Materiały:2093-02-01:2093", EdenHost.Scalar(
                    "SELECT string_agg(concat_ws(':', lporz, opera, konto, kwota, nr_dowodu, opis, d_dowodu, rok), ' ' ORDER BY lporz) FROM ks_dekret WHERE id_ks_velsavik = :d",
                    "d", document));
                // The panel then lists both stored postings rather than the one row entered.
                Assert.Equal(2, controller.Count);
            }
            finally
            {
                documents.MyForm.Dispose();
                // Postings are deleted before their document, then the chart rows, bank and
                // document type.
                EdenHost.Execute("DELETE FROM ks_dekret WHERE id_ks_velsavik = :d", "d", document);
                EdenHost.Execute("DELETE FROM ks_velsavik WHERE id = :d", "d", document);
                EdenHost.Execute("DELETE FROM ks_plan_kont WHERE rok = 2093");
                EdenHost.Execute("DELETE FROM sl_bank WHERE id = :b", "b", bank);
                EdenHost.Execute("DELETE FROM sl_sd WHERE id = :sd", "sd", sd);
            }
        }

        [Fact]
        public void Kr04AddsACashReportOfTheChosenDeskWarningOfALaterMonthsReport()
        {
            F1AlgorTests.LogIn();
            var desk = EdenHost.Scalar("INSERT INTO sl_kasa (kods) VALUES ('KASA92') RETURNING id");
            // An existing report of this desk in month 5, later than the panel's month 3; it is
            // what raises the later-month warning on add.
            EdenHost.Execute("INSERT INTO ks_kasa (id_sl_kasa, rok, ksiegi, mc, nr_rap) VALUES (:k, 2092, 1, 5, 4)", "k", desk);
            var panel = F1AlgorTests.OpenPanel("MMF1KR04", "KR04", ":rok", (short)2092, ":ksiegi", 1, ":mc", (short)3);
            var controller = panel.ControlPanelController;
            try
            {
                // The desk is chosen in the tool-strip combo, and the new report is stored under
                // that desk, as the final query's filter shows.
                var combo = (MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(panel, "KR04_id_sl_kasa");
                combo.ComboBox.SelectedValue = desk;

                // Not added when the question is answered No.
                Click(panel, "TBSTDADD", "No");
                Assert.False(controller.IsNew, Dialogs());

                EdenHost.Dialogs.Clear();
                // 'Yes' answers the add question and 'OK' acknowledges the later-month warning
                // that follows; the report is still added.
                Click(panel, "TBSTDADD", "Yes", "OK");
                Assert.True(controller.IsNew && Dialogs().Contains("Czy dodać nowy raport kasowy ?")
                    && Dialogs().Contains("Występują raporty kasowe w następnym miesiącu"), Dialogs());
                Set(panel, "nr_rap", 3);
                Click(panel, "TBSTDSAVE");
                Assert.False(controller.IsEdit, Dialogs());
                // Expected year, book, month and number: month 3 from the panel and number 3 from
                // Set.
                Assert.Equal("2092 1 3 3", EdenHost.Scalar("SELECT concat_ws(' ', rok, ksiegi, mc, nr_rap) FROM ks_kasa WHERE id_sl_kasa = :k AND mc = 3", "k", desk));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_kasa WHERE id_sl_kasa = :k", "k", desk);
                EdenHost.Execute("DELETE FROM sl_kasa WHERE id = :k", "k", desk);
            }
        }

        [Fact]
        public void Kr04rapDeletesACashReportsLineAndRefusesItWhileTheReportIsLocked()
        {
            F1AlgorTests.LogIn();
            // The user's name, which KR04RAP's A11 looks the user's service flag up by: a user who is no service user.
            EdenHost.Execute("UPDATE iksys.users SET osoba = real_name, is_service = false WHERE user_name = 'edenf1'");
            // A locked report with one line of 40 and one Wn posting of 40 on account 100 in month
            // 4.
            var report = F1AlgorTests.Id("INSERT INTO ks_kasa (rok, ksiegi, mc, rok_kal, mc_kal, nr_rap, bloka) VALUES (2094, 1, 4, 2094, 4, 1, true)");
            var line = F1AlgorTests.Id("INSERT INTO ks_kasa_poz (id_ks_kasa, pozrap, kwota, nr_dowodu) VALUES (:r, 1, 40, 'KP/1')", "r", report);
            EdenHost.Execute("INSERT INTO ks_dekret (id_ks_kasa_poz, opera, konto, kwota, rok, ksiegi, mc) VALUES (:l, 1, '100', 40, 2094, 1, 4)", "l", line);
            MyControlPanel lines = null;
            try
            {
                lines = F1LedgerDocumentsStatementsTests.CashReportLines(report);
                EdenPanels.SelectRow(lines, "id", line);
                EdenHost.Dialogs.Clear();
                // While the report is locked, the delete is refused and the count afterwards still
                // finds the line.
                Click(lines, "TBSTDDELETE", "OK");
                Assert.True(Dialogs().Contains("Kasowanie pozycji raportu zabronione"), Dialogs());
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM ks_kasa_poz WHERE id = :l", "l", line));

                // The report is unlocked directly in the database, and the next delete on the same
                // panel succeeds.
                EdenHost.Execute("UPDATE ks_kasa SET bloka = false WHERE id = :r", "r", report);
                EdenHost.Dialogs.Clear();
                // 'Yes' answers the delete question.
                Click(lines, "TBSTDDELETE", "Yes");
                Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM ks_kasa_poz WHERE id = :l", "l", line));
                // The line's postings taken off the month's turnover.
                Assert.Equal(-40m, EdenHost.Scalar("SELECT m.wn FROM ks_zsz z JOIN ks_zsz_m m ON m.id_ks_zsz = z.id WHERE z.rok = 2094 AND z.konto = '100' AND m.mc = 4"));
            }
            finally
            {
                lines?.MyForm.Dispose();
                // Puts the user row back to osoba NULL and is_service true.
                EdenHost.Execute("UPDATE iksys.users SET osoba = NULL, is_service = true WHERE user_name = 'edenf1'");
                // Turnover rows for that year are removed, ks_zsz_m before the ks_zsz rows they
                // belong to.
                EdenHost.Execute("DELETE FROM ks_zsz_m WHERE id_ks_zsz IN (SELECT id FROM ks_zsz WHERE rok = 2094)");
                EdenHost.Execute("DELETE FROM ks_zsz WHERE rok = 2094");
                EdenHost.Execute("DELETE FROM ks_dekret WHERE id_ks_kasa_poz = :l", "l", line);
                EdenHost.Execute("DELETE FROM ks_kasa_poz WHERE id_ks_kasa = :r", "r", report);
                EdenHost.Execute("DELETE FROM ks_kasa WHERE id = :r", "r", report);
            }
        }

        [Fact]
        public void Kr05rapBringsTheBankStatementsBalancesUpToDateAndNamesALineWhosePostingsDiffer()
        {
            F1AlgorTests.LogIn();
            // Fills osoba from real_name for this test; it is set back to NULL in finally.
            EdenHost.Execute("UPDATE iksys.users SET osoba = real_name WHERE user_name = 'edenf1'");
            var bank = EdenHost.Scalar("INSERT INTO sl_bank (kods) VALUES ('BANK95') RETURNING id");
            var bp = EdenHost.Scalar("INSERT INTO sl_sd (sd) VALUES ('BP') RETURNING id");
            var bw = EdenHost.Scalar("INSERT INTO sl_sd (sd) VALUES ('BW') RETURNING id");
            // An earlier statement of the same bank, in month 1, with an amount of 100.
            F1AlgorTests.Id("INSERT INTO ks_bank (id_sl_bank, rok, ksiegi, mc, rok_kal, mc_kal, nr_rap, kwota) VALUES (:b, 2095, 1, 1, 2095, 1, 1, 100)", "b", bank);
            var statement = F1AlgorTests.Id("INSERT INTO ks_bank (id_sl_bank, rok, ksiegi, mc, rok_kal, mc_kal, nr_rap) VALUES (:b, 2095, 1, 2, 2095, 2, 2)", "b", bank);
            var paid = F1AlgorTests.Id("INSERT INTO ks_bank_poz (id_ks_bank, pozrap, id_sl_sd, kwota, nr_dowodu) VALUES (:s, 1, :bp, 50, 'WB/1')", "s", statement, "bp", bp);
            EdenHost.Execute("INSERT INTO ks_bank_poz (id_ks_bank, pozrap, id_sl_sd, kwota, nr_dowodu) VALUES (:s, 2, :bw, 20, 'WB/2')", "s", statement, "bw", bw);
            // Line WB/1 gets two postings of 50 and 45 that do not agree, and WB/2 gets none.
            EdenHost.Execute("INSERT INTO ks_dekret (id_ks_bank_poz, opera, konto, kwota) VALUES (:p, 1, '130', 50), (:p, 2, '200', 45)", "p", paid);
            var statements = F1AlgorTests.OpenPanel("MMF1KR05", "KR05");
            try
            {
                EdenPanels.SelectRow(statements, "id", statement);
                EdenPanels.Click(statements, "F1KR05RAP");
                Application.DoEvents();
                // Found the same way as the KR01DEK postings: a bottom control of the selected
                // tab, looked up after DoEvents.
                var lines = (MyControlPanel)DalvofenBuilder.FindBottomControl(statements.MyForm.TabControl.SelectedTab, "KR05RAP");
                EdenHost.Dialogs.Clear();
                // Its routine 2, which runs as the window closes.
                EdenPanels.RunAlgor(lines, "KR05RAP", 2, "OK");

                // 130 matches the earlier statement's 100, plus the BP line's 50, less the BW
                // line's 20.
                Assert.Equal(130m, EdenHost.Scalar("SELECT kwota FROM ks_bank WHERE id = :s", "s", statement));
                // Only WB/1 is named, after its position 1; WB/2 must not appear in any dialog.
                Assert.True(Dialogs().Contains("Różnice między pozycjami wyciągu a dekretami: 1 WB/1") && !Dialogs().Contains("WB/2"), Dialogs());
            }
            finally
            {
                statements.MyForm.Dispose();
                EdenHost.Execute("UPDATE iksys.users SET osoba = NULL WHERE user_name = 'edenf1'");
                EdenHost.Execute("DELETE FROM ks_dekret WHERE id_ks_bank_poz = :p", "p", paid);
                EdenHost.Execute("DELETE FROM ks_bank_poz WHERE id_ks_bank IN (SELECT id FROM ks_bank WHERE id_sl_bank = :b)", "b", bank);
                EdenHost.Execute("DELETE FROM ks_bank WHERE id_sl_bank = :b", "b", bank);
                EdenHost.Execute("DELETE FROM sl_sd WHERE id IN (:bp, :bw)", "bp", bp, "bw", bw);
                EdenHost.Execute("DELETE FROM sl_bank WHERE id = :b", "b", bank);
            }
        }

        [Fact]
        public void Kr10dekSavesANewPostingOfATaxBookEntryAndRefusesOneOnAnEntryCopiedFromAPurchase()
        {
            F1AlgorTests.LogIn();
            var document = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, nr_dowodu, opis) VALUES (2096, 'KP/96', 'Wpis księgi')");
            var own = F1AlgorTests.Id("INSERT INTO ksiega (rok, mc, pozyc, opis, zakup, id_ks_velsavik) VALUES (2096, 1, 1, 'Własny', 10, :d)", "d", document);
            // A book entry with id_ks_faz set. The postings panel refuses to add to it as an entry
            // copied from a purchase.
            var copied = F1AlgorTests.Id("INSERT INTO ksiega (rok, mc, pozyc, opis, zakup, id_ks_faz, id_ks_velsavik) VALUES (2096, 1, 2, 'Z zakupu', 20, 1, :d)", "d", document);
            var book = F1AlgorTests.OpenPanel("MMF1KSIEGA", "KR10");
            try
            {
                EdenPanels.SelectRow(book, "id", copied);
                EdenPanels.Click(book, "F1KR10DEK");
                Application.DoEvents();
                var postings = (MyControlPanel)DalvofenBuilder.FindBottomControl(book.MyForm.TabControl.SelectedTab, "KR10DEK");
                EdenHost.Dialogs.Clear();
                // On the copied entry the add is refused after one 'OK', and the panel never
                // enters new mode.
                Click(postings, "TBSTDADD", "OK");
                Assert.True(!postings.ControlPanelController.IsNew && Dialogs().Contains("Pozycje przepisane z zakupu lub sprzedaży nie można poprawiać"), Dialogs());

                EdenPanels.SelectRow(book, "id", own);
                EdenPanels.Click(book, "F1KR10DEK");
                Application.DoEvents();
                // Looked up again after reopening, because the bottom panel now belongs to the
                // other entry.
                postings = (MyControlPanel)DalvofenBuilder.FindBottomControl(book.MyForm.TabControl.SelectedTab, "KR10DEK");
                EdenHost.Dialogs.Clear();
                Click(postings, "TBSTDADD");
                Assert.True(postings.ControlPanelController.IsNew, Dialogs());
                Set(postings, "konto_wn", "403", "kwota", 5m);
                Click(postings, "TBSTDSAVE");
                Assert.False(postings.ControlPanelController.IsEdit, Dialogs());
                // One posting, Wn 403 of 5.00, stored under the entry's ledger document with lporz
                // 1 and opera 1.
                Assert.Equal("1:1:403:5.00", EdenHost.Scalar(
                    "SELECT string_agg(concat_ws(':', lporz, opera, konto, kwota), ' ' ORDER BY lporz) FROM ks_dekret WHERE id_ks_velsavik = :d", "d", document));
            }
            finally
            {
                book.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_dekret WHERE id_ks_velsavik = :d", "d", document);
                EdenHost.Execute("DELETE FROM ksiega WHERE rok = 2096");
                EdenHost.Execute("DELETE FROM ks_velsavik WHERE id = :d", "d", document);
            }
        }

        [Fact]
        public void Kr04rapSavesANewLineOfTheCashReport()
        {
            F1AlgorTests.LogIn();
            var desk = EdenHost.Scalar("INSERT INTO sl_kasa (kods, w_fifo) VALUES ('KASA97', false) RETURNING id");
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd, rok) VALUES ('KP', 2097) RETURNING id");
            var report = F1AlgorTests.Id("INSERT INTO ks_kasa (id_sl_kasa, rok, ksiegi, mc, nr_rap) VALUES (:k, 2097, 1, 6, 1)", "k", desk);
            MyControlPanel lines = null;
            try
            {
                lines = F1LedgerDocumentsStatementsTests.CashReportLines(report);
                EdenHost.Dialogs.Clear();
                Click(lines, "TBSTDADD");
                Assert.True(lines.ControlPanelController.IsNew, Dialogs());
                Set(lines, "id_sl_sd", sd, "nr_dowodu", "KP/97", "opis", "Wpłata", "kwota", 25m);
                Click(lines, "TBSTDSAVE");
                Assert.False(lines.ControlPanelController.IsEdit, Dialogs());
                // The new line is the report's only line, so the query returns exactly its number,
                // description and amount.
                Assert.Equal("KP/97 Wpłata 25.00", EdenHost.Scalar("SELECT concat_ws(' ', nr_dowodu, opis, kwota) FROM ks_kasa_poz WHERE id_ks_kasa = :r", "r", report));
            }
            finally
            {
                lines?.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_kasa_poz WHERE id_ks_kasa = :r", "r", report);
                EdenHost.Execute("DELETE FROM ks_kasa WHERE id = :r", "r", report);
                EdenHost.Execute("DELETE FROM sl_sd WHERE id = :sd", "sd", sd);
                EdenHost.Execute("DELETE FROM sl_kasa WHERE id = :k", "k", desk);
            }
        }

        [Fact]
        public void Kr05AddsABankStatementOfTheChosenBank()
        {
            F1AlgorTests.LogIn();
            var bank = EdenHost.Scalar("INSERT INTO sl_bank (kods) VALUES ('BANK98') RETURNING id");
            var panel = F1AlgorTests.OpenPanel("MMF1KR05", "KR05", ":rok", (short)2098, ":ksiegi", 1, ":mc", (short)4);
            var controller = panel.ControlPanelController;
            try
            {
                var combo = (MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(panel, "KR05_id_sl_bank");
                combo.ComboBox.SelectedValue = bank;
                EdenHost.Dialogs.Clear();
                // Only 'Yes' is queued, because the new-statement question is the one dialog
                // expected here.
                Click(panel, "TBSTDADD", "Yes");
                Assert.True(controller.IsNew && Dialogs().Contains("Czy dodać nowy wyciąg bankowy ?"), Dialogs());
                Set(panel, "nr_rap", 7);
                Click(panel, "TBSTDSAVE");
                Assert.False(controller.IsEdit, Dialogs());
                // Year and book come from the panel, and number 7 comes from Set.
                Assert.Equal("2098 1 7", EdenHost.Scalar("SELECT concat_ws(' ', rok, ksiegi, nr_rap) FROM ks_bank WHERE id_sl_bank = :b", "b", bank));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_bank WHERE id_sl_bank = :b", "b", bank);
                EdenHost.Execute("DELETE FROM sl_bank WHERE id = :b", "b", bank);
            }
        }

        [Fact]
        public void Kr09aSavesANewVatDocumentAndKr09dekItsPostingsNumberedAnew()
        {
            F1AlgorTests.LogIn();
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd, rej_vat) VALUES ('VAT', 'T') RETURNING id");
            var panel = F1AlgorTests.OpenPanel("MMF1KR09A", "KR09A", ":rok", (short)2099, ":ksiegi", 1, ":mc", (short)2);
            var controller = panel.ControlPanelController;
            // Filled after the save by looking the new row up by year and number.
            object document = null;
            try
            {
                Click(panel, "TBSTDADD");
                Assert.True(controller.IsNew, Dialogs());
                Set(panel, "id_sl_sd", sd, "nr_dowodu", "VAT/99");
                Click(panel, "TBSTDSAVE");
                Assert.False(controller.IsEdit, Dialogs());
                document = EdenHost.Scalar("SELECT id FROM ks_dekvat_velsavik WHERE rok = 2099 AND nr_dowodu = 'VAT/99'");
                Assert.NotNull(document);

                EdenPanels.SelectRow(panel, "id", document);
                EdenPanels.Click(panel, "F1KR09DEK");
                Application.DoEvents();
                var postings = (MyControlPanel)DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, "KR09DEK");
                // A posting inserted directly with lporz 5 before the panel adds one with lporz 9.
                EdenHost.Execute("INSERT INTO ks_dekvat_dekret (id_ks_dekvat_velsavik, lporz, konto_wn, kwota) VALUES (:d, 5, '221', 3)", "d", document);
                EdenHost.Dialogs.Clear();
                Click(postings, "TBSTDADD");
                Assert.True(postings.ControlPanelController.IsNew, Dialogs());
                Set(postings, "lporz", 9, "konto_ma", "222", "kwota", 4m);
                Click(postings, "TBSTDSAVE");
                Assert.False(postings.ControlPanelController.IsEdit, Dialogs());
                // Its routine 2, which no host event runs as the window closes.
                EdenPanels.RunAlgor(postings, "KR09DEK", 2);
                // Routine 2 has renumbered the postings in order: lporz 5 became 1 and lporz 9
                // became 2, with amounts 3 and 4.
                Assert.Equal("1:221:3.00 2:222:4.00", EdenHost.Scalar("SELECT string_agg(concat_ws(':', lporz, coalesce(konto_wn, konto_ma), kwota), ' ' ORDER BY lporz) " +
                    "FROM ks_dekvat_dekret WHERE id_ks_dekvat_velsavik = :d", "d", document));
            }
            finally
            {
                panel.MyForm.Dispose();
                // Postings are deleted before their VAT documents, both by year.
                EdenHost.Execute("DELETE FROM ks_dekvat_dekret WHERE id_ks_dekvat_velsavik IN (SELECT id FROM ks_dekvat_velsavik WHERE rok = 2099)");
                EdenHost.Execute("DELETE FROM ks_dekvat_velsavik WHERE rok = 2099");
                EdenHost.Execute("DELETE FROM sl_sd WHERE id = :sd", "sd", sd);
            }
        }

        [Fact]
        public void Kr02SavesANewPurchaseDocument()
        {
            F1AlgorTests.LogIn();
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd, rej_vat) VALUES ('FZ', 'T') RETURNING id");
            var panel = F1AlgorTests.OpenPanel("MMF1KR02", "KR02", ":rok", (short)2089, ":ksiegi", 1, ":mc", (short)2);
            var controller = panel.ControlPanelController;
            try
            {
                Click(panel, "TBSTDADD");
                Assert.True(controller.IsNew, Dialogs());
                Set(panel, "id_sl_sd", sd, "nr_dowodu", "FZ/89", "opis", "Zakup");
                Click(panel, "TBSTDSAVE");
                Assert.False(controller.IsEdit, Dialogs());
                // The purchase document lands in ks_faz, with year and book taken from the panel.
                Assert.Equal("2089 1 FZ/89 Zakup", EdenHost.Scalar("SELECT concat_ws(' ', rok, ksiegi, nr_dowodu, opis) FROM ks_faz WHERE id_sl_sd = :sd", "sd", sd));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_faz WHERE id_sl_sd = :sd", "sd", sd);
                EdenHost.Execute("DELETE FROM sl_sd WHERE id = :sd", "sd", sd);
            }
        }
    }
}
