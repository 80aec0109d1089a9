using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Eden.Src.Gui.Controls.Grid;
using Eden.Src.Gui.Dialogs;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Transfers made from their documents (iksys.przelew_add): a purchase invoice's transfer from its shipped button on ZR01, then marked and sent in a bank's file from ZR05
    /// by the export routine set for the bank (entered on F1SLBANK) on the Pliki bankowe panel KSEXPORT.</summary>
    [Collection("Eden")]
    public class F1TransfersFromDocumentsTests
    {
        [Fact]
        public void PrzelewfazMakesTheInvoicesTransferThatTheBankFileExportWrites()
        {
            BankRenmeVexBankRoutinesTests.LogIn("edenprzelewfaz");
            // The company's bank entered on F1's Banki, its export routine (EXPING, Latin-2 file in a new folder) on KSEXPORT.
            var dir = Path.Combine(Path.GetTempPath(), "eden-bank-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            var banks = F1AlgorTests.OpenPanel("MMF1SLBANK", "F1SLBANK");
            F1LedgerDictionariesRegistersTests.Add(banks, "kods", "BNKPRZ", "opis", "Bank", "bank1", "49", "bank2", "10201026", "bank3", "0000042270201111");
            banks.MyForm.Dispose();
            var bank = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM sl_bank WHERE kods = 'BNKPRZ'"));
            var routines = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKKSEXPORT", "KSEXPORT");
            F1LedgerDictionariesRegistersTests.Add(routines, "algor", "EXPING", "plik", ".txt", "path", dir, "kodowanie", 4);
            // Its bank picked in the row's edit as the user does: the bank's code typed in the cell, its list opened, the entry clicked.
            EdenPanels.WithAnswers(() => { routines.ControlPanelController.BeginEdit(); return true; });
            var grid = routines.Grid;
            grid.CurrentCell.MoveTo(grid.Binder.PositionToRowIndex(routines.ControlPanelController.Position),
                grid.GridBoundColumns.Cast<GridBoundColumn>().ToList().FindIndex(c => c.MappingName == "id_sl_bank") + 1);
            var cell = (MyGridComboBoxCellRenderer)grid.CurrentCell.Renderer;
            cell.TextBoxText = "BNKPRZ";
            EdenPanels.WithAnswers(() => { grid.CurrentCell.ShowDropDown(); return true; });
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cell.Lb, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            PanelAddTests.SetActiveWindow(routines.MyForm.Handle);
            EdenPanels.Click(routines, "TBSTDSAVE");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            routines.MyForm.Dispose();
            Assert.Equal(bank, Convert.ToInt64(EdenHost.Scalar("SELECT id_sl_bank FROM ks_export WHERE path = :d", "d", dir)));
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
                Assert.StartsWith("110,20260316,12300,10201026,0,\"49102010260000042270201111\",\"61109010140000071219812874\",", line);
                Assert.Contains("FZ/PRZ/1", line);
                Assert.Equal("2", EdenHost.Scalar("SELECT status FROM ks_przelew WHERE id = :t", "t", transfer));
            }
            finally
            {
                EdenHost.Execute("DELETE FROM ks_przelew WHERE id_ks_faz = :f", "f", invoice);
                EdenHost.Execute("DELETE FROM ks_faz WHERE id = :f", "f", invoice);
                EdenHost.Execute("DELETE FROM ks_export WHERE id_sl_bank = :b; DELETE FROM sl_bank WHERE id = :b", "b", bank);
                Directory.Delete(dir, true);
            }
        }
    }
}
