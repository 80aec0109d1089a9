using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's BZR05A: the exported transfers marked on the bank module's ZR05 moved to the archive, from its item on ZR05's tool strip.</summary>
    [Collection("Eden")]
    public class F1TransferArchiveTests
    {
        [Fact]
        public void Bzr05aArchivesTheMarkedExportedTransfersWithTheirNumbersSumAndDate()
        {
            EdenHost.LogInNewUser("edenbzr05a", "Leon Księgowy", "Led#2026pF1", "Firma Księgi", "Kielce", "FKS", 1);
            var bank = EdenHost.Scalar("INSERT INTO sl_bank (kods, opis) VALUES ('BZR5A', 'Bank archiwum') RETURNING id");
            var rach = EdenHost.Scalar("INSERT INTO ks_rach_bank (bank1, bank2, bank3) VALUES ('61', '10901014', '0000071219870005') RETURNING id");
            // Transfer 7's two exported lines (100 and 50, no date yet) and one not exported yet (20, outside its sum), and transfer 8 not exported yet.
            Func<int, decimal, string, long> transfer = (nr, kwota, status) => Convert.ToInt64(EdenHost.Scalar(
                "INSERT INTO ks_przelew (id_sl_bank, id_rach_bank, nr_przelewu, kwota, status, stat, term_p, zlepr, oddzial) VALUES (:b, :r, :nr, :kw, :s, true, '2048-02-10', 'K', 1) RETURNING id",
                "b", bank, "r", rach, "nr", nr, "kw", kwota, "s", status));
            var a = transfer(7, 100, "2");
            var b = transfer(7, 50, "2");
            var c = transfer(8, 30, "1");
            transfer(7, 20, "1");
            var panel = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKZR05", "ZR05");
            panel.Grid.Selections.Clear();
            foreach (var id in new[] { a, c })
            {
                EdenPanels.SelectRow(panel, "id", id);
                panel.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position)), true);
            }
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "F1BZR05A", "Yes", "OK");

            Assert.Contains("Przepisanie do archiwum zakończone.", string.Join(" | ", EdenHost.Dialogs));
            // Archived (stat false) with the sum of its number's lines and the term as its date; the unmarked and the unexported stay.
            Assert.Equal("100.00:False:150.00:2048-02-10 50.00:True:: 30.00:True:: 20.00:True::", EdenHost.Scalar(
                "SELECT string_agg(kwota || ':' || initcap(stat::text) || ':' || coalesce(sum_kwota::text, '') || ':' || coalesce(d_przelewu::text, ''), ' ' ORDER BY id) FROM ks_przelew WHERE id_sl_bank = :b", "b", bank));
            panel.MyForm.Dispose();
        }
    }
}
