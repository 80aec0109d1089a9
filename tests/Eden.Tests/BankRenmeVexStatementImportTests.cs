/*
 * Runs the statement imports of the BPHSEZAM, HOME1 and MT940IMP routines through BF01's import
 * and checks the temp lines they leave. Bank seeds a bank with its routine, the kinds BP and BW
 * for 2026 in the given books, and a posted statement whose lines end at numbers 10 (BP) and 20
 * (BW), so new lines are expected to continue at 11 and 21. Import sets the form's period 2026/3
 * and books, picks the bank and runs the import on the file, then deletes it. Lines reads back the
 * lines of those two kinds as one string ordered by id. Each test logs in under its own login and
 * uses its own books number.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Statement imports of the routines shipped in ks_import beside MERITUMIMP and MT940IMP, each through the import of the shipped panel BF01.</summary>
    [Collection("Eden")]
    public class BankRenmeVexStatementImportTests
    {
        /// <summary>The bank with its import routine and the year's document kinds BP and BW of those books (last numbers 10 and 20 on a posted statement).</summary>
        private static long Bank(string algor, int ksiegi, out object bp, out object bw)
        {
            // The bank's three account parts join to the account that HOME1's files name as the
            // statement's own.
            var bank = Convert.ToInt64(EdenHost.Scalar("INSERT INTO sl_bank (kods, opis, bank1, bank2, bank3) VALUES ('ZIMP', 'Import', '49', '10601111', '0000042270201111') RETURNING id"));
            EdenHost.Execute("INSERT INTO ks_import (id_sl_bank, algor) VALUES (:b, :a)", "b", bank, "a", algor);
            // koszty separates the two kinds: BP is written with false and BW with true, and the
            // asserts show incoming amounts under BP and outgoing ones under BW.
            bp = EdenHost.Scalar("INSERT INTO sl_sd (sd, rok, ksiegi, koszty) VALUES ('BP', 2026, :k, false) RETURNING id", "k", ksiegi);
            bw = EdenHost.Scalar("INSERT INTO sl_sd (sd, rok, ksiegi, koszty) VALUES ('BW', 2026, :k, true) RETURNING id", "k", ksiegi);
            // A posted statement number 1 for the year holds one line of each kind; its ndowo
            // values 10 and 20 are the last numbers the import continues from.
            var wyciag = EdenHost.Scalar("INSERT INTO ks_bank (id_sl_bank, nr_rap, rok) VALUES (:b, 1, 2026) RETURNING id", "b", bank);
            EdenHost.Execute("INSERT INTO ks_bank_poz (id_ks_bank, id_sl_sd, ndowo, rok) VALUES (:w, :bp, 10, 2026), (:w, :bw, 20, 2026)", "w", wyciag, "bp", bp, "bw", bw);
            return bank;
        }

        /// <summary>Imports the file for the bank with the period 2026/3 of those books from the shipped item of BF01.</summary>
        private static void Import(long bank, int ksiegi, string file)
        {
            var panel = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKBF01", "BF01");
            // rok and mc are saved as short, matching the (short) reads of these values elsewhere;
            // books are saved as an int.
            panel.MyForm.SaveView(":rok", (short)2026);
            panel.MyForm.SaveView(":mc", (short)3);
            panel.MyForm.SaveView(":ksiegi", ksiegi);
            var combo = (ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "BF01_id_sl_bank");
            combo.ComboBox.SelectedValue = bank;
            // The file path is passed with the click so the import reads this file.
            BankRenmeVexBankRoutinesTests.Click(panel, "TBBF01IMPORT", file);
            panel.MyForm.Dispose();
            File.Delete(file);
        }

        /// <summary>The imported lines: payer found, kind, day, position, BP or not, number, amount, description.</summary>
        private static object Lines(object bp, object bw, object kp) => EdenHost.Scalar("SELECT string_agg(concat_ws('|', coalesce(id_kontr_perso = :kp, false), coalesce(zlepr, ''), dz_op, pozrap, " +
            "id_sl_sd = :bp, ndowo, kwota, opis), '; ' ORDER BY id) FROM ks_bank_poz_temp WHERE id_sl_sd IN (:bp, :bw)", "bp", bp, "bw", bw, "kp", kp);

        [Fact]
        public void BphsezamPostsTheStatementLinesWithTheirPayers()
        {
            // Each test logs in under its own name; the login inserts the user only if he does not
            // exist yet.
            LogIn("edenbphimp");
            var bank = Bank("BPHSEZAM", 4, out var bp, out var bw);
            var kp = BankRenmeVexBankRoutinesTests.Contractor();
            // bank1, bank2 and bank3 join to the account of the file's first line after its PL
            // prefix; the row is stored with aktyw false and is still expected to match.
            EdenHost.Execute("INSERT INTO ks_rach_bank (bank1, bank2, bank3, id_kontr_perso, zlepr, aktyw) VALUES ('61', '10901014', '0000071219812877', :kp, 'K', false)", "kp", kp);
            var file = Path.Combine(Path.GetTempPath(), "eden-bph-" + Guid.NewGuid().ToString("N") + ".csv");
            // Fields are split on '|': the second is the day, the fourth the counterparty account,
            // the seventh the description and the eighth the signed amount; a negative amount is
            // expected back as a positive kwota of kind BW.
            File.WriteAllLines(file, new[]
            {
                "X|2026-03-16|2026-03-16|PL61109010140000071219812877|n|n|Zapłata FV/7|250.10|x|x|0",
                "X|2026-03-16|2026-03-16||n|n|Prowizja|-0.95|x|x|0",
                "X|2026-03-17|2026-03-17||n|n|Przelew do US|-40.00|x|x|0",
            }, Encoding.GetEncoding(1250));

            // Traced from the assertion: the 17th's transfer, read first, gets position 1 of its
            // day and BW number 21; the fee gets position 1 of the 16th and BW 22; the payment,
            // read last, gets position 2 of the 16th, BP 11 and the payer.
            Import(bank, 4, file);

            // Exactly one message is allowed, the completion notice; any error message fails the
            // count.
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Import wyciągów zakończony"), string.Join(" | ", EdenHost.Dialogs));
            // Read last line first; each kind numbered on from its last number, the payment given its payer by the account (PL dropped).
            Assert.Equal("f||17|1|f|21|40.00|Przelew do US; f||16|1|f|22|0.95|Prowizja; t|K|16|2|t|11|250.10|Zapłata FV/7", Lines(bp, bw, kp));
        }

        [Fact]
        public void Home1PostsTheLinesOfItsOwnAccountsStatement()
        {
            LogIn("edenhome1");
            var bank = Bank("HOME1", 5, out var bp, out var bw);
            var kp = BankRenmeVexBankRoutinesTests.Contractor();
            EdenHost.Execute("INSERT INTO ks_rach_bank (bank1, bank2, bank3, id_kontr_perso, zlepr, aktyw) VALUES ('61', '10901014', '0000071219812878', :kp, 'K', false)", "kp", kp);
            var file = Path.Combine(Path.GetTempPath(), "eden-home1-" + Guid.NewGuid().ToString("N") + ".csv");
            // Fields are split on ';': the second is the statement's account, the fifth the day as
            // yy-mm-dd, the eighth the amount, the eleventh the counterparty account and the
            // seventeenth the description; the third line's statement account differs from the
            // bank's.
            File.WriteAllLines(file, new[]
            {
                "x;49106011110000042270201111;x;5/2026;26-03-16;x;x;250.10;x;x;61109010140000071219812878;x;x;x;x;x;Zapłata FV/8",
                "x;49106011110000042270201111;x;5/2026;26-03-16;x;x;-0.95;x;x;;x;x;x;x;x;Prowizja",
                "x;61109010140000071219812878;x;9/2026;26-03-16;x;x;-5.00;x;x;;x;x;x;x;x;Innego rachunku",
            }, new UTF8Encoding(false));

            // Here lines keep file order: the payment gets position 1 and BP 11 with the payer,
            // the fee position 2 and BW 21, and the line of the other account is not posted.
            Import(bank, 5, file);

            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Import wyciągów zakończony"), string.Join(" | ", EdenHost.Dialogs));
            // The lines of the bank's own account only, each with its own description; the payment given its payer.
            Assert.Equal("t|K|16|1|t|11|250.10|Zapłata FV/8; f||16|2|f|21|0.95|Prowizja", Lines(bp, bw, kp));
        }

        [Fact]
        public void BphsezamGivesTheFirstLineReadThePayerOfItsAccount()
        {
            LogIn("edenbphimp3");
            var bank = Bank("BPHSEZAM", 8, out var bp, out var bw);
            var kp = BankRenmeVexBankRoutinesTests.Contractor();
            EdenHost.Execute("INSERT INTO ks_rach_bank (bank1, bank2, bank3, id_kontr_perso, zlepr, aktyw) VALUES ('61', '10901014', '0000071219812872', :kp, 'K', false)", "kp", kp);
            var file = Path.Combine(Path.GetTempPath(), "eden-bph-" + Guid.NewGuid().ToString("N") + ".csv");
            // A single line, so the payer's line is also the first one the routine reads; its
            // payer must still be found.
            File.WriteAllLines(file, new[] { "X|2026-03-16|2026-03-16|PL61109010140000071219812872|n|n|Zapłata FV/9|99.00|x|x|0" }, Encoding.GetEncoding(1250));

            Import(bank, 8, file);

            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Import wyciągów zakończony"), string.Join(" | ", EdenHost.Dialogs));
            // Payer found, kind K, day 16, position 1, BP number 11, amount 99.00.
            Assert.Equal("t|K|16|1|t|11|99.00|Zapłata FV/9", Lines(bp, bw, kp));
        }

        [Fact]
        public void Home1GivesALineWithNoAccountNoPayerAfterAZeroLineOfAKnownAccount()
        {
            LogIn("edenhome1b");
            var bank = Bank("HOME1", 6, out var bp, out var bw);
            var kp = BankRenmeVexBankRoutinesTests.Contractor();
            // The account belongs to the zero-amount first line of the file below.
            EdenHost.Execute("INSERT INTO ks_rach_bank (bank1, bank2, bank3, id_kontr_perso, zlepr, aktyw) VALUES ('61', '10901014', '0000071219812879', :kp, 'K', false)", "kp", kp);
            var file = Path.Combine(Path.GetTempPath(), "eden-home1-" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllLines(file, new[]
            {
                "x;49106011110000042270201111;x;5/2026;26-03-16;x;x;0.00;x;x;61109010140000071219812879;x;x;x;x;x;Korekta",
                "x;49106011110000042270201111;x;5/2026;26-03-16;x;x;-0.95;x;x;;x;x;x;x;x;Prowizja",
            }, new UTF8Encoding(false));

            // The assertion fails if the fee shows the payer or kind K of the zero line before it,
            // or if the zero line is posted.
            Import(bank, 6, file);

            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Import wyciągów zakończony"), string.Join(" | ", EdenHost.Dialogs));
            // The zero line is not posted; the fee, whose line names no account, has no payer.
            Assert.Equal("f||16|1|f|21|0.95|Prowizja", Lines(bp, bw, kp));
        }

        [Fact]
        public void BphsezamGivesALineWithNoAccountNoPayerAfterAZeroLineOfAKnownAccount()
        {
            LogIn("edenbphimp2");
            var bank = Bank("BPHSEZAM", 7, out var bp, out var bw);
            var kp = BankRenmeVexBankRoutinesTests.Contractor();
            // The account belongs to the zero-amount middle line; read from the last line, the fee
            // comes right after it.
            EdenHost.Execute("INSERT INTO ks_rach_bank (bank1, bank2, bank3, id_kontr_perso, zlepr, aktyw) VALUES ('61', '10901014', '0000071219812876', :kp, 'K', false)", "kp", kp);
            var file = Path.Combine(Path.GetTempPath(), "eden-bph-" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllLines(file, new[]
            {
                "X|2026-03-16|2026-03-16||n|n|Prowizja|-0.95|x|x|0",
                "X|2026-03-16|2026-03-16|PL61109010140000071219812876|n|n|Korekta|0.00|x|x|0",
                "X|2026-03-16|2026-03-16||n|n|Przelew do US|-40.00|x|x|0",
            }, Encoding.GetEncoding(1250));

            // Traced: the transfer to US, read first, gets position 1 and BW 21; the zero line
            // takes no position or number; the fee gets position 2 and BW 22 with no payer.
            Import(bank, 7, file);

            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Import wyciągów zakończony"), string.Join(" | ", EdenHost.Dialogs));
            // Read last line first: the zero line is not posted; the fee after it, whose line names no account, has no payer.
            Assert.Equal("f||16|1|f|21|40.00|Przelew do US; f||16|2|f|22|0.95|Prowizja", Lines(bp, bw, kp));
        }

        /// <summary>
        /// The company's bank entered on F1's Banki and its import routine (MT940IMP, the file's folder and name) on Pliki
        /// bankowe's Algorytmy importu wyciągów, as a user sets them up; an MT940 statement file of the bank's account
        /// imported from BF01: its lines stand in the statement tables.
        /// </summary>
        [Fact]
        public void Mt940StatementIsImportedForABankAndRoutineSetUpOnTheirPanels()
        {
            // The bank and its routine are entered through their panels, not inserted by SQL.
            LogIn("edenksimport");
            // A trailing slash is added because the file is written as dir + "wyciag.sta" and the
            // same dir is given as the routine's path.
            var dir = Path.Combine(Path.GetTempPath(), "eden-ksimport-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            var banks = F1AlgorTests.OpenPanel("MMF1SLBANK", "F1SLBANK");
            // bank1, bank2 and bank3 join to the account after PL in the file's :25: field below.
            F1LedgerDictionariesRegistersTests.Add(banks, "kods", "BNKIMP", "opis", "Bank", "bank1", "27", "bank2", "10201026", "bank3", "0000042270209999");
            banks.MyForm.Dispose();
            // The panel creates the bank, so its id is read back by its kods.
            var bank = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM sl_bank WHERE kods = 'BNKIMP'"));
            var routines = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKKSIMPORT", "KSIMPORT");
            F1LedgerDictionariesRegistersTests.Add(routines, "id_sl_bank", bank, "algor", "MT940IMP", "path", dir, "plik", "wyciag.sta");
            routines.MyForm.Dispose();
            // The balances agree: opening 100,00 plus the credit 70,00 minus the debit 5,50 gives
            // the closing 164,50; :28C:00021 is expected back as statement number 21.
            File.WriteAllLines(dir + "wyciag.sta", new[]
            {
                ":20:ST260318", ":25:/PL27102010260000042270209999", ":28C:00021/001", ":60F:C260318PLN100,00",
                ":61:2603180318C70,00NTRFNONREF//C1", ":86:Wpłata za czynsz", ":61:2603180318D5,50NCHGNONREF//C2", ":86:Prowizja",
                ":62F:C260318PLN164,50", "-",
            }, Encoding.GetEncoding(28592));
            // The finally block only removes the folder; the panels are disposed inside the try.
            try
            {
                // The module form's period and books (F1's), whose document kinds BP and BW number the lines.
                var statements = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKBF01", "BF01");
                // Kinds BP and BW for the form's year and books must exist before the import,
                // since the imported lines are numbered under them.
                EdenHost.Execute("INSERT INTO sl_sd (sd, rok, ksiegi, koszty) VALUES ('BP', :r, :k, false), ('BW', :r, :k, true)",
                    "r", Convert.ToInt16(statements.MyForm.ReadView(":rok")), "k", Convert.ToInt16(statements.MyForm.ReadView(":ksiegi")));
                var combo = (ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(statements, "BF01_id_sl_bank");
                combo.ComboBox.SelectedValue = bank;
                EdenHost.Dialogs.Clear();
                // The two prompts of the import are answered with OK.
                EdenPanels.Click(statements, "TBBF01IMPORT", "OK", "OK");
                statements.MyForm.Dispose();

                Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Import wyciągów zakończony")), string.Join(" | ", EdenHost.Dialogs));
                // The credit C70,00 is expected as BP at position 1 and the debit D5,50 as BW 5.50
                // at position 2, both under statement 21.
                Assert.Equal("21|1|BP|70.00|Wpłata za czynsz; 21|2|BW|5.50|Prowizja", EdenHost.Scalar("SELECT string_agg(concat_ws('|', t.nr_rap, p.pozrap, " +
                    "(SELECT sd FROM sl_sd WHERE id = p.id_sl_sd), p.kwota, p.opis), '; ' ORDER BY p.pozrap) FROM ks_bank_poz_temp p JOIN ks_bank_temp t ON p.id_ks_bank_temp = t.id " +
                    "WHERE t.id_sl_bank = :b", "b", bank));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// The user is inserted with ON CONFLICT DO NOTHING, so the insert does not fail when the
        /// login already exists before the login runs.
        /// </summary>
        private static void LogIn(string login)
        {
            EdenHost.Connect();
            EdenHost.Execute("INSERT INTO iksys.users (user_name, real_name, is_service, haslo_data_zmiany) VALUES (:l, 'Olga Wyciągowa', true, now()) ON CONFLICT (user_name) DO NOTHING", "l", login);
            EdenHost.LogInNewUser(login, "Olga Wyciągowa", "Bank#2026import", "Zakłady Chemiczne", "Katowice", "TST", 1);
        }
    }
}
