/*
 * Opens accounting panels in turn and checks the sums, numbers, marks and refusals their routines
 * produce from rows inserted just before. Value reads a variable of a panel's routine as a
 * decimal, which is how the turnover tests read totals worked out while the rows load. Bottom
 * panels are reached by clicking an item on the main panel, calling Application.DoEvents and
 * finding the control by name in the selected tab. Tests that change the shared user's osoba or
 * second password restore it in finally.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's turnover views KP01V2, KP02V2, KP06 (their sums as the rows load) and the bank accounts KS11 (checks before and after a save), from their shipped tabs.</summary>
    [Collection("Eden")]
    public class F1TurnoverBankAccountsTests
    {
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Convert.ToDecimal throws on text that is not a number, and turns a null variable into 0.
        /// </summary>
        private static decimal Value(MyControlPanel panel, string name) => Convert.ToDecimal(panel.ControlPanelController.Algor.GetVariableValue(name));

        [Fact]
        public void TurnoverViewsSumTheMonthsPostingsAndTheirBalance()
        {
            F1AlgorTests.LogIn();
            // Clears 2099 and later so only the five rows below feed the 2099 sums; KP02V2's range
            // can still reach other years, which is why its expected value is read from the table.
            EdenHost.Execute("DELETE FROM ks_dekret WHERE rok >= 2099");
            // March 2099: Wn 500 less a reversed 100, Ma 800, an opening balance (BO) KP01V2 leaves out, and 40 EUR on Wn.
            EdenHost.Execute("INSERT INTO ks_dekret (rok, ksiegi, mc, rok_kal, mc_kal, kb, sd, ndowo, pozyc, lporz, opera, konto, kwota, kwotaw, poza_bil) VALUES " +
                "(2099, 1, 3, 2099, 3, 'B', 'WB', 1, 1, 1, 1, '130', 500.00, 40.00, false), (2099, 1, 3, 2099, 3, 'B', 'WB', 1, 1, 2, 3, '130', 100.00, NULL, false), " +
                "(2099, 1, 3, 2099, 3, 'B', 'WB', 1, 1, 3, 2, '201', 800.00, NULL, false), (2099, 1, 3, 2099, 3, 'K', 'BO', 2, 1, 1, 1, '100', 70.00, NULL, false), " +
                "(2099, 1, 2, 2099, 2, 'B', 'WB', 3, 1, 1, 2, '130', 5.00, NULL, false)");

            // opera 1 is Wn, 2 Ma, 3 a reversal of Wn and 4 of Ma, as the SQL for KP02V2 below
            // spells out; month 2's 5 on Ma lies outside KP06's newest period.
            var kp06 = F1AlgorTests.OpenPanel("MMF1KP06", "KP06");
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            // All the month's postings (the newest period), BO among them: Wn 570 - 100, Ma 800, the balance on Ma.
            Assert.Equal(new[] { 470m, 800m, 0m, 330m }, new[] { "wn", "ma", "saldo_wn", "saldo_ma" }.Select(n => Value(kp06, n)));
            kp06.MyForm.Dispose();

            var kp01 = F1AlgorTests.OpenPanel("MMF1KP01V2", "KP01V2");
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            // Without the opening balance; the currency's turnover beside it.
            Assert.Equal(new[] { 400m, 800m, 400m, 40m, 0m, 40m }, new[] { "wn", "ma", "saldo_ma", "wnw", "maw", "saldo_wnw" }.Select(n => Value(kp01, n)));
            kp01.MyForm.Dispose();

            var kp02 = F1AlgorTests.OpenPanel("MMF1KP02V2", "KP02V2");
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            // The range from the oldest period to the newest, all the postings between, BO left out.
            var expected = EdenHost.Scalar("SELECT concat_ws(' ', sum(CASE WHEN sd <> 'BO' AND opera = 1 THEN kwota WHEN sd <> 'BO' AND opera = 3 THEN -kwota ELSE 0 END), " +
                "sum(CASE WHEN sd <> 'BO' AND opera = 2 THEN kwota WHEN sd <> 'BO' AND opera = 4 THEN -kwota ELSE 0 END)) FROM ks_dekret WHERE rok IS NOT NULL AND ksiegi IS NOT NULL AND mc IS NOT NULL");
            // Both sums are formatted with two decimals in the invariant culture so they compare
            // as text with the SQL result.
            Assert.Equal(expected, Value(kp02, "wn").ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " " + Value(kp02, "ma").ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
            kp02.MyForm.Dispose();
        }

        [Fact]
        public void Ks11MarksAWrongAccountWarnsOfADuplicateAndRefusesAForeignOneWithoutItsData()
        {
            F1AlgorTests.LogIn();
            var kontr = F1AlgorTests.Id("INSERT INTO kontr (nr_kontr, skrot) VALUES ('RB-11', 'RACHUNEK')");
            var perso = F1AlgorTests.Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", kontr);
            // Rows with bank2 99990001 are removed first so no earlier account of that number adds
            // to the duplicate checks.
            EdenHost.Execute("DELETE FROM ks_rach_bank WHERE bank2 = '99990001'");
            // The contractor's account is 60 99990001 1234567890143210; the row edited below
            // differs from it only in bank1, which is 61.
            EdenHost.Execute("INSERT INTO ks_rach_bank (id_kontr_perso, bank1, bank2, bank3, aktyw) VALUES (:p, '60', '99990001', '1234567890143210', false)", "p", perso);
            var account = F1AlgorTests.Id("INSERT INTO ks_rach_bank (bank1, bank2, bank3, aktyw) VALUES ('61', '99990001', '1234567890143210', false)");
            var panel = F1AlgorTests.OpenPanel("MMF1KS11", "KS11");
            var controller = panel.ControlPanelController;
            // The form is made the active window with the grid focused for the direct Save calls;
            // it is reset only after the third save.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();

            // A wrong check sum: said, and the account saved marked 11.
            EdenPanels.SelectRow(panel, "id", account);
            // Two OK answers are passed for this save; the row is still written, with icolor 11
            // and the new name.
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); controller.SetCellValue("nazwa", "Zły"); controller.Save(panel); return true; }, "OK", "OK");
            Assert.True(Dialogs().Contains("Niepoprawna suma kontrolna rachunku bankowego"), Dialogs());
            Assert.Equal("11 Zły", EdenHost.Scalar("SELECT concat_ws(' ', icolor, nazwa) FROM ks_rach_bank WHERE id = :a", "a", account));

            // Put right, it is the contractor's account: both checks name him, and it is saved marked 0.
            EdenHost.Dialogs.Clear();
            EdenPanels.SelectRow(panel, "id", account);
            // Setting bank1 to 60 makes the number equal to the contractor's, so two separate
            // duplicate messages name RB-11, and the save goes through with icolor 0.
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); controller.SetCellValue("bank1", "60"); controller.Save(panel); return true; }, "OK", "OK", "OK");
            Assert.True(Dialogs().Contains("Podany rachunek bankowy występuje już u:\nRB-11 RACHUNEK"), Dialogs());
            Assert.True(Dialogs().Contains("Rachunek bankowy występuje już u kontrahenta o numerze RB-11 !"), Dialogs());
            Assert.Equal("0 60", EdenHost.Scalar("SELECT concat_ws(' ', icolor, bank1) FROM ks_rach_bank WHERE id = :a", "a", account));

            // A SWIFT address makes it foreign: without a prefix and a currency it is refused, unsaved.
            EdenHost.Dialogs.Clear();
            EdenPanels.SelectRow(panel, "id", account);
            // Setting adresswitf makes the account foreign; without prefix and currency symbol the
            // save is refused and the edit stays open, which is why CancelEdit follows.
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); controller.SetCellValue("adresswitf", "BREXPLPW"); controller.Save(panel); return true; }, "OK", "OK", "OK", "OK");
            controller.CancelEdit();
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            Assert.True(Dialogs().Contains("Przy rachunku walutowym należy uzupełnić także 'Prefix'") && Dialogs().Contains("'Symbol waluty'"), Dialogs());
            // adresswitf is still null in the row, so nothing from the refused edit was stored.
            Assert.Equal(true, EdenHost.Scalar("SELECT adresswitf IS NULL FROM ks_rach_bank WHERE id = :a", "a", account));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void KsrachbankkontrWarnsOfAnAccountSavedThroughItForAnotherContractor()
        {
            F1AlgorTests.LogIn();
            var first = F1AlgorTests.Id("INSERT INTO kontr (nr_kontr, skrot) VALUES ('RB-87', 'PIERWSZY')");
            var second = F1AlgorTests.Id("INSERT INTO kontr (nr_kontr, skrot) VALUES ('RB-88', 'DRUGI')");
            // The accounts are added in the bank-accounts panel opened below the contractors'
            // panel.
            var contractors = F1AlgorTests.OpenPanel("MMF1KS01", "KS01");
            try
            {
                // Saved for the first under Kontrahenci → Rachunki bankowe (marked 0 as right): nothing said.
                var accounts = M1Shipped.Spec(contractors, first, "F1KS01RB", "KSRACHBANKKONTR");
                W1NewItemRegisterTests.AddTyped(accounts, "bank1", "23", "bank2", "10901014", "bank3", "0000000877100000");
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());

                // The same account for the second: the first contractor's number is said, the account still saved.
                EdenPanels.SelectRow(contractors, "id", second);
                // The same accounts panel serves the second contractor once he is selected on the
                // main panel, and the identical number is typed again.
                W1NewItemRegisterTests.AddTyped(accounts, "bank1", "23", "bank2", "10901014", "bank3", "0000000877100000");
                Assert.True(Dialogs().Contains("Rachunek bankowy występuje już u kontrahenta o numerze RB-87 !"), Dialogs());
                // Both rows carry icolor 0 and the same bank3, one per contractor, so the warning
                // did not stop the second save.
                Assert.Equal(2L, EdenHost.Scalar("SELECT count(*) FROM ks_rach_bank WHERE bank3 = '0000000877100000' AND icolor = 0 AND id_kontr IN (:f, :s)", "f", first, "s", second));
            }
            finally
            {
                contractors.MyForm.Dispose();
            }
        }

        [Fact]
        public void Kr04rapNumbersALinesNewSymbolAndFillsItsAccountFromThePostingCode()
        {
            F1AlgorTests.LogIn();
            var desk = F1AlgorTests.Id("INSERT INTO sl_kasa (kods) VALUES ('KLD1')");
            var report = F1AlgorTests.Id("INSERT INTO ks_kasa (id_sl_kasa, nr_rap) VALUES (:k, 1)", "k", desk);
            var other = F1AlgorTests.Id("INSERT INTO ks_kasa (id_sl_kasa, nr_rap) VALUES (:k, 2)", "k", desk);
            // numrm 'R' and koszty true; the line takes its koszty flag from this symbol.
            var sd = F1AlgorTests.Id("INSERT INTO sl_sd (sd, numrm, koszty) VALUES ('KP', 'R', true)");
            // Register KLD1 with posting code 07 holds the template '201-kontr-kat', which the
            // line's contractor K77 with priority 03 turns into 201-K77-03.
            EdenHost.Execute("INSERT INTO ks_rejestry_opis (modul, tdekr, ldekr, kontokb_p, kontokb_w) VALUES ('K', 'KLD1', '07', '201-kontr-kat', '202-kontr')");
            var kontr = F1AlgorTests.Id("INSERT INTO kontr (nr_kontr, skrot, kat_priorytet) VALUES ('K77', 'KASOWY', '03')");
            var perso = F1AlgorTests.Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", kontr);
            // The other report of the same desk already holds symbol KP at number 4, so the next
            // number of the year is 5.
            EdenHost.Execute("INSERT INTO ks_kasa_poz (id_ks_kasa, pozrap, id_sl_sd, ndowo, pozyc, kwota) VALUES (:o, 1, :sd, 4, 1, 5)", "o", other, "sd", sd);
            // The edited line has no symbol yet; its pozrap 1 is also used in the other report.
            var line = F1AlgorTests.Id("INSERT INTO ks_kasa_poz (id_ks_kasa, pozrap, id_kontr_perso, kwota) VALUES (:r, 1, :p, 10)", "r", report, "p", perso);

            var lines = F1LedgerDocumentsStatementsTests.CashReportLines(report);
            var controller = lines.ControlPanelController;
            EdenPanels.SelectRow(lines, "id", line);
            EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                controller.SetCellValue("id_sl_sd", sd);
                // Each SetCellValue is followed by RunAlgorCv(3, ...) for the same field, the
                // symbol first so its number is set before the posting code fills the account.
                controller.RunAlgorCv(3, "id_sl_sd");
                controller.SetCellValue("ldekr", "07");
                controller.RunAlgorCv(3, "ldekr");
                return true;
            });
            // The symbol's next number of the year (after the other report's 4), its cost flag, the first place;
            // the receipt's template with the contractor's number and priority.
            var values = string.Join(" ", new[] { "ndowo", "koszty", "pozyc", "konto" }.Select(f => controller.GetCellValue(f)));
            // The failure message adds the edit state and the dialogs to the values read.
            Assert.True(values == "5 True 1 201-K77-03", values + " | " + controller.IsEdit + " | " + Dialogs());
            // CancelEdit leaves the line as inserted; the check after it shows no dialog was
            // raised at any point.
            controller.CancelEdit();
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            lines.MyForm.Dispose();
        }

        [Fact]
        public void KsrachbankRefusesANewAccountForAStatementLineWithoutAContractor()
        {
            F1AlgorTests.LogIn();
            // osoba is set to the user's real_name here and set back to null in finally.
            EdenHost.Execute("UPDATE iksys.users SET osoba = real_name WHERE user_name = 'edenf1'");
            try
            {
                var kontr = F1AlgorTests.Id("INSERT INTO kontr (nr_kontr, skrot) VALUES ('RB-05', 'WYCIAG')");
                var perso = F1AlgorTests.Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", kontr);
                // A bare sl_bank row from DEFAULT VALUES gives the statement its bank.
                var statement = F1AlgorTests.Id("INSERT INTO ks_bank (id_sl_bank, nr_rap) VALUES (:b, 1)", "b", EdenHost.Scalar("INSERT INTO sl_bank DEFAULT VALUES RETURNING id"));
                var bare = F1AlgorTests.Id("INSERT INTO ks_bank_poz (id_ks_bank, pozrap, kwota) VALUES (:s, 1, 10)", "s", statement);
                var withKontr = F1AlgorTests.Id("INSERT INTO ks_bank_poz (id_ks_bank, pozrap, kwota, id_kontr_perso) VALUES (:s, 2, 20, :p)", "s", statement, "p", perso);
                EdenHost.Execute("INSERT INTO ks_rach_bank (id_kontr_perso, bank1, bank2, bank3) VALUES (:p, '60', '99990005', '1234567890143210')", "p", perso);
                var statements = F1AlgorTests.OpenPanel("MMF1KR05", "KR05");
                EdenPanels.SelectRow(statements, "id", statement);
                EdenPanels.Click(statements, "F1KR05RAP");
                Application.DoEvents();
                var lines = (MyControlPanel)DalvofenBuilder.FindBottomControl(statements.MyForm.TabControl.SelectedTab, "KR05RAP");
                // Each call selects a statement line and opens its accounts panel afresh,
                // returning the new bottom panel.
                Func<long, MyControlPanel> accounts = line =>
                {
                    EdenPanels.SelectRow(lines, "id", line);
                    EdenPanels.Click(lines, "F1KR05RAPRB");
                    Application.DoEvents();
                    return (MyControlPanel)DalvofenBuilder.FindBottomControl(statements.MyForm.TabControl.SelectedTab, "KSRACHBANK");
                };

                // The line's contractor's account below it.
                Assert.Equal(1, accounts(withKontr).ControlPanelController.Count);
                // A line without a contractor: no new account (A04).
                var none = accounts(bare);
                // AddNew there is refused after an answered OK, and IsEdit false shows no new row
                // was begun.
                EdenPanels.WithAnswers(() => { none.ControlPanelController.AddNew(); return true; }, "OK");
                Assert.False(none.ControlPanelController.IsEdit, Dialogs());
                statements.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("UPDATE iksys.users SET osoba = NULL WHERE user_name = 'edenf1'");
            }
        }

        [Fact]
        public void Kp05sDrawsTheYearsOpeningBalanceItsCorrectionAndTheMonthsTurnover()
        {
            F1AlgorTests.LogIn();
            // Clears 2099 accounts, their month rows and chart rows so the panel lists only the
            // two accounts below.
            EdenHost.Execute("DELETE FROM ks_zsz_m WHERE id_ks_zsz IN (SELECT id FROM ks_zsz WHERE rok >= 2099); DELETE FROM ks_zsz WHERE rok >= 2099; DELETE FROM ks_plan_kont WHERE rok >= 2099");
            // 130 is on balance and 990 off balance in the 2099 chart of accounts.
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, poza_bil) VALUES (2099, 1, '130', false), (2099, 1, '990', true)");
            var account = F1AlgorTests.Id("INSERT INTO ks_zsz (rok, ksiegi, konto, nazwa) VALUES (2099, 1, '130-1', 'Bank')");
            var offBalance = F1AlgorTests.Id("INSERT INTO ks_zsz (rok, ksiegi, konto, nazwa) VALUES (2099, 1, '990-1', 'Pozabilansowe')");
            // Month 3: the opening balance (month 0), a correction in month 3, month 3's and month 2's turnover; an off-balance account's left out.
            EdenHost.Execute("INSERT INTO ks_zsz_m (id_ks_zsz, rodz, mc, wn, ma) VALUES (:a, 'B', 0, 100, 0), (:a, 'B', 3, 5, 0), (:a, 'M', 3, 30, 20), " +
                "(:a, 'M', 2, 7, 7), (:o, 'B', 0, 999, 0)", "a", account, "o", offBalance);
            // Opened for month 3; both 2099 accounts make the two rows.
            var panel = F1AlgorTests.OpenPanel("MMF1KP05", "KP05", ":mc", 3);
            Assert.True(EdenHost.Dialogs.Count == 0 && panel.ControlPanelController.Count == 2, Dialogs());
            EdenPanels.SelectRow(panel, "id", account);

            EdenPanels.Click(panel, "F1KP05S");
            Application.DoEvents();
            // KP05S lists the selected account's four month rows; off-balance 990-1's 999 belongs
            // to the other account.
            var months = (MyControlPanel)DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, "KP05S");

            Assert.True(months != null && months.ControlPanelController.Count == 4, Dialogs());
            // The painter labels hold the drawn texts; the six read next follow the label text
            // asserted, and month 2's 7/7 is not among them.
            var texts = months.PictureBox.PainterParams.Select(p => p.TextLabel).ToList();
            // After its labels: the opening balance Wn/Ma, the correction, the month's turnover.
            Assert.Equal(new[] { "100.00", "0.00", "5.00", "0.00", "30.00", "20.00" }, texts.Skip(texts.IndexOf("Obroty miesiąca") + 1).Take(6));
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Kk04KeepsADefinitionWithLinesMarksASavedLineAndSavesTheLinesAsTheNextCopy()
        {
            F1AlgorTests.LogIn();
            var definition = F1AlgorTests.Id("INSERT INTO ks_rap_def (ident, tytul) VALUES ('RW-KK04', 'Wynik')");
            var empty = F1AlgorTests.Id("INSERT INTO ks_rap_def (ident, tytul) VALUES ('RW-PUSTY', 'Pusty')");
            var line = F1AlgorTests.Id("INSERT INTO ks_rap_poz (ident, kont_synt, opis2) VALUES ('RW-KK04', '501', 'Koszty')");
            // RW-PUSTY's only line has nrkop 1, a copy, so the definition has no working lines.
            EdenHost.Execute("INSERT INTO ks_rap_poz (ident, kont_synt, opis2, nrkop) VALUES ('RW-PUSTY', '409', 'Dawna kopia', 1)");
            var panel = F1AlgorTests.OpenPanel("MMF1KK04", "KK04");
            var controller = panel.ControlPanelController;
            var runtime = (Eden.Src.AlgorRuntime.AlgorRuntime)controller.Algor;

            // The check before a delete (A11): refused while working lines remain, a definition with only copies goes.
            EdenPanels.SelectRow(panel, "id", definition);
            // result is set true before A11 runs; the routine turns it false to refuse, read
            // afterwards through the runtime's Result.
            EdenPanels.WithAnswers(() => { controller.Algor.DodajZmienna("result", true); controller.RunAlgorAv(11); return true; }, "OK");
            Assert.True(Dialogs().Contains("Wykasuj najpierw pozycje") && !runtime.Result, Dialogs());
            EdenHost.Dialogs.Clear();
            EdenPanels.SelectRow(panel, "id", empty);
            // No answers are passed: the empty definition raises no dialog and result stays true.
            EdenPanels.WithAnswers(() => { controller.Algor.DodajZmienna("result", true); controller.RunAlgorAv(11); return true; });
            Assert.True(runtime.Result && EdenHost.Dialogs.Count == 0, Dialogs());

            // A line saved below its definition is marked updated (A09).
            EdenPanels.SelectRow(panel, "id", definition);
            EdenPanels.Click(panel, "F1KK04S");
            Application.DoEvents();
            var lines = (MyControlPanel)DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, "KK04S");
            EdenPanels.SelectRow(lines, "id", line);
            PanelAddTests.SetActiveWindow(lines.MyForm.Handle);
            lines.Grid.Focus();
            // up_date 't' after the save marks the line as updated.
            EdenPanels.WithAnswers(() => { lines.ControlPanelController.BeginEdit(); lines.ControlPanelController.SetCellValue("opis2", "Koszty razem"); lines.ControlPanelController.Save(lines); return true; });
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            Assert.Equal("Koszty razem t", EdenHost.Scalar("SELECT concat_ws(' ', opis2, up_date) FROM ks_rap_poz WHERE id = :l", "l", line));
            panel.MyForm.Dispose();

            // The copy: every working line under the next number, said.
            var copies = F1AlgorTests.OpenPanel("MMF1KK04KOP", "KK04KOP");
            // Worked out before the copy: one above the largest nrkop, for example 2 when
            // RW-PUSTY's 1 is the highest.
            var expected = EdenHost.Scalar("SELECT max(nrkop) + 1 FROM ks_rap_poz");
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { EdenPanels.Click(copies, "F1KK04KOPIA"); return true; }, "OK");
            Assert.True(Dialogs().Contains("Zapisano kopię o numerze " + expected), Dialogs());
            // The copy takes every working line (nrkop null) of all definitions, so both counts
            // match.
            Assert.Equal(EdenHost.Scalar("SELECT count(*) FROM ks_rap_poz WHERE nrkop IS NULL"), EdenHost.Scalar("SELECT count(*) FROM ks_rap_poz WHERE nrkop = :n", "n", expected));
            // The copied RW-KK04 line carries the text saved above.
            Assert.Equal("501 Koszty razem", EdenHost.Scalar("SELECT concat_ws(' ', kont_synt, opis2) FROM ks_rap_poz WHERE nrkop = :n AND ident = 'RW-KK04'", "n", expected));
            copies.MyForm.Dispose();
        }

        [Fact]
        public void Kp05dKeepsTheAccountsYearForTheMonthsOfItsRangeBelowIt()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("DELETE FROM ks_zsz_m WHERE id_ks_zsz IN (SELECT id FROM ks_zsz WHERE rok >= 2099); DELETE FROM ks_zsz WHERE rok >= 2099");
            var account = F1AlgorTests.Id("INSERT INTO ks_zsz (rok, ksiegi, konto, nazwa) VALUES (2099, 2, '201-1', 'Odbiorcy')");
            // Three month rows of 2099, months 1 to 3, each with its own calendar month.
            EdenHost.Execute("INSERT INTO ks_zsz_m (id_ks_zsz, rodz, rok_kal, mc_kal, mc, wn, ma) VALUES (:a, 'M', 2099, 1, 1, 10, 0), (:a, 'M', 2099, 2, 2, 0, 4), " +
                "(:a, 'M', 2099, 3, 3, 6, 0)", "a", account);
            var panel = F1AlgorTests.OpenPanel("MMF1KP05D", "KP05D");
            EdenPanels.SelectRow(panel, "id", account);

            EdenPanels.Click(panel, "F1KP05DO");
            Application.DoEvents();
            var months = (MyControlPanel)DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, "KP05DO");

            // The account's year and books kept (A16), so the month combos hold its months: the whole range.
            Assert.Equal("2099 2", panel.MyForm.ReadView(":KP05DROK") + " " + panel.MyForm.ReadView(":KP05DKSIEGI"));
            // All three months are listed, so the combos span months 1 to 3.
            Assert.True(months != null && months.ControlPanelController.Count == 3 && EdenHost.Dialogs.Count == 0, Dialogs());
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Kk03sShowsTheColumnsItsDefinitionNamesAndKk03hDrawsTheMacrosLegend()
        {
            F1AlgorTests.LogIn();
            // The definition names only kolc1 and koln1.
            var definition = F1AlgorTests.Id("INSERT INTO ks_aktpas_def (ident, kolc1, koln1) VALUES ('AKT-KK03', 'Pozycja', 'Saldo')");
            EdenHost.Execute("INSERT INTO ks_aktpas (ident, kolc1, koln1_text, koln1_macro) VALUES ('AKT-KK03', 'A. Aktywa trwałe', 'Aktywa', 'bw(0)')");
            var panel = F1AlgorTests.OpenPanel("MMF1KK03", "KK03");
            EdenPanels.SelectRow(panel, "id", definition);

            EdenPanels.Click(panel, "F1KK03S");
            Application.DoEvents();
            var lines = (MyControlPanel)DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, "KK03S");
            // Shown (false) are kolc1 and koln1's text, macro and num columns; kolc2 and the koln2
            // and koln3 columns are hidden.
            Assert.True(lines != null && lines.ControlPanelController.Count == 1, Dialogs());
            // The named text column and the three columns of the named number column; the others hidden.
            Assert.Equal(new[] { false, true, false, false, false, true, true, true },
                new[] { "kolc1", "kolc2", "koln1_text", "koln1_macro", "koln1_num", "koln2_text", "koln2_num", "koln3_num" }.Select(c => lines.Grid.Model.HideCols[c]));

            EdenPanels.Click(panel, "F1KK03H");
            Application.DoEvents();
            var legend = (MyControlPanel)DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, "KK03H");
            // The legend includes the entry for bw, the macro used in the line.
            Assert.Contains("bw - Bilans Wn", legend.PictureBox.PainterParams.Select(p => p.TextLabel));
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ka09pozRefusesToEditTheLinesOfADeclarationMarkedW()
        {
            F1AlgorTests.LogIn();
            // Same wersja and year; month 2 has status W and month 1 S, each given one line at
            // pozyc 10.
            var marked = F1AlgorTests.Id("INSERT INTO ks_vat7 (wersja, rok, mc, status) VALUES (9711, 2032, 2, 'W')");
            var other = F1AlgorTests.Id("INSERT INTO ks_vat7 (wersja, rok, mc, status) VALUES (9711, 2032, 1, 'S')");
            EdenHost.Execute("INSERT INTO ks_vat7_poz (id_ks_vat7, pozyc, wartosc) VALUES (:m, 10, '100'), (:o, 10, '200')", "m", marked, "o", other);
            // Opened for year 2032, books 1.
            var panel = F1AlgorTests.OpenPanel("MMF1KA09", "KA09", ":rok", (short)2032, ":ksiegi", (short)1);
            // Opens the lines panel of a declaration, clears the dialogs and tries an edit
            // answering OK, returning the panel so the caller reads IsEdit and the messages.
            Func<long, MyControlPanel> lines = declaration =>
            {
                EdenPanels.SelectRow(panel, "id", declaration);
                EdenPanels.Click(panel, "F1KA09POZ");
                Application.DoEvents();
                var spec = (MyControlPanel)DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, "KA09POZ");
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { spec.ControlPanelController.BeginEdit(); return true; }, "OK");
                return spec;
            };

            var refused = lines(marked);
            Assert.True(!refused.ControlPanelController.IsEdit && Dialogs().Contains("Deklaracja ma status 'Wysłany' - poprawa niemożliwa!!"), Dialogs());
            var edited = lines(other);
            Assert.True(edited.ControlPanelController.IsEdit && EdenHost.Dialogs.Count == 0, Dialogs());
            // The allowed edit is cancelled before the form is disposed.
            edited.ControlPanelController.CancelEdit();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bkf06NumbersTheMonthsDocumentsBehindTheSecondPassword()
        {
            F1AlgorTests.LogIn();
            // drugie_haslo is set for the user and reset to null in finally.
            EdenHost.Execute("UPDATE iksys.users SET drugie_haslo = 'drugie' WHERE user_name = 'edenf1'");
            try
            {
                // Removes earlier 2073 book-1 postings before the one below is inserted.
                EdenHost.Execute("DELETE FROM ks_dekret WHERE rok_kal = 2073 AND ksiegi = 1");
                var later = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, rok_kal, mc_kal, ksiegi, d_dowodu, nr_dowodu) VALUES (2073, 2073, 5, 1, '2073-05-20', 'PK/2')");
                var earlier = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, rok_kal, mc_kal, ksiegi, d_dowodu, nr_dowodu) VALUES (2073, 2073, 5, 1, '2073-05-03', 'PK/1')");
                // Only the earlier document has a posting, and it is numbered with its document.
                EdenHost.Execute("INSERT INTO ks_dekret (id_ks_velsavik, rok_kal, mc_kal, ksiegi, lporz, opera, konto, kwota) VALUES (:e, 2073, 5, 1, 1, 1, '100', 5)", "e", earlier);
                var form = F1AlgorTests.OpenForm(":rokKal", (short)2073, ":mcKal", (short)5, ":ksiegi", (short)1);

                // A wrong password: refused, nothing numbered.
                EdenPanels.WithAnswers(() => { F1AlgorTests.Start(form, "MMF1KF06"); return true; }, "zle", "OK");
                Assert.True(Dialogs().Contains("Nie posiadasz wystarczających uprawnień"), Dialogs());
                // Neither document has lp_dz after the refusal.
                Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM ks_velsavik WHERE id IN (:a, :b) AND lp_dz IS NOT NULL", "a", earlier, "b", later));

                EdenHost.Dialogs.Clear();
                // The right password, Yes to confirm, OK to the closing message; PK/1 of 3 May
                // gets 1 and PK/2 of 20 May 2, though PK/2 was inserted first.
                EdenPanels.WithAnswers(() => { F1AlgorTests.Start(form, "MMF1KF06"); return true; }, "drugie", "Yes", "OK");
                // In date order, the posting with its document.
                Assert.Equal("1 2 1", EdenHost.Scalar("SELECT concat_ws(' ', (SELECT lp_dz FROM ks_velsavik WHERE id = :e), (SELECT lp_dz FROM ks_velsavik WHERE id = :l), " +
                    "(SELECT lp_dz FROM ks_dekret WHERE id_ks_velsavik = :e))", "e", earlier, "l", later));
                Assert.True(Dialogs().Contains("Numerowanie zakończone"), Dialogs());
                form.Dispose();
            }
            finally
            {
                EdenHost.Execute("UPDATE iksys.users SET drugie_haslo = NULL WHERE user_name = 'edenf1'");
            }
        }

        [Fact]
        public void Kr05rapGivesALinesNewSymbolItsNumberOfTheMonthAndItsDocumentsPlace()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("UPDATE iksys.users SET osoba = real_name WHERE user_name = 'edenf1'");
            try
            {
                var bank = EdenHost.Scalar("INSERT INTO sl_bank DEFAULT VALUES RETURNING id");
                // April's statement nr 1 (mc 4) and March's nr 2 (mc 3) of the same bank.
                var statement = F1AlgorTests.Id("INSERT INTO ks_bank (id_sl_bank, nr_rap, mc) VALUES (:b, 1, 4)", "b", bank);
                var march = F1AlgorTests.Id("INSERT INTO ks_bank (id_sl_bank, nr_rap, mc) VALUES (:b, 2, 3)", "b", bank);
                // numrm 'M' numbers WB by month; koszty false.
                var sd = F1AlgorTests.Id("INSERT INTO sl_sd (sd, numrm, koszty) VALUES ('WB', 'M', false)");
                // Symbol WB numbers by month: April's 2 (with its place 7 in the statement), March's 9 in another statement.
                EdenHost.Execute("INSERT INTO ks_bank_poz (id_ks_bank, pozrap, id_sl_sd, ndowo, pozyc, kwota) VALUES (:s, 7, :sd, 1, 1, 5), (:m, 1, :sd, 9, 1, 5)",
                    "s", statement, "m", march, "sd", sd);
                // The edited line sits at pozrap 8 in April's statement and has no symbol.
                var line = F1AlgorTests.Id("INSERT INTO ks_bank_poz (id_ks_bank, pozrap, kwota) VALUES (:s, 8, 10)", "s", statement);
                var statements = F1AlgorTests.OpenPanel("MMF1KR05", "KR05");
                EdenPanels.SelectRow(statements, "id", statement);
                EdenPanels.Click(statements, "F1KR05RAP");
                Application.DoEvents();
                var lines = (MyControlPanel)DalvofenBuilder.FindBottomControl(statements.MyForm.TabControl.SelectedTab, "KR05RAP");
                var controller = lines.ControlPanelController;
                EdenPanels.SelectRow(lines, "id", line);

                // Only the symbol is set, and its change routine run.
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); controller.SetCellValue("id_sl_sd", sd); controller.RunAlgorCv(3, "id_sl_sd"); return true; });

                var values = string.Join(" ", new[] { "ndowo", "koszty", "pozyc", "pozrap" }.Select(f => controller.GetCellValue(f)));
                controller.CancelEdit();
                // 2 is April's highest WB number 1 plus one, with March's 9 ignored; pozyc 1 and
                // pozrap 8 stay, and all are read before CancelEdit.
                Assert.True(values == "2 False 1 8", values + " | " + Dialogs());
                statements.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("UPDATE iksys.users SET osoba = NULL WHERE user_name = 'edenf1'");
            }
        }
    }
}
