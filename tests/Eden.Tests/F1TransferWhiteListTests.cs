/*
 * Checks that calling the white-list item twice for one transfer leaves a single queue row for it,
 * shown with the transfer's account. The transfer is inserted directly, the queue panel is found
 * at the bottom of the transfers tab, and finally removes the queue rows before the transfer they
 * point to.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006 on the transfers ZR05: the white-list queue ZR05BL (AvZakup), the chosen transfer put on it as it opens.</summary>
    [Collection("Eden")]
    public class F1TransferWhiteListTests
    {
        [Fact]
        public void Zr05blTakesTheChosenTransferOnceAndShowsTheQueue()
        {
            F1AlgorTests.LogIn();
            var transfer = Convert.ToInt64(EdenHost.Scalar("INSERT INTO ks_przelew (nr_przelewu, kwota, status, stat, id_sl_bank, konto) VALUES (7201, 10, '0', true, 1, '77 1020') RETURNING id"));
            try
            {
                var panel = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKZR05", "ZR05");
                EdenPanels.SelectRow(panel, "id", transfer);
                // Two clicks on the same selected transfer; the count asserted below is 1, so the
                // second click adds no row.
                for (var i = 0; i < 2; i++)
                {
                    EdenPanels.Click(panel, "F1ZR05BL");
                    Application.DoEvents();
                }
                var queue = DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, "ZR05BL") as MyControlPanel;
                Assert.NotNull(queue);
                EdenPanels.SelectRow(queue, "id_ks_przelew", transfer);
                // konto is the account given to the transfer as inserted.
                Assert.Equal("77 1020", queue.ControlPanelController.GetCellValue("konto"));
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM biala_lista WHERE id_ks_przelew = :t", "t", transfer));
                panel.MyForm.Dispose();
            }
            finally
            {
                // Queue rows go first, since they hold the transfer's id.
                EdenHost.Execute("DELETE FROM biala_lista WHERE id_ks_przelew = :t", "t", transfer);
                EdenHost.Execute("DELETE FROM ks_przelew WHERE id = :t", "t", transfer);
            }
        }
    }
}
