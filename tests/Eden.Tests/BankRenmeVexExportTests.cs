using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The banks' transfer files of the routines shipped in ks_export beside those BankRenmeVexBankRoutinesTests writes, each through the export of the shipped panel ZR05.</summary>
    [Collection("Eden")]
    public class BankRenmeVexExportTests
    {
        /// <summary>Exports for 2026-03-16 under that file name; the lines of the one file written in the bank's folder, read in that encoding, and its name; every transfer of the bank is marked sent.</summary>
        private static string[] Export(string dir, string file, Encoding encoding)
        {
            try
            {
                return Exported(dir, file, encoding);
            }
            finally
            {
                EdenHost.Execute("DELETE FROM ks_przelew WHERE id_sl_bank = (SELECT id_sl_bank FROM ks_export WHERE path = :d)", "d", dir);
                Directory.Delete(dir, true);
            }
        }

        private static string[] Exported(string dir, string file, Encoding encoding)
        {
            var panel = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKZR05", "ZR05");
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "ZR05_data_p").Text = "2026-03-16";
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "ZR05_plik_p").Text = file;
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBZR05EXPORT", "OK", "OK", "OK", "OK", "OK", "OK");
            panel.MyForm.Dispose();
            var written = Directory.GetFiles(dir);
            Assert.True(written.Length == 1, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_przelew WHERE id_sl_bank = (SELECT id_sl_bank FROM ks_export WHERE path = :d) AND status <> '2'", "d", dir)));
            return File.ReadAllLines(written[0], encoding).Concat(new[] { "#" + Path.GetFileName(written[0]) }).ToArray();
        }

        /// <summary>The bank's account in euro; the payees' accounts (of the transfers to come) with their country prefix and the bank's SWIFT code.</summary>
        private static void Foreign(long bank)
        {
            EdenHost.Execute("INSERT INTO ks_waluta (symbw) SELECT 'EUR' WHERE NOT EXISTS (SELECT 1 FROM ks_waluta WHERE symbw = 'EUR')");
            EdenHost.Execute("UPDATE sl_bank SET id_ks_waluta = (SELECT min(id) FROM ks_waluta WHERE symbw = 'EUR') WHERE id = :b", "b", bank);
            EdenHost.Execute("UPDATE ks_rach_bank SET prefix = 'PL', adresswitf = 'CITIPLPX' WHERE id IN (SELECT id_rach_bank FROM ks_przelew WHERE id_sl_bank = :b)", "b", bank);
        }

        [Fact]
        public void CitywMergesAPayeesTransfersIntoOneForeignOrderWithTheSwiftCode()
        {
            BankRenmeVexBankRoutinesTests.LogIn("edencityw");
            var bank = BankRenmeVexBankRoutinesTests.Bank("CITYW", out var dir);
            var kp = BankRenmeVexBankRoutinesTests.Contractor();
            BankRenmeVexBankRoutinesTests.Transfer(bank, kp, "K", 4, 100.50m, "FV/1");
            BankRenmeVexBankRoutinesTests.Transfer(bank, kp, "K", 4, 20.25m, "FV/2");
            Foreign(bank);

            var lines = Export(dir, "citiw", Encoding.GetEncoding(28592));
            // Field numbers and values: the account's currency, both invoices' sum, term, the firm's
            // account, the payee's prefixed account, name and address, SWIFT, title, invoices, number.
            Assert.Equal(new[] { "0", "Citi Handlowy", "1", "TT", "3", "REF-KM", "4", "EUR", "5", "120.75", "6", "20/03/26", "7", "2270201111", "8",
                "PL61109010140000071219812874", "9", "Hurtownia Zbyt", "ul. Długa 5 Warszawa 00-950", "", "", "10", "CITIPLPX", "", "", "", "11", "N",
                "12", "Zakłady Chemiczne", "13", "COL", "15", "4", "16", "Zapłata", "17", " FV/1 FV/2", "18", "(((4)))", "20", "", "", "", "", "", "", "-1",
                "#20260316_citiw.pli" }, BankRenmeVexBankRoutinesTests.InvoicesInOrder(lines, " "));
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Eksport przelewów zakończony"));
        }

        [Fact]
        public void CitywExportsAndMarksSentATransferWhoseBlockFlagIsUnset()
        {
            BankRenmeVexBankRoutinesTests.LogIn("edencityw2");
            var bank = BankRenmeVexBankRoutinesTests.Bank("CITYW", out var dir);
            var kp = BankRenmeVexBankRoutinesTests.Contractor();
            BankRenmeVexBankRoutinesTests.Transfer(bank, kp, "K", 4, 100.50m, "FV/1");
            EdenHost.Execute("UPDATE ks_przelew SET bloka = NULL WHERE id_sl_bank = :b", "b", bank);
            Foreign(bank);

            // Export asserts the one file written and the transfer marked sent.
            var lines = Export(dir, "citiw", Encoding.GetEncoding(28592));
            Assert.Contains(" FV/1", lines);
        }

        [Fact]
        public void Ibiznes24WritesTheForeignOrderWithTheTaxNumberAndInvoice()
        {
            BankRenmeVexBankRoutinesTests.LogIn("edenibiz");
            var bank = BankRenmeVexBankRoutinesTests.Bank("IBIZNES24", out var dir);
            var kp = BankRenmeVexBankRoutinesTests.Contractor();
            BankRenmeVexBankRoutinesTests.Transfer(bank, kp, "K", 4, 100.50m, "FV/1");
            Foreign(bank);

            var lines = Export(dir, "ibiz", Encoding.GetEncoding(28592));
            // Named by the date, the account's code and the file name; the payee, accounts, amount,
            // currency, the tax number, title and invoice, the country and SWIFT, the term.
            Assert.Equal(new[] { "\"\" \"\" \"Hurtownia Zbyt???ul. Długa 5???00-950 Warszawa\" \"PL61109010140000071219812874\" \"\" \"100.50\" \"\" \"EUR\" \"\" \"\" " +
                "\"49102010260000042270201111\" \"\" \"N\" \"B\" \"/IDC/5250001122/TXT/Zapłata/INV/FV/1???$4$\" \"\" \"PL\" \"CITIPLPX\" \"\" \"\" \"\" \"20/03/2026\" \"\" \"\"",
                "#20260316_BNK_ibiz.txt" }, lines);
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Eksport przelewów zakończony"));
        }

        [Fact]
        public void ExpingbusinesWritesOneLinePerTransferWithTheTermInTheTitle()
        {
            BankRenmeVexBankRoutinesTests.LogIn("edeningbus");
            var bank = BankRenmeVexBankRoutinesTests.Bank("EXPINGBUSINES", out var dir);
            var kp = BankRenmeVexBankRoutinesTests.Contractor();
            BankRenmeVexBankRoutinesTests.Transfer(bank, kp, "K", 4, 100.50m, "FV/1");
            BankRenmeVexBankRoutinesTests.Transfer(bank, kp, "K", 5, 20.25m, "FV/2");

            var lines = Export(dir, "ingbus", Encoding.GetEncoding(28592));
            Assert.Equal(new[]
            {
                "110,20260316,10050,10201026,0,\"49102010260000042270201111\",\"61109010140000071219812874\",\"Zakłady Chemiczne|Oddział Płatności|ul. Kwasowa 3|40-001 Katowice\"," +
                "\"Hurtownia Zbyt|Sp. z o.o.|ul. Długa 5|00-950 Warszawa\",0,10901014,\"FV/1|Zapłata|202-1|Nr przelewu:4 Term.pł:20-03-2026\",\"\",\"\",\"51\"",
                "110,20260316,2025,10201026,0,\"49102010260000042270201111\",\"61109010140000071219812874\",\"Zakłady Chemiczne|Oddział Płatności|ul. Kwasowa 3|40-001 Katowice\"," +
                "\"Hurtownia Zbyt|Sp. z o.o.|ul. Długa 5|00-950 Warszawa\",0,10901014,\"FV/2|Zapłata|202-1|Nr przelewu:5 Term.pł:20-03-2026\",\"\",\"\",\"51\"",
                "#ingbus.txt",
            }, lines);
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Utworzony został plik"));
        }

        /// <summary>
        /// Two banks on the routine, a transfer of each (invoices FV/1 and FV/2), exported from ZR05: how many times each
        /// invoice stands in the files written, and the transfers' statuses.
        /// </summary>
        internal static string ExportTwoBanks(string algor)
        {
            var first = BankRenmeVexBankRoutinesTests.Bank(algor, out var dir1);
            var second = BankRenmeVexBankRoutinesTests.Bank(algor, out var dir2);
            var kp = BankRenmeVexBankRoutinesTests.Contractor();
            BankRenmeVexBankRoutinesTests.Transfer(first, kp, "K", 4, 100.50m, "FV/1");
            BankRenmeVexBankRoutinesTests.Transfer(second, kp, "K", 5, 20.25m, "FV/2");
            try
            {
                var panel = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKZR05", "ZR05");
                BankRenmeVexBankRoutinesTests.ToolItem(panel, "ZR05_data_p").Text = "2026-03-16";
                BankRenmeVexBankRoutinesTests.ToolItem(panel, "ZR05_plik_p").Text = "dwa";
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBZR05EXPORT", "OK", "OK", "OK", "OK", "OK", "OK", "OK", "OK");
                panel.MyForm.Dispose();
                var text = string.Concat(Directory.GetFiles(dir1).Concat(Directory.GetFiles(dir2)).Select(f => File.ReadAllText(f, Encoding.GetEncoding(28592))));
                return string.Join(" ", new[] { "FV/1", "FV/2" }.Select(f => f + " x" + (text.Split(new[] { f }, StringSplitOptions.None).Length - 1))) + ", status " +
                    EdenHost.Scalar("SELECT string_agg(status, ' ' ORDER BY nr_przelewu) FROM ks_przelew WHERE id_sl_bank IN (:a, :b)", "a", first, "b", second);
            }
            finally
            {
                EdenHost.Execute("DELETE FROM ks_przelew WHERE id_sl_bank IN (:a, :b)", "a", first, "b", second);
                Directory.Delete(dir1, true);
                Directory.Delete(dir2, true);
            }
        }

        [Theory]
        [InlineData("EXPINGBUSINES")]
        [InlineData("EXPING")]
        [InlineData("EXPNBP")]
        public void ARoutineOfTwoBanksWritesEachTransferOnceAndMarksItSent(string algor)
        {
            BankRenmeVexBankRoutinesTests.LogIn("eden2b" + algor.ToLowerInvariant());

            // Each bank's run reads the transfers of both: each is written to one file once, then marked sent.
            Assert.Equal("FV/1 x1 FV/2 x1, status 2 2", ExportTwoBanks(algor));
        }
    }
}
