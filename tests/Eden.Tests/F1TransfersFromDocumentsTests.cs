using System;
using System.IO;
using System.Linq;
using System.Text;
using Eden.Src.Gui.Dialogs;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Transfers made from their documents (iksys.przelew_add): a purchase invoice's transfer from its shipped button on ZR01, then marked and sent in a bank's file from ZR05.</summary>
    [Collection("Eden")]
    public class F1TransfersFromDocumentsTests
    {
        [Fact]
        public void PrzelewfazMakesTheInvoicesTransferThatTheBankFileExportWrites()
        {
            BankRenmeVexBankRoutinesTests.LogIn("edenprzelewfaz");
            var bank = BankRenmeVexBankRoutinesTests.Bank("EXPING", out var dir);
            var kp = BankRenmeVexBankRoutinesTests.Contractor();
            EdenHost.Execute("INSERT INTO ks_rach_bank (bank1, bank2, bank3, id_kontr_perso) VALUES ('61', '10901014', '0000071219812874', :kp)", "kp", kp);
            var invoice = EdenHost.Scalar("INSERT INTO ks_faz (nr_dowodu, id_kontr_perso, zlepr, k_netto, k_vat, kwota, term_p) " +
                "VALUES ('FZ/PRZ/1', :kp, 'K', 100, 23, 123, '2026-03-20') RETURNING id", "kp", kp);
            try
            {
                // PRZELEWFAZ|0 on the invoice: asked to make the transfer, then to go on though no lines sum to its amount.
                var invoices = F1AlgorTests.OpenPanel("MMF1ZR01", "ZR01");
                var dialogs = M1Shipped.Run(invoices, invoice, "F1ZR01PRZELEW", "Yes", "Yes");
                invoices.MyForm.Dispose();
                var transfer = EdenHost.Scalar("SELECT id FROM ks_przelew WHERE id_ks_faz = :f", "f", invoice);
                Assert.True(transfer != null, dialogs);
                Assert.Equal("123.00 2026-03-20 FZ/PRZ/1 K 1 true", EdenHost.Scalar("SELECT kwota || ' ' || term_p || ' ' || nr_dowodu || ' ' || zlepr || ' ' || oddzial || ' ' || " +
                    "(SELECT przelew FROM ks_faz WHERE id = :f) FROM ks_przelew WHERE id = :t", "f", invoice, "t", transfer));

                // ZR05 lists it; its mark 1 and the bank set (BZR05U), then the bank's export writes it.
                var transfers = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKZR05", "ZR05");
                EdenPanels.SelectRow(transfers, "id", transfer);
                EdenPanels.Click(transfers, "F1ZR05UZUPELNIJ", "1" + MyInputBox.Separator + bank);
                BankRenmeVexBankRoutinesTests.ToolItem(transfers, "ZR05_data_p").Text = "2026-03-16";
                BankRenmeVexBankRoutinesTests.ToolItem(transfers, "ZR05_plik_p").Text = "fzprz";
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(transfers, "TBZR05EXPORT", "OK", "OK", "OK", "OK", "OK", "OK");
                transfers.MyForm.Dispose();
                var written = Directory.GetFiles(dir);
                Assert.True(written.Length == 1, string.Join(" | ", EdenHost.Dialogs));
                var line = Assert.Single(File.ReadAllLines(written[0], Encoding.GetEncoding(28592)));
                Assert.StartsWith("110,20260316,12300,10901014,0,\"49102010260000042270201111\",\"61109010140000071219812874\",", line);
                Assert.Contains("FZ/PRZ/1", line);
                Assert.Equal("2", EdenHost.Scalar("SELECT status FROM ks_przelew WHERE id = :t", "t", transfer));
            }
            finally
            {
                EdenHost.Execute("DELETE FROM ks_przelew WHERE id_ks_faz = :f", "f", invoice);
                EdenHost.Execute("DELETE FROM ks_faz WHERE id = :f", "f", invoice);
                Directory.Delete(dir, true);
            }
        }
    }
}
