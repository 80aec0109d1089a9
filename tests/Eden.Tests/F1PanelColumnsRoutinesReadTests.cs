/*
 * Runs one test across two panels. A document added on KR01 with a kind whose d_sprzedazy flag is
 * set must get its sale date, equal to the typed document date, once saved. A line added on a bank
 * statement's lines tab, with a currency account, must store the bank account's currency id with
 * the typed amount, rate and table number. Clicks make the panel's form the active window and
 * release it afterward, even when the click throws.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Columns the ledger panels' own routines write or read that their lists lacked: a new ledger document's sale date
    /// set by its date's rule (KR01_d_dowodu) where its kind says so, and a bank statement's line on a currency account
    /// (KR05RAP's A09) taking the bank account's currency, its rate and table stored.
    /// </summary>
    [Collection("Eden")]
    public class F1PanelColumnsRoutinesReadTests
    {
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        private static void Click(MyControlPanel panel, string item, params string[] answers)
        {
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            // A panel without a grid is clicked without focusing one.
            panel.Grid?.Focus();
            try
            {
                EdenPanels.Click(panel, item, answers);
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
        }

        [Fact]
        public void ANewDocumentTakesItsSaleDateAndACurrencyStatementLineItsBanksCurrency()
        {
            F1AlgorTests.LogIn();
            // The kind has VAT register "T" and d_sprzedazy 1, the setting that makes a saved
            // document take a sale date.
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd, rej_vat, d_sprzedazy) VALUES ('PK332', 'T', 1) RETURNING id");
            var currency = EdenHost.Scalar("INSERT INTO ks_waluta (symbw) VALUES ('E32') RETURNING id");
            var bank = EdenHost.Scalar("INSERT INTO sl_bank (kods, id_ks_waluta) VALUES ('BANK332', :w) RETURNING id", "w", currency);
            // Account 132 is flagged as a currency account for 2032 and books 1, the statement's
            // year and books.
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, walutowe) VALUES (2032, 1, '132', true)");
            var statement = F1AlgorTests.Id("INSERT INTO ks_bank (id_sl_bank, rok, ksiegi, mc, nr_rap) VALUES (:b, 2032, 1, 3, 1)", "b", bank);
            var documents = F1AlgorTests.OpenPanel("MMF1KR01", "KR01", ":rok", (short)2032, ":ksiegi", 1, ":mc", (short)3, ":rokKal", (short)2032, ":mcKal", (short)3);
            MyControlPanel statements = null;
            try
            {
                Click(documents, "TBSTDADD");
                documents.ControlPanelController.SetCellValue("id_sl_sd", sd);
                documents.ControlPanelController.SetCellValue("nr_dowodu", "PK/332");
                // The date is changed through ChangeCell, while the kind and number are only set,
                // so the sale date must come from the date's rule.
                EdenPanels.ChangeCell(documents, "d_dowodu", new DateTime(2032, 3, 9));
                Click(documents, "TBSTDSAVE");
                Assert.Equal("2032-03-09", EdenHost.Scalar("SELECT d_sprzedazy::text FROM ks_velsavik WHERE id_sl_sd = :sd", "sd", sd));

                documents.MyForm.Dispose();
                statements = F1AlgorTests.OpenPanel("MMF1KR05", "KR05", ":ksiegi", 1);
                EdenPanels.SelectRow(statements, "id", statement);
                EdenPanels.Click(statements, "F1KR05RAP");
                Application.DoEvents();
                // DoEvents lets the F1KR05RAP click add the lines tab before it is searched for in
                // the selected tab.
                var lines = (MyControlPanel)DalvofenBuilder.FindBottomControl(statements.MyForm.TabControl.SelectedTab, "KR05RAP");
                Assert.True(lines != null, Dialogs());
                Click(lines, "TBSTDADD");
                // No currency is typed, so the expected id_ks_waluta can only come from the
                // statement's bank account.
                foreach (var (c, v) in new (string, object)[] { ("konto", "132-1"), ("kwotaw", 10m), ("kurs", 4.5m), ("nr_tabeli", (short)7) })
                    lines.ControlPanelController.SetCellValue(c, v);
                EdenHost.Dialogs.Clear();
                Click(lines, "TBSTDSAVE", "OK");
                // The stored columns print kwotaw with two decimals and kurs with four: 10m reads
                // "10.00" and 4.5m reads "4.5000".
                Assert.Equal($"{currency} 10.00 4.5000 7", EdenHost.Scalar(
                    "SELECT concat_ws(' ', id_ks_waluta, kwotaw, kurs, nr_tabeli) FROM ks_bank_poz WHERE id_ks_bank = :s", "s", statement));
            }
            finally
            {
                documents.MyForm?.Dispose();
                statements?.MyForm.Dispose();
                // Rows are deleted children first: lines, statement, document, chart entry, bank
                // account, currency, kind.
                EdenHost.Execute("DELETE FROM ks_bank_poz WHERE id_ks_bank = :s", "s", statement);
                EdenHost.Execute("DELETE FROM ks_bank WHERE id = :s", "s", statement);
                EdenHost.Execute("DELETE FROM ks_velsavik WHERE id_sl_sd = :sd", "sd", sd);
                EdenHost.Execute("DELETE FROM ks_plan_kont WHERE rok = 2032");
                EdenHost.Execute("DELETE FROM sl_bank WHERE id = :b", "b", bank);
                EdenHost.Execute("DELETE FROM ks_waluta WHERE id = :w", "w", currency);
                EdenHost.Execute("DELETE FROM sl_sd WHERE id = :sd", "sd", sd);
            }
        }
    }
}
