/*
 * These tests run bank routines end to end through panels or directly through the algorithm
 * runtime. The export tests chain the same helpers: LogIn sets up a user in branch 1 and the
 * company's address, Bank creates a bank account with its ks_export routine and a fresh folder,
 * Contractor or Employee creates a payee, and Transfer adds transfers with status 1. Export then
 * runs panel ZR05 and reads the written file, and Sent counts the rows marked sent and removes
 * them with the folder. The import tests write a CSV file and open panel BF01 with the period
 * saved in its view. They click import through Answering, which fills Mono's open-file dialog, and
 * read back ks_bank_poz_temp. FtpServer records the commands and stored files of the payroll
 * upload.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.AlgorRuntime;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 005 beside EXPBRE and PKOBPIMP: other banks' transfer files, payroll transfers, FTP upload, statement imports.</summary>
    [Collection("Eden")]
    public class BankRenmeVexBankRoutinesTests
    {
        /// <summary>
        /// Code page 28592 is ISO 8859-2. The export files written with encoding 4 are read back in
        /// it.
        /// </summary>
        private static readonly Encoding Latin2 = Encoding.GetEncoding(28592);

        internal static void LogIn(string login)
        {
            // The user works in branch 1, whose transfers the export takes (where_oddzial).
            EdenHost.Connect();
            // The upsert runs before the login, so the user row exists with oddzial 1 whether or
            // not an earlier run created it.
            EdenHost.Execute("INSERT INTO iksys.users (user_name, real_name, is_service, haslo_data_zmiany, oddzial) VALUES (:l, 'Olga Przelewowa', true, now(), 1) ON CONFLICT (user_name) DO UPDATE SET oddzial = 1", "l", login);
            EdenHost.LogInNewUser(login, "Olga Przelewowa", "Bank#2026przelew", "Zakłady Chemiczne", "Katowice", "TST", 1);
            // Only the newest configuration row is changed. Its second name line and address
            // appear in the export lines, as "Oddział Płatności", "ul. Kwasowa 3" and "40-001
            // Katowice".
            EdenHost.Execute("UPDATE iksys.nf_cnf SET nazwa_linia_2 = 'Oddział Płatności', ulica = 'ul. Kwasowa', numer = '3', kodpo = '40-001' WHERE id = (SELECT max(id) FROM iksys.nf_cnf)");
        }

        /// <summary>The company's bank account and the bank's export routine (its file's encoding 4, Latin-2) to a new folder.</summary>
        internal static long Bank(string algor, out string dir)
        {
            // Each call gets a new folder named from a GUID. The trailing "/" matters because
            // Export appends the file name to the stored path by plain concatenation.
            dir = Path.Combine(Path.GetTempPath(), "eden-bank-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            // The three parts join into the 26-digit account 49102010260000042270201111 seen in
            // the export lines.
            var bank = Convert.ToInt64(EdenHost.Scalar("INSERT INTO sl_bank (kods, opis, bank1, bank2, bank3) VALUES ('BNK', 'Bank', '49', '10201026', '0000042270201111') RETURNING id"));
            // The export row names the routine in algor, the file extension '.txt' and the folder.
            // Export finds it as the newest ks_export row.
            EdenHost.Execute("INSERT INTO ks_export (id_sl_bank, algor, plik, path, kodowanie) VALUES (:b, :a, '.txt', :d, 4)", "b", bank, "a", algor, "d", dir);
            return bank;
        }

        internal static long Contractor()
        {
            var kontr = EdenHost.Scalar("INSERT INTO kontr (skrot, nazwa1, nazwa2, ulica, kod, poczta, miejsce, nip, nr_kontr, prefix) VALUES " +
                "('HURT', 'Hurtownia Zbyt', 'Sp. z o.o.', 'ul. Długa 5', '00-950', 'Warszawa', 'Warszawa', '5250001122', 'K-7', 'PL') RETURNING id");
            // The payee is the contractor's kontr_perso row of kind 'K', and its id is what
            // Transfer stores.
            return Convert.ToInt64(EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", kontr));
        }

        /// <summary>Employee Anna Nowak (tax number, employee number 0042, contract number 17) as a payee.</summary>
        private static long Employee(out object perso)
        {
            perso = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, nip, nr_prac, nr_pridep) VALUES ('Nowak', 'Anna', '6760001111', '0042', '17') RETURNING id");
            // Kind 'P' ties the payee row to the person instead of a contractor.
            return Convert.ToInt64(EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_perso) VALUES ('P', :p) RETURNING id", "p", perso));
        }

        /// <summary>A transfer ready to send (status 1) from the bank to account 61 10901014 0000071219812874.</summary>
        internal static void Transfer(long bank, long kp, string zlepr, int nr, decimal kwota, string dowod, string opis = "Zapłata")
        {
            // Each transfer gets its own account row, all with the same account number.
            var rach = EdenHost.Scalar("INSERT INTO ks_rach_bank (bank1, bank2, bank3) VALUES ('61', '10901014', '0000071219812874') RETURNING id");
            // Every transfer is dated 2026-03-16 with term 2026-03-20, uses account '202-1' and is
            // in branch 1. Two calls with the same nr share a transfer number, which some routines
            // merge into one line.
            EdenHost.Execute("INSERT INTO ks_przelew (id_sl_bank, id_rach_bank, nr_przelewu, kwota, status, opis, d_przelewu, term_p, zlepr, id_kontr_perso, nr_dowodu, lp_fak, konto, oddzial) VALUES " +
                "(:b, :r, :nr, :kw, '1', :o, '2026-03-16', '2026-03-20', :z, :kp, :d, 1, '202-1', 1)",
                "b", bank, "r", rach, "nr", nr, "kw", kwota, "o", opis, "z", zlepr, "kp", kp, "d", dowod);
        }

        /// <summary>The transfers' export of the shipped panel ZR05 (BZR05E runs each bank's routine of ks_export) for the date and file name given on its tool strip.</summary>
        private static string[] Export(string file, string written, Encoding encoding)
        {
            // The folder is the newest ks_export row's path, so Export must follow the Bank call
            // of the same test.
            var dir = (string)EdenHost.Scalar("SELECT path FROM ks_export WHERE id = (SELECT max(id) FROM ks_export)");
            var panel = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKZR05", "ZR05");
            // The date matches d_przelewu of the transfers made by Transfer.
            ToolItem(panel, "ZR05_data_p").Text = "2026-03-16";
            ToolItem(panel, "ZR05_plik_p").Text = file;
            Click(panel, "TBZR05EXPORT");
            panel.MyForm.Dispose();
            // The written name can differ from the name typed on the tool strip: "citi" becomes
            // "20260316_citi.pli", while "ing0316" gets ks_export's '.txt'.
            return File.ReadAllLines(dir + written, encoding);
        }

        /// <summary>The item of that name on the panel's tool strips.</summary>
        internal static ToolStripItem ToolItem(MyControlPanel panel, string name) => panel.ToolStrips.SelectMany(t => t.Items.Find(name, true)).Single();

        /// <summary>Starts the panel's shipped RunAlgor item by its own handler, its dialogs answered as S1AlgorTests.Answering does.</summary>
        internal static void Click(MyControlPanel panel, string item, string file = null)
        {
            var clickable = (IEdenClickable)EdenPanels.FindItem(panel, item);
            EdenHost.Dialogs.Clear();
            // The item's own handler runs with its ClickPar, as a user's click would start it.
            Action run = () => EdenControlsEventMethods.RunAlgor(clickable, clickable.ClickPar);
            if (file == null)
            {
                // Without a file, S1AlgorTests.Answering handles the dialogs. With a file, the
                // local Answering also fills the open-file dialog.
                S1AlgorTests.Answering(() => { run(); return true; });
            }
            else
            {
                Answering(run, file);
            }
        }

        private static void Set(IAlgorRuntime runtime, params object[] namesAndValues)
        {
            // The arguments come in name and value pairs, so even indexes hold names and odd ones
            // values.
            for (var i = 0; i < namesAndValues.Length; i += 2)
            {
                runtime.SetVariableValue((string)namesAndValues[i], namesAndValues[i + 1]);
            }
        }

        /// <summary>The given queries sort by transfer number, tax number and bank only, so one transfer's invoices FV/1 and FV/2 come in either order.</summary>
        internal static string[] InvoicesInOrder(string[] lines, string separator)
        {
            // Example: "…,FV/2,FV/1|…" becomes "…,FV/1,FV/2|…", so both orders compare equal to
            // the expected line.
            return lines.Select(l => l.Replace("FV/2" + separator + "FV/1", "FV/1" + separator + "FV/2")).ToArray();
        }

        /// <summary>Checks how many transfers were marked sent, then removes them (other tests count sent ones) and the folder.</summary>
        internal static void Sent(long bank, string dir, long count)
        {
            // Status '2' marks a transfer sent, and only this bank's rows are counted.
            Assert.Equal(count, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_przelew WHERE id_sl_bank = :b AND status = '2'", "b", bank)));
            EdenHost.Execute("DELETE FROM ks_przelew WHERE id_sl_bank = :b", "b", bank);
            // The folder is deleted recursively, together with the file written into it.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ExpingMergesTheTransfersOfOneNumberIntoOneIngLine()
        {
            LogIn("edening");
            var bank = Bank("EXPING", out var dir);
            var kp = Contractor();
            // Both transfers carry number 4: 100.50 + 20.25 = 120.75, written as 12075 grosze and
            // reported as 120.75 in the dialog.
            Transfer(bank, kp, "K", 4, 100.50m, "FV/1");
            Transfer(bank, kp, "K", 4, 20.25m, "FV/2");

            var lines = Export("ing0316", "ing0316.txt", Latin2);
            // One line for transfer 4's two invoices: date, amount in grosze, the firm's bank, both
            // accounts, the firm and the payee cut in 33-character pieces, the payee's bank, title with both invoices.
            Assert.Equal(new[] { "110,20260316,12075,10201026,0,\"49102010260000042270201111\",\"61109010140000071219812874\"," +
                "\"Zakłady Chemiczne Oddział Płatno|ści  ul. Kwasowa 340-001 Katowice||\",\"Hurtownia Zbyt Sp. z o.o.  ul. D|ługa 5 Warszawa 00-950||\"," +
                "0,10901014,\",FV/1,FV/2|Zapłata|$$|Nr przel: 4 Term.pł.: 20-03-2026\",\"\",\"\",\"51\"" }, InvoicesInOrder(lines, ","));
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Połączono przelewy HURT na kwotę: 120.75"));
            Sent(bank, dir, 2);
        }

        [Fact]
        public void ExpnordSendsAnEmployeesPayWithTheHomeAddress()
        {
            LogIn("edennord");
            var bank = Bank("EXPNORD", out var dir);
            var kp = Employee(out var perso);
            // Two addresses: kind '2' from 2020 in Kraków and kind '1' from 2024 in Warsaw. The
            // stored postal code '31234' is written as 31-234.
            EdenHost.Execute("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, kod_pocztowy, poczta, ulica, nr_domu, nr_lokalu) VALUES " +
                "(:p, '2', '2020-01-01', '31234', 'Kraków', 'ul. Polna', '1', '2'), (:p, '1', '2024-01-01', '00-001', 'Warszawa', 'ul. Inna', '9', NULL)", "p", perso);
            Transfer(bank, kp, "P", 7, 3200.00m, "LP/3/2026", "Wynagrodzenie 03/2026");

            var lines = Export("nord0316", "nord0316.txt", Latin2);
            // The pay on its term date, from the firm's bank, to the employee's home address (rodzaj 2), title with the account.
            var line = Assert.Single(lines);
            // The amount 3200.00 is written in grosze as 320000.
            Assert.StartsWith("110,20260320,320000,10201026,0,\"49102010260000042270201111\",\"61109010140000071219812874\"," +
                "\"Zakłady Chemiczne|Oddział Płatności|40-001 Katowice|ul. Kwasowa 3\",\"Nowak Anna||ul. Polna 1 /2|31-234", line);
            Assert.EndsWith("\",0,10201026,\"$202-1$|LP/3/2026|Wynagrodzenie 03/2026|Nr przelewu: 7\",\"\",\"\",\"51\"", line);
            Sent(bank, dir, 1);
        }

        [Fact]
        public void CityWritesASplitPaymentOrderWithTheVatAndTaxNumber()
        {
            LogIn("edencity");
            var bank = Bank("CITY", out var dir);
            var kp = Contractor();
            Transfer(bank, kp, "K", 9, 123.00m, "FV/9");
            // The split-payment flag and VAT of 23.00 are set after the insert, on this bank's
            // only transfer.
            EdenHost.Execute("UPDATE ks_przelew SET splitpayment = true, przelew_vat = 23.00 WHERE id_sl_bank = :b", "b", bank);

            // The file name typed as "citi" is written with the export date before it and the .pli
            // extension.
            var lines = Export("citi", "20260316_citi.pli", Latin2);
            // Field numbers and values: order type 14 (split payment), the firm's and payee's accounts,
            // payee, amount, term, then the VAT, tax number, invoice and transfer number.
            Assert.Equal(new[] { "0", "14", "1", "REF-9", "2", "2270201111", "3", "", "4", "61109010140000071219812874", "5", "", "6",
                "Hurtownia Zbyt", "ul. Długa 5 00-950 Warszawa", "", "7", "123.00", "8", "20/03/26", "9", "23.00", "PL5250001122", "FV/9",
                "Nr przelewu 9", "24", "N", "25", "N", "-1" }, lines);
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Eksport przelewów zakończony"));
            Sent(bank, dir, 1);
        }

        [Fact]
        public void ExpmeritumwWritesTheMergedElixirLineWithThePayeesName()
        {
            LogIn("edenmer");
            var bank = Bank("EXPMERITUMW", out var dir);
            EdenHost.Execute("INSERT INTO ks_waluta (symbw) SELECT 'PLN' WHERE NOT EXISTS (SELECT 1 FROM ks_waluta)");
            // The bank is given a currency, taking the lowest-numbered ks_waluta row, with PLN
            // added when the table is empty.
            EdenHost.Execute("UPDATE sl_bank SET id_ks_waluta = (SELECT min(id) FROM ks_waluta) WHERE id = :b", "b", bank);
            var kp = Contractor();
            Transfer(bank, kp, "K", 3, 100.50m, "FV/1");
            Transfer(bank, kp, "K", 3, 20.25m, "FV/2");

            // Code page 1250 is Windows-1250.
            var lines = Export("mer0316", "mer0316.txt", Encoding.GetEncoding(1250));
            // One Elixir line (Windows-1250) for transfer 3's two invoices: the payee's name and
            // address lines, the title with the contractor's number and both invoices.
            Assert.Equal(new[] { "110,20260316,12075,0,0,\"49102010260000042270201111\",\"61109010140000071219812874\"," +
                "\"Zakłady Chemiczne Oddział Płatno|ści  ul. Kwasowa 340-001 Katowice|40-001 Katowice|\",\"Hurtownia Zbyt |00-950|Warszawa|ul. Długa 5\"," +
                "0,0,\"K-7 F-RAFV/1,FV/2|||\",\"\",\"\",\"\",\"\"" }, InvoicesInOrder(lines, ","));
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Połączono przelewy HURT na kwotę: 120.75"));
            Sent(bank, dir, 2);
        }

        [Fact]
        public void ExpmultiDatesEachTransferWithItsTermAsChosen()
        {
            LogIn("edenmulti");
            var bank = Bank("EXPMULTI", out var dir);
            var kp = Contractor();
            Transfer(bank, kp, "K", 5, 99.99m, "FV/5");

            // Code page 852 is IBM852.
            var lines = Export("multi", "multi.txt", Encoding.GetEncoding(852));
            // Dated by the choice offered first (payment term); IBM852; the firm's account without check and bank digits.
            Assert.Equal(new[] { "110,20260320,9999,10201026,0,\"0000042270201111\",\"61109010140000071219812874\"," +
                "\"Zakłady Chemiczne|Oddział Płatności|ul. Kwasowa 3|40-001 Katowice\",\"Hurtownia Zbyt|Sp. z o.o.|ul. Długa 5|00-950 Warszawa\"," +
                "0,10901014,\"202-1|FV/5|Zapłata|\",\"\",\"\",\"51\"" }, lines);
            // The row that was printed has its date moved from 2026-03-16 to the term 2026-03-20,
            // and its status set to '2'.
            Assert.Equal("2026-03-20|2", EdenHost.Scalar("SELECT d_przelewu || '|' || status FROM ks_przelew WHERE id_sl_bank = :b AND data_print IS NOT NULL", "b", bank));
            Sent(bank, dir, 1);
        }

        [Fact]
        public void ExpnbpWritesAnEmployeesTransferWithTheEmployeeNumber()
        {
            LogIn("edenexpnbp");
            var bank = Bank("EXPNBP", out var dir);
            var kp = Employee(out _);
            Transfer(bank, kp, "P", 8, 2500.00m, "LP/3/2026", "Wynagrodzenie 03/2026");

            var lines = Export("nbp", "nbp.txt", Latin2);
            // Space-separated: payee's bank name (none), the employee, accounts, amount, the title with
            // the transfer and employee numbers, account 202-1 for the booking.
            Assert.Equal(new[] { "\"\" \"Nowak Anna\" \"61109010140000071219812874\" \"2500.00\" \"NBP O/Okręgowy Przykładowa 1\" " +
                "\"Przykładowa Instytucja Publiczna\" \"49102010260000042270201111\" \"LP/3/2026???przelew nr 8???pracownik nr 0042  01 00\" " +
                "\"PLN\" \"Nowak Anna\" \"Nowak Anna\" \"N\" \"\" \"\" \"\" \"\" \"71018???202-1\"" }, lines);
            Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("Błąd"));
            // No row of this bank may be left unsent or with stat set.
            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_przelew WHERE id_sl_bank = :b AND (status <> '2' OR stat)", "b", bank)));
            Sent(bank, dir, 1);
        }

        [Fact]
        public void ExpnbpWritesTheTotalOfTheTransfersItMergesIntoOneLine()
        {
            LogIn("edenexpnbp2");
            var bank = Bank("EXPNBP", out var dir);
            var kp = Employee(out _);
            Transfer(bank, kp, "P", 9, 2500.00m, "LP/3/2026", "Wynagrodzenie 03/2026");
            // Both rows carry number 9, so the merged line holds 2500.00 + 25.50 = 2525.50.
            Transfer(bank, kp, "P", 9, 25.50m, "LP/3/2026", "Wynagrodzenie 03/2026");

            var lines = Export("nbp2", "nbp2.txt", Latin2);
            // Transfer 9's two rows go out as one line carrying their sum.
            var line = Assert.Single(lines);
            Assert.StartsWith("\"\" \"Nowak Anna\" \"61109010140000071219812874\" \"2525.50\" ", line);
            Sent(bank, dir, 2);
        }

        [Fact]
        public void MeritumimpPostsTheStatementLinesWithTheirPayers()
        {
            LogIn("edenmerimp");
            var bank = Convert.ToInt64(EdenHost.Scalar("INSERT INTO sl_bank (kods, opis, bank1, bank2, bank3) VALUES ('00MER', 'Meritum', '49', '18601111', '0000042270201111') RETURNING id"));
            var kp = Contractor();
            // The payer's account ends in 875 and matches the A line of the statement, so that
            // payment is given contractor kp.
            EdenHost.Execute("INSERT INTO ks_rach_bank (bank1, bank2, bank3, id_kontr_perso, zlepr, aktyw) VALUES ('61', '10901014', '0000071219812875', :kp, 'K', false)", "kp", kp);
            // The year's document kinds in books 1 and the statements posted so far (last numbers 10 and 20).
            var bp = EdenHost.Scalar("INSERT INTO sl_sd (sd, rok, ksiegi, koszty) VALUES ('BP', 2026, 1, false) RETURNING id");
            var bw = EdenHost.Scalar("INSERT INTO sl_sd (sd, rok, ksiegi, koszty) VALUES ('BW', 2026, 1, true) RETURNING id");
            var wyciag = EdenHost.Scalar("INSERT INTO ks_bank (id_sl_bank, nr_rap, rok) VALUES (:b, 1, 2026) RETURNING id", "b", bank);
            // Statement 1 of 2026 holds last numbers 10 for BP and 20 for BW. The import continues
            // from them: 11 for the payment in, then 21 and 22 for the two lines out.
            EdenHost.Execute("INSERT INTO ks_bank_poz (id_ks_bank, id_sl_sd, ndowo, rok) VALUES (:w, :bp, 10, 2026), (:w, :bw, 20, 2026)", "w", wyciag, "bp", bp, "bw", bw);
            EdenHost.Execute("INSERT INTO ks_import (id_sl_bank, algor) VALUES (:b, 'MERITUMIMP')", "b", bank);
            // The bank's statement: a payment in (code 8019209) from the payer's account, the bank's
            // fee, and a transfer out the next day.
            var file = Path.Combine(Path.GetTempPath(), "eden-meritum-" + Guid.NewGuid().ToString("N") + ".csv");
            // Written in Windows-1250: a payment in of 250.10 on the 16th, the bank's fee of 0.95
            // the same day, and a transfer out of 40.00 on the 17th.
            File.WriteAllLines(file, new[]
            {
                "2026-03-16,2026-03-16,A,8019209,250.10,,0,61109010140000071219812875,,,Zapłata FV/12/2026,,,",
                "2026-03-16,2026-03-16,B,8001300,0.95,,0,,,,Prowizja,,,",
                "2026-03-17,2026-03-17,D,8001300,40.00,,0,,,,Przelew do US,,,",
            }, Encoding.GetEncoding(1250));
            var panel = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKBF01", "BF01");
            // The period and books as the module's period choice keeps them in the form's view.
            panel.MyForm.SaveView(":rok", (short)2026);
            panel.MyForm.SaveView(":mc", (short)3);
            panel.MyForm.SaveView(":ksiegi", 1);
            ((ToolStripComboBox)ToolItem(panel, "BF01_id_sl_bank")).ComboBox.SelectedValue = bank;

            // The import's open-file dialog is answered with this CSV's path.
            Click(panel, "TBBF01IMPORT", file);
            panel.MyForm.Dispose();
            File.Delete(file);

            // Exactly one dialog is allowed, the end-of-import message. Traced through the
            // expected string: the 16th's lines are reversed, so the fee is position 1 with BW
            // number 21 and the payment position 2 with BP number 11. The 17th opens a second
            // statement (offset 1), whose transfer is position 1 with BW number 22.
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Import wyciągów zakończony"), string.Join(" | ", EdenHost.Dialogs));
            // Per day one statement; the day's lines last to first, the fee on account 195, the
            // payment given its payer, each kind numbered on from its last number.
            Assert.Equal("0|f|16|1|f|21|0.95|195|Opłaty i prowizje|t|3; 0|t|K|16|2|t|11|250.10|Zapłata FV/12/2026|f|3; " +
                "1|f|17|1|f|22|40.00|Przelew do US|t|3", EdenHost.Scalar("SELECT string_agg(concat_ws('|', id_ks_bank_temp - " +
                "(SELECT min(id_ks_bank_temp) FROM ks_bank_poz_temp WHERE id_sl_sd IN (:bp, :bw)), coalesce(id_kontr_perso = :kp, false), zlepr, dz_op, pozrap, " +
                "id_sl_sd = :bp, ndowo, kwota, konto, opis, koszty, mc_kal), '; ' ORDER BY id) FROM ks_bank_poz_temp WHERE id_sl_sd IN (:bp, :bw)",
                "bp", bp, "bw", bw, "kp", kp));
        }

        [Fact]
        public void MeritumimpGivesALineWithNoAccountNoPayerAfterAZeroLineOfAKnownAccount()
        {
            LogIn("edenmerimp2");
            // A separate bank account and books 2 keep this test's rows apart from the previous
            // one. No earlier statement exists here.
            var bank = Convert.ToInt64(EdenHost.Scalar("INSERT INTO sl_bank (kods, opis, bank1, bank2, bank3) VALUES ('00MER', 'Meritum', '49', '18601111', '0000042270201112') RETURNING id"));
            var kp = Contractor();
            EdenHost.Execute("INSERT INTO ks_rach_bank (bank1, bank2, bank3, id_kontr_perso, zlepr, aktyw) VALUES ('61', '10901014', '0000071219812873', :kp, 'K', false)", "kp", kp);
            var bp = EdenHost.Scalar("INSERT INTO sl_sd (sd, rok, ksiegi, koszty) VALUES ('BP', 2026, 2, false) RETURNING id");
            var bw = EdenHost.Scalar("INSERT INTO sl_sd (sd, rok, ksiegi, koszty) VALUES ('BW', 2026, 2, true) RETURNING id");
            EdenHost.Execute("INSERT INTO ks_import (id_sl_bank, algor) VALUES (:b, 'MERITUMIMP')", "b", bank);
            // Read last line first: a transfer out, a zero line from the payer's account, the bank's fee.
            var file = Path.Combine(Path.GetTempPath(), "eden-meritum-" + Guid.NewGuid().ToString("N") + ".csv");
            // Read last to first: the 40.00 transfer out, then the zero line from the payer's
            // account, then the fee. The result lists 40.00 then 0.95, with no payer and an empty
            // zlepr on either.
            File.WriteAllLines(file, new[]
            {
                "2026-03-16,2026-03-16,B,8001300,0.95,,0,,,,Prowizja,,,",
                "2026-03-16,2026-03-16,A,8019209,0.00,,0,61109010140000071219812873,,,Korekta,,,",
                "2026-03-16,2026-03-16,D,8001300,40.00,,0,,,,Przelew do US,,,",
            }, Encoding.GetEncoding(1250));
            var panel = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKBF01", "BF01");
            panel.MyForm.SaveView(":rok", (short)2026);
            panel.MyForm.SaveView(":mc", (short)3);
            panel.MyForm.SaveView(":ksiegi", 2);
            ((ToolStripComboBox)ToolItem(panel, "BF01_id_sl_bank")).ComboBox.SelectedValue = bank;

            Click(panel, "TBBF01IMPORT", file);
            panel.MyForm.Dispose();
            File.Delete(file);

            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Import wyciągów zakończony"), string.Join(" | ", EdenHost.Dialogs));
            // The zero line is not posted; the fee after it, whose line names no account, has no payer.
            Assert.Equal("f||40.00|Przelew do US; f||0.95|Opłaty i prowizje", EdenHost.Scalar("SELECT string_agg(concat_ws('|', coalesce(id_kontr_perso = :kp, false), " +
                "coalesce(zlepr, ''), kwota, opis), '; ' ORDER BY id) FROM ks_bank_poz_temp WHERE id_sl_sd IN (:bp, :bw)", "bp", bp, "bw", bw, "kp", kp));
        }

        /// <summary>
        /// Runs the action answering its dialogs: Mono's open-file dialog given the file, a picker
        /// given the item holding pick; each other dialog's text recorded in EdenHost.Dialogs, and closed.
        /// </summary>
        private static void Answering(Action action, string file = null, string pick = null)
        {
            // The WinForms timer ticks on the UI thread, and it still ticks while the action's
            // modal dialog runs its own message loop. Each tick, every 100 ms, handles the modal
            // forms then open.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // The list is copied first because closing a dialog changes
                    // Application.OpenForms.
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        var controls = All(dialog).ToList();
                        // A button labelled "Open" marks the file dialog, which is answered with
                        // no record in Dialogs.
                        var open = controls.OfType<Button>().FirstOrDefault(b => b.Text == "Open");
                        var combo = controls.OfType<ComboBox>().FirstOrDefault();
                        if (open != null)
                        {
                            // The plain ComboBox in drop-down style takes the file path as its
                            // text.
                            controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = file;
                            open.PerformClick();
                            continue;
                        }
                        // A recorded entry joins the title, the trimmed label texts, the controls'
                        // string tags and, for a picker, its items in brackets separated by "; ".
                        EdenHost.Dialogs.Add(dialog.Text + ": " + string.Join(" ", controls.OfType<Label>().Select(c => c.Text.Trim())) + string.Join(" ", controls.Select(c => c.Tag as string)) +
                            (combo == null ? "" : " [" + string.Join("; ", combo.Items.Cast<object>().Select(combo.GetItemText)) + "]"));
                        if (combo != null && pick != null)
                        {
                            // The first item whose text contains pick is chosen. If none matches,
                            // FindIndex gives -1 and no item is selected.
                            combo.SelectedIndex = combo.Items.Cast<object>().Select(combo.GetItemText).ToList().FindIndex(t => t.Contains(pick));
                            // Setting DialogResult closes the modal dialog with OK.
                            dialog.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            dialog.Close();
                        }
                    }
                };
                timer.Start();
                // The action runs while the timer is alive; the timer is disposed once the action
                // returns.
                action();
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Controls are walked depth first, each one before its children.
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (var child in All(control))
                {
                    yield return child;
                }
            }
        }

        [Fact]
        public void Videotel1AsksWhichPayerForAPayrollLineAndTakesTheEmployee()
        {
            LogIn("edenvideo");
            var kp = Employee(out _);
            var kontr = Contractor();
            // The same account is stored twice, for the employee as 'P' and for the contractor as
            // 'K'. The picker therefore offers both payers.
            EdenHost.Execute("INSERT INTO ks_rach_bank (bank1, bank2, bank3, id_kontr_perso, zlepr, aktyw) VALUES ('61', '10501445', '0000000000000017', :kp, 'P', false), " +
                "('61', '10501445', '0000000000000017', :k, 'K', false)", "kp", kp, "k", kontr);
            // The runtime belongs to a form of module KS, disposed after the routine returns.
            var owner = new MyForm("Moduł KS|:modul;KS", null, "MMKS");
            var runtime = EdenHost.Runtime(owner);
            // The statement line: payer's account, amount, payroll title.
            Set(runtime, "b1", "61", "b2", "10501445", "b3", "0000000000000017",
                "tab", new object[] { "", "", "", "", "", "", "", 4321.50m, "Lista płac 3/2026???pracownik,nr 17???Anna Nowak" },
                "TPoz", new object[37], "kontrahent", 0);

            // The picker is answered with its item containing "Pracownik".
            Answering(() => runtime.RunAlgor("VIDEOTEL1", 60), pick: "Pracownik");
            owner.Dispose();

            var dialog = Assert.Single(EdenHost.Dialogs);
            // The picker names the employee from the title's third part, and both payers of the account.
            Assert.Contains("Wybierz płatnika: Przelew na kwotę:4321.50 za:\n \n Anna Nowak", dialog);
            Assert.EndsWith("[Kontrahent: HURT Numer: K-7; Pracownik: Anna Nowak-17]", dialog);
            var poz = (object[])runtime.GetVariableValue("TPoz");
            // The employee's kontr_perso id lands in TPoz[2], and 'P' in TPoz[35]. kontrahent
            // becomes 1, and the title's "???" separators are turned into ";".
            Assert.Equal(kp + "|P|1|Lista płac 3/2026;pracownik,nr 17;Anna Nowak", poz[2] + "|" + poz[35] + "|" + runtime.GetVariableValue("kontrahent") + "|" + ((object[])runtime.GetVariableValue("tab"))[8]);
        }

        [Fact]
        public void PayrollNbpTransferIsSavedAndUploadedToTheFtpServer()
        {
            LogIn("edennbp");
            var file = Path.GetTempPath() + "nbp" + Guid.NewGuid().ToString("N") + ".txt";
            using (var ftp = new FtpServer())
            {
                // The 'ftp' user's upraw_kat holds the server URL with the local port, the folder
                // 'place/', the login and the password. The upload's USER and PASS commands and
                // its stored path are checked below.
                EdenHost.Execute("INSERT INTO iksys.users (user_name, upraw_kat) VALUES ('ftp', :u) ON CONFLICT (user_name) DO UPDATE SET upraw_kat = excluded.upraw_kat",
                    "u", "ftp://127.0.0.1:" + ftp.Port + "|place/|kadry|tajne|false");
                var owner = new MyForm("Moduł PL|:modul;PL", null, "MMPL");
                var runtime = EdenHost.Runtime(owner);
                // As the payroll transfer list sets them: the employee's row t, title, company's bank, file.
                var t = new object[33];
                t[9] = "Anna"; t[10] = "Nowak"; t[12] = 4321.50m; t[14] = "61"; t[15] = "10901014"; t[16] = "0000071219812874";
                t[17] = "17"; t[28] = "ul. Polna 1/2 31-234 Kraków"; t[29] = "A"; t[30] = "12"; t[31] = "Lista płac 3/2026"; t[32] = "SC";
                Set(runtime, "t", t, "tyt_p", "Wynagrodzenie", "lp", 1,
                    "TBank", new object[] { "49", "10100000", "0000222233334444", "", "", "", "", 4, "" },
                    "TBId", new object[] { 1, file });
                // The transfer is built first, then saved and uploaded; the two routines run in
                // this order.
                S1AlgorTests.Answering(() => { runtime.RunAlgor("PLACEEXPNBP", 1); runtime.RunAlgor("PLACEEXPNBPSAVE", 1); return true; });
                owner.Dispose();
                EdenHost.Execute("DELETE FROM iksys.users WHERE user_name = 'ftp'");

                var bytes = File.ReadAllBytes(file);
                // The employee's transfer from the company's NBP account (Latin-2, space-separated,
                // decimal point), title with the list, transfer and employee numbers, account 4020 for SC.
                Assert.Equal("\"ul. Polna 1/2 31-234 Kraków\" \"Anna Nowak\" \"61109010140000071219812874\" 1 4321.5 \"NBP O/Okręgowy Basztowa 20\" " +
                    "\"Urząd Przykładowy\" \"49101000000000222233334444\" \"Lista płac 3/2026???przelew nr 12???pracownik nr 17 A 01 00\" \"PLN\" " +
                    "\"Anna Nowak\" \"Anna Nowak\" \"N\" \"\" \"\" \"\" \"\" \"71018???4020\"" + Environment.NewLine, Latin2.GetString(bytes));
                Assert.Contains(EdenHost.Dialogs, d => d.Contains("Plik zapisano na serwerze ftp"));
                // The first two commands the server received are the login.
                Assert.Equal("USER kadry|PASS tajne", string.Join("|", ftp.Commands.GetRange(0, 2)));
                // The uploaded bytes must equal the saved file, stored under the folder from
                // upraw_kat.
                Assert.Equal(bytes, ftp.Files["place/" + Path.GetFileName(file)]);
            }
            File.Delete(file);
        }

        /// <summary>A tiny FTP server on 127.0.0.1 that takes the files stored on it (passive mode).</summary>
        private sealed class FtpServer : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system pick a free port, which Port reads once the listener has
            /// started.
            /// </summary>
            private readonly TcpListener control = new TcpListener(IPAddress.Loopback, 0);
            public readonly List<string> Commands = new List<string>();
            public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();

            public FtpServer()
            {
                control.Start();
                // The background thread does not keep the test process alive.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            public int Port => ((IPEndPoint)control.LocalEndpoint).Port;

            private void Serve()
            {
                try
                {
                    while (true)
                    {
                        // Clients are served one at a time, each until it closes the control
                        // connection.
                        using (var client = control.AcceptTcpClient())
                        {
                            var reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                            // FTP replies end in CRLF, and AutoFlush sends each reply at once.
                            var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                            writer.WriteLine("220 ready");
                            TcpListener data = null;
                            for (var line = reader.ReadLine(); line != null; line = reader.ReadLine())
                            {
                                Commands.Add(line);
                                var verb = line.Split(' ')[0];
                                if (verb == "PASV")
                                {
                                    data = new TcpListener(IPAddress.Loopback, 0);
                                    data.Start();
                                    var port = ((IPEndPoint)data.LocalEndpoint).Port;
                                    // The passive port is sent as two bytes: for port 50000, 50000
                                    // / 256 = 195 and 50000 % 256 = 80, giving ",195,80".
                                    writer.WriteLine("227 Entering Passive Mode (127,0,0,1," + port / 256 + "," + port % 256 + ")");
                                }
                                else if (verb == "STOR")
                                {
                                    writer.WriteLine("150 open");
                                    // STOR waits for the client on the data listener opened by the
                                    // previous PASV.
                                    using (var conn = data.AcceptTcpClient())
                                    using (var content = new MemoryStream())
                                    {
                                        // The file's bytes are read until the client closes the
                                        // data connection.
                                        conn.GetStream().CopyTo(content);
                                        // Substring(5) drops "STOR ", so the file is keyed by its
                                        // path as sent.
                                        Files[line.Substring(5)] = content.ToArray();
                                    }
                                    data.Stop();
                                    writer.WriteLine("226 stored");
                                }
                                else
                                {
                                    // USER, PASS and PWD get their usual replies, and every other
                                    // command gets 200.
                                    writer.WriteLine(verb == "USER" ? "331 password" : verb == "PASS" ? "230 logged in" : verb == "PWD" ? "257 \"/\"" : "200 ok");
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // The listener was stopped.
                }
            }

            /// <summary>
            /// Stopping the listener makes the waiting AcceptTcpClient throw, which ends Serve
            /// through its catch.
            /// </summary>
            public void Dispose() => control.Stop();
        }
    }
}
