/*
 * Tests jobs on two tool strips: BF01's posting of an imported statement and its import of
 * accounts, and ZR05's archive and BANKI export with BRESOK. Bank adds a bank with a fixed own
 * account under the given kods. Statements opens BF01 on 2026/3, books 1, with the bank chosen.
 * Imported adds an imported statement header of amount 300 for that period. Transfer adds a
 * transfer for a new account row of the same account. Contractor adds a contractor and his
 * kontr_perso row of kind K in one statement. The tests that create transfers delete them again at
 * the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 005's jobs on the tool strips of the statements panel BF01 (posting, accounts import) and the transfers panel ZR05 (second export, archive).</summary>
    [Collection("Eden")]
    public class BankRenmeVexToolStripTests
    {
        private static void LogIn(string login)
        {
            // The user is inserted with ON CONFLICT DO NOTHING, so a login that already exists
            // does not fail the insert.
            EdenHost.Connect();
            EdenHost.Execute("INSERT INTO iksys.users (user_name, real_name, is_service, haslo_data_zmiany) VALUES (:l, 'Olga Bankowa', true, now()) ON CONFLICT (user_name) DO NOTHING", "l", login);
            EdenHost.LogInNewUser(login, "Olga Bankowa", "Bank#2026narzedzia", "Zakłady Chemiczne", "Katowice", "TST", 1);
        }

        /// <summary>
        /// Every bank has the same account; only kods differs between tests.
        /// </summary>
        private static long Bank(string kods) => Convert.ToInt64(EdenHost.Scalar(
            "INSERT INTO sl_bank (kods, opis, bank1, bank2, bank3) VALUES (:k, 'Bank', '49', '10201026', '0000042270201111') RETURNING id", "k", kods));

        /// <summary>The statements panel with the period 2026/3 (books 1) in the form's view and the bank chosen on its tool strip.</summary>
        private static MyControlPanel Statements(long bank)
        {
            var panel = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKBF01", "BF01");
            // Both the books period (rok, mc) and the calendar one (rokKal, mcKal) are set to
            // 2026/3 with books 1, the same values Imported writes into each header, so SelectRow
            // can find its rows.
            panel.MyForm.SaveView(":rok", (short)2026);
            panel.MyForm.SaveView(":mc", (short)3);
            panel.MyForm.SaveView(":rokKal", (short)2026);
            panel.MyForm.SaveView(":mcKal", (short)3);
            panel.MyForm.SaveView(":ksiegi", 1);
            var combo = (ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "BF01_id_sl_bank");
            combo.ComboBox.SelectedValue = bank;
            return panel;
        }

        /// <summary>
        /// kwota is always 300; od and do arrive as text and are cast to date in SQL.
        /// </summary>
        private static long Imported(long bank, int nr, string od, string @do) => Convert.ToInt64(EdenHost.Scalar(
            "INSERT INTO ks_bank_temp (id_sl_bank, nr_rap, data_od, data_do, kwota, rok, mc, rok_kal, mc_kal, ksiegi) VALUES (:b, :n, :od::date, :do::date, 300, 2026, 3, 2026, 3, 1) RETURNING id",
            "b", bank, "n", nr, "od", od, "do", @do));

        [Fact]
        public void BankdopisaniePostsTheChosenStatementWithItsLinesOnceAndRefusesOneBeforeThePosted()
        {
            LogIn("edendopis");
            var bank = Bank("DOP");
            // The posted statement 904 covers 9 to 10 March and is the one the later imports are
            // compared against.
            EdenHost.Execute("INSERT INTO ks_bank (id_sl_bank, nr_rap, rok, rok_kal, data_od, data_do) VALUES (:b, 904, 2026, 2026, '2026-03-09', '2026-03-10')", "b", bank);
            // Statement 905 runs after 904 and has two lines, so it can be posted.
            var w905 = Imported(bank, 905, "2026-03-11", "2026-03-12");
            EdenHost.Execute("INSERT INTO ks_bank_poz_temp (id_ks_bank_temp, pozrap, ndowo, kwota, opis, konto, rok, mc, dz_op) VALUES " +
                "(:w, 1, 7, 250.10, 'Zapłata FV/12', '202-1', 2026, 3, 11), (:w, 2, 8, 49.90, 'Prowizja', '195', 2026, 3, 12)", "w", w905);
            // Statement 903 runs before 904; posting it must be refused.
            Imported(bank, 903, "2026-03-05", "2026-03-06");
            var panel = Statements(bank);

            EdenPanels.SelectRow(panel, "nr_rap", 905);
            EdenHost.Dialogs.Clear();
            // The posting's prompts are answered with the statement number 905 and OK.
            EdenPanels.Click(panel, "TBBF01DOPISANIE", "905", "OK");
            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Dopisanie zakończone")), string.Join(" | ", EdenHost.Dialogs));
            // The posted header keeps the imported number, dates, amount 300.00, year and month,
            // and both lines keep their position, number, amount, description, account and day.
            Assert.Equal("905|2026-03-11|2026-03-12|300.00|2026|3: 1|7|250.10|Zapłata FV/12|202-1|11; 2|8|49.90|Prowizja|195|12", EdenHost.Scalar(
                "SELECT concat_ws('|', b.nr_rap, b.data_od, b.data_do, b.kwota, b.rok, b.mc) || ': ' || string_agg(concat_ws('|', p.pozrap, p.ndowo, p.kwota, p.opis, p.konto, p.dz_op), '; ' ORDER BY p.pozrap) " +
                "FROM ks_bank b JOIN ks_bank_poz p ON p.id_ks_bank = b.id WHERE b.id_sl_bank = :b GROUP BY b.id", "b", bank));

            EdenHost.Dialogs.Clear();
            // A second posting of 905 must be refused, not repeated.
            EdenPanels.Click(panel, "TBBF01DOPISANIE", "905", "OK");
            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Podany wyciąg jest już dopisany")), string.Join(" | ", EdenHost.Dialogs));

            EdenPanels.SelectRow(panel, "nr_rap", 903);
            EdenHost.Dialogs.Clear();
            // Posting 903 must fail the chronology check against the posted 904.
            EdenPanels.Click(panel, "TBBF01DOPISANIE", "903", "OK");
            panel.MyForm.Dispose();
            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Wczytywany wyciąg nie jest chronologiczny")), string.Join(" | ", EdenHost.Dialogs));
            // Only 904 and 905 end up posted: 905 once, and 903 not at all.
            Assert.Equal("904,905", EdenHost.Scalar("SELECT string_agg(nr_rap::text, ',' ORDER BY nr_rap) FROM ks_bank WHERE id_sl_bank = :b", "b", bank));
        }

        [Fact]
        public void BankimportrbAddsTheStatementsAccountsNotYetKnown()
        {
            LogIn("edenimprb");
            var bank = Bank("IRB");
            EdenHost.Execute("INSERT INTO ks_import (id_sl_bank, algor) VALUES (:b, 'MERITUMIMP')", "b", bank);
            // This account is already known, so the file's first line must not add it again.
            EdenHost.Execute("INSERT INTO ks_rach_bank (skrot, bank1, bank2, bank3) VALUES ('Znany', '61', '10901014', '0000071219800001')");
            var file = Path.Combine(Path.GetTempPath(), "eden-meritumrb-" + Guid.NewGuid().ToString("N") + ".csv");
            // Fields are split on ',': the eighth holds the account and the ninth the name and
            // address parts split on '|'; the third line has no account.
            File.WriteAllLines(file, new[]
            {
                "2026-03-16,2026-03-16,A,8019209,250.10,,0,61109010140000071219800001,Znany|Sp. j.|ul. Krótka 1|Kraków,,,,,",
                "2026-03-16,2026-03-16,B,8019209,99.00,,0,61109010140000071219800002,Nowy Odbiorca|S.A.|ul. Długa 5|Warszawa,,,,,",
                "2026-03-17,2026-03-17,C,8001300,40.00,,0,,Przelew,,,,,",
            }, Encoding.GetEncoding(1250));
            var panel = Statements(bank);

            // The file path is passed with the click so the accounts import reads this file.
            BankRenmeVexBankRoutinesTests.Click(panel, "TBBF01IMPORTRB", file);
            panel.MyForm.Dispose();
            File.Delete(file);

            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Import rachunków zakończony, dopisanych 1")), string.Join(" | ", EdenHost.Dialogs));
            // Traced from the expected value: of "Nowy Odbiorca|S.A.|ul. Długa 5|Warszawa", the
            // first two parts form skrot and the rest the address, each joined with a space.
            Assert.Equal("Nowy Odbiorca S.A.|ul. Długa 5 Warszawa", EdenHost.Scalar(
                "SELECT string_agg(concat_ws('|', skrot, adres), '; ') FROM ks_rach_bank WHERE bank3 LIKE '00000712198000%' AND skrot <> 'Znany'"));
        }

        [Fact]
        public void BankimportrbOfAPkoBankAddsTheAccountsOfItsStatementFile()
        {
            LogIn("edenimprbpko");
            var bank = Bank("IRP");
            EdenHost.Execute("INSERT INTO ks_import (id_sl_bank, algor) VALUES (:b, 'PKOBPIMP')", "b", bank);
            var file = Path.Combine(Path.GetTempPath(), "eden-pkorb-" + Guid.NewGuid().ToString("N") + ".csv");
            // The sixth field is the account: the first has PL and 26 digits, the second is
            // shorter.
            File.WriteAllLines(file, new[]
            {
                "20260316,20260316,1,Przelew,PLN,PL61109010140000071219700003,c7,Dostawca/Nowy|S.A.,c9,c10,c11,12.50,c13,c14,c15",
                "20260316,20260316,2,Przelew,PLN,PL6110901014000007121970,c7,Za krótki,c9,c10,c11,1.00,c13,c14,c15",
            }, Encoding.GetEncoding(28592));
            var panel = Statements(bank);

            BankRenmeVexBankRoutinesTests.Click(panel, "TBBF01IMPORTRB", file);
            panel.MyForm.Dispose();
            File.Delete(file);

            // The 28-character account (PL and 26 digits) is added under the payee's name without '/' and '|'; the short one is skipped.
            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Import rachunków zakończony, dopisanych 1")), string.Join(" | ", EdenHost.Dialogs));
            // PL is dropped and the 26 digits are split 2, 8 and 16 into bank1 61, bank2 10901014
            // and bank3 0000071219700003.
            Assert.Equal("DostawcaNowyS.A.|61|10901014|0000071219700003", EdenHost.Scalar("SELECT string_agg(concat_ws('|', skrot, bank1, bank2, bank3), '; ') FROM ks_rach_bank WHERE bank3 LIKE '000007121970%'"));
        }

        /// <summary>A transfer of the bank in that status to account 61 1090 1014 0000 0712 1981 2874 of a contractor.</summary>
        private static void Transfer(long bank, long kp, int nr, string status, decimal kwota, string dowod)
        {
            // Each call inserts its own account row, even when the account is the same.
            var rach = EdenHost.Scalar("INSERT INTO ks_rach_bank (bank1, bank2, bank3) VALUES ('61', '10901014', '0000071219812874') RETURNING id");
            EdenHost.Execute("INSERT INTO ks_przelew (id_sl_bank, id_rach_bank, nr_przelewu, kwota, status, opis, d_przelewu, zlepr, id_kontr_perso, nr_dowodu, konto) VALUES " +
                "(:b, :r, :nr, :kw, :s, 'Zapłata', '2026-03-16', 'K', :kp, :d, '202-1')", "b", bank, "r", rach, "nr", nr, "kw", kwota, "s", status, "kp", kp, "d", dowod);
        }

        /// <summary>
        /// The CTE inserts the contractor and his kontr_perso row of kind K in one statement and
        /// returns the kontr_perso id.
        /// </summary>
        private static long Contractor() => Convert.ToInt64(EdenHost.Scalar(
            "WITH k AS (INSERT INTO kontr (skrot, nazwa1, ulica, kod, poczta, miejsce, nr_kontr) VALUES ('HURT', 'Hurtownia Zbyt', 'ul. Długa 5', '00-950', 'Warszawa', 'Warszawa', 'K-7') RETURNING id) " +
            "INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id"));

        [Fact]
        public void BankiexportarchArchivesTheSentTransfersOnlyWhenConfirmed()
        {
            LogIn("edenarch");
            var bank = Bank("ARC");
            var kp = Contractor();
            // Transfer 1 has status '2' and transfer 2 status '1'; only transfer 1 is expected to
            // be archived.
            Transfer(bank, kp, 1, "2", 10m, "FV/1");
            Transfer(bank, kp, 2, "1", 20m, "FV/2");
            var panel = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKZR05", "ZR05");

            EdenHost.Dialogs.Clear();
            // Answering No to the archive question must leave stat true on both transfers.
            EdenPanels.Click(panel, "TBZR05ARCH", "No");
            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Czy przenieść wyeksportowane przelewy do archiwum ?")), string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("1|true; 2|true", EdenHost.Scalar("SELECT string_agg(nr_przelewu || '|' || stat, '; ' ORDER BY nr_przelewu) FROM ks_przelew WHERE id_sl_bank = :b", "b", bank));

            // After answering Yes, only transfer 1 (status '2') turns stat to false.
            EdenPanels.Click(panel, "TBZR05ARCH", "Yes");
            panel.MyForm.Dispose();
            Assert.Equal("1|false; 2|true", EdenHost.Scalar("SELECT string_agg(nr_przelewu || '|' || stat, '; ' ORDER BY nr_przelewu) FROM ks_przelew WHERE id_sl_bank = :b", "b", bank));
            // The transfers are deleted so they do not stay behind after the test.
            EdenHost.Execute("DELETE FROM ks_przelew WHERE id_sl_bank = :b", "b", bank);
        }

        [Fact]
        public void BankiexportWritesTheBresokOrdersFileAndMarksTheTransfersSent()
        {
            LogIn("edenbresok");
            var bank = Bank("BRS");
            var dir = Path.Combine(Path.GetTempPath(), "eden-bresok-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            // plik holds only the extension; the export writes a single file into this folder.
            EdenHost.Execute("INSERT INTO ks_export (id_sl_bank, algor, plik, path) VALUES (:b, 'BRESOK', '.txt', :d)", "b", bank, "d", dir);
            var kp = Contractor();
            Transfer(bank, kp, 1, "1", 100.50m, "FV/1");
            // Two transfers to the same contractor of 100.50 and 20, giving the total 120.50
            // expected in the file.
            Transfer(bank, kp, 2, "1", 20m, "FV/2");
            var panel = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKZR05", "ZR05");
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "ZR05_data_p").Text = "2026-03-16";

            // The export's prompts are answered with OK three times.
            EdenPanels.Click(panel, "TBZR05BANKI", "OK", "OK", "OK");
            panel.MyForm.Dispose();

            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Eksport przelewów zakończony")), string.Join(" | ", EdenHost.Dialogs));
            // Single fails unless exactly one file was written; it is read as code page 852.
            var text = File.ReadAllText(Directory.GetFiles(dir).Single(), Encoding.GetEncoding(852));
            Assert.Contains("16/03/26", text);
            Assert.Contains("07000029   2", text);
            Assert.Contains("             120.50", text);
            Assert.Contains("   1216/03/26         100.50942001001", text);
            Assert.Contains("Hurtownia Zbyt", text);
            Assert.Contains("nr kontr: K-7", text);
            // Both transfers must move from status '1' to '2'.
            Assert.Equal(2L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_przelew WHERE id_sl_bank = :b AND status = '2'", "b", bank)));
            EdenHost.Execute("DELETE FROM ks_przelew WHERE id_sl_bank = :b", "b", bank);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void BankiexportOfTwoBanksOfTheBresokExportWritesEachTransferOnceAndMarksThemSent()
        {
            LogIn("edenbresok2");
            var banks = new[] { Bank("BR1"), Bank("BR2") };
            // Each bank gets its own export folder.
            var dirs = banks.Select(b => Path.Combine(Path.GetTempPath(), "eden-bresok-" + Guid.NewGuid().ToString("N")) + "/").ToArray();
            var kp = Contractor();
            for (var i = 0; i < 2; i++)
            {
                Directory.CreateDirectory(dirs[i]);
                EdenHost.Execute("INSERT INTO ks_export (id_sl_bank, algor, plik, path) VALUES (:b, 'BRESOK', '.txt', :d)", "b", banks[i], "d", dirs[i]);
                // Bank 1 gets transfer 1 of 10 as FV/1, bank 2 transfer 2 of 20 as FV/2, both with
                // status '1'.
                Transfer(banks[i], kp, i + 1, "1", 10m * (i + 1), "FV/" + (i + 1));
            }
            var panel = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKZR05", "ZR05");
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "ZR05_data_p").Text = "2026-03-16";

            // Six OKs answer the prompts of both banks' runs.
            EdenPanels.Click(panel, "TBZR05BANKI", "OK", "OK", "OK", "OK", "OK", "OK");
            panel.MyForm.Dispose();

            // The routine exports both banks' transfers at its first run and the second finds none left.
            var text = string.Concat(dirs.SelectMany(Directory.GetFiles).Select(f => File.ReadAllText(f, Encoding.GetEncoding(852))));
            // Splitting the text on a document number gives one piece more than its occurrences,
            // so 1 and 1 mean FV/1 and FV/2 appear once each across both folders.
            Assert.Equal(new[] { 1, 1 }, new[] { "FV/1 ", "FV/2 " }.Select(d => text.Split(new[] { d }, StringSplitOptions.None).Length - 1));
            // Both transfers must end in status 2.
            Assert.Equal("1:2,2:2", EdenHost.Scalar("SELECT string_agg(nr_przelewu || ':' || status, ',' ORDER BY nr_przelewu) FROM ks_przelew WHERE id_sl_bank IN (:a, :b)", "a", banks[0], "b", banks[1]));
            EdenHost.Execute("DELETE FROM ks_przelew WHERE id_sl_bank IN (:a, :b)", "a", banks[0], "b", banks[1]);
            foreach (var dir in dirs) Directory.Delete(dir, true);
        }
    }
}
