using System;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// A currency line of a bank statement (KR05RAP below KR05) typed and saved as a user does: its save rule (A09) asks
    /// for the rate's table number while there is none and takes the one typed (ks_bank_poz.nr_tabeli, a number as the
    /// rates keep it; 352_f1_m1_rate_table_numbers_sale_line_bar_codes.sql).
    /// </summary>
    [Collection("Eden")]
    public class F1BankStatementCurrencyLineTableNumberTests
    {
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        private static void Click(MyControlPanel panel, string item)
        {
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid?.Focus();
            try
            {
                EdenPanels.Click(panel, item, "OK");
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
        }

        [Fact]
        public void ACurrencyLineIsRefusedWithoutItsTableNumberAndSavedWithTheOneTyped()
        {
            F1AlgorTests.LogIn();
            var currency = F1AlgorTests.Id("INSERT INTO ks_waluta (symbw) VALUES ('E53')");
            var bank = F1AlgorTests.Id("INSERT INTO sl_bank (kods, id_ks_waluta) VALUES ('BANK53', :w)", "w", currency);
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, walutowe) VALUES (2053, 1, '132', true)");
            var statement = F1AlgorTests.Id("INSERT INTO ks_bank (id_sl_bank, rok, ksiegi, mc, nr_rap) VALUES (:b, 2053, 1, 3, 1)", "b", bank);
            var statements = F1AlgorTests.OpenPanel("MMF1KR05", "KR05", ":ksiegi", 1);
            try
            {
                EdenPanels.SelectRow(statements, "id", statement);
                EdenPanels.Click(statements, "F1KR05RAP");
                Application.DoEvents();
                var lines = (MyControlPanel)DalvofenBuilder.FindBottomControl(statements.MyForm.TabControl.SelectedTab, "KR05RAP");
                Assert.True(lines != null, Dialogs());

                // 10 EUR at 4.50 on the currency account, no table number: the rule asks for it and keeps the line open.
                EdenHost.Dialogs.Clear();
                Click(lines, "TBSTDADD");
                M1WarehouseReceiptIssueStockTests.Type(lines, "konto", "132-1", "kwotaw", "10", "kurs", "4.5");
                Click(lines, "TBSTDSAVE");
                Assert.True(lines.ControlPanelController.IsEdit && Dialogs().Contains("uzupełnij numer tabeli") && !Dialogs().Contains("Błąd"), Dialogs());
                Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM ks_bank_poz WHERE id_ks_bank = :s", "s", statement));

                // Table 1 typed: saved with no message.
                EdenHost.Dialogs.Clear();
                M1WarehouseReceiptIssueStockTests.Type(lines, "nr_tabeli", "1");
                Click(lines, "TBSTDSAVE");
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
                Assert.Equal($"{currency} 10.00 4.5000 1", EdenHost.Scalar(
                    "SELECT concat_ws(' ', id_ks_waluta, kwotaw, kurs, nr_tabeli) FROM ks_bank_poz WHERE id_ks_bank = :s", "s", statement));
            }
            finally
            {
                statements.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_bank_poz WHERE id_ks_bank = :s; DELETE FROM ks_bank WHERE id = :s", "s", statement);
                EdenHost.Execute("DELETE FROM ks_plan_kont WHERE rok = 2053; DELETE FROM sl_bank WHERE id = :b", "b", bank);
                EdenHost.Execute("DELETE FROM ks_waluta WHERE id = :w", "w", currency);
            }
        }
    }
}
