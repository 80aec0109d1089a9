using System;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The stock card view v_kpr as MgFunkcje's jobs read it: SLINARCH on MS01, the batch lookups.</summary>
    [Collection("Eden")]
    public class M1StockCardWarehouseJobsTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>A receipt (opera 1) of the item in a warehouse of its own, with one batch of the stock given; returns the batch id.</summary>
        internal static long Batch(long item, string warehouse, decimal stock, decimal price = 2.5m)
        {
            var mag = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES (:m, :m)", "m", warehouse);
            var doc = Id("INSERT INTO mg_velsavik (id_mg_magazyny, opera, data) VALUES (:m, '1', DATE '2026-03-02')", "m", mag);
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, opera, nazwa2, ilosc, cena0) VALUES (:d, :s, '1', 'Partia', 10, :c)", "d", doc, "s", item, "c", price);
            return Id("INSERT INTO mg_kpr (id_mg_velsavik_pozycje, opera, stan) VALUES (:p, '1', :st)", "p", line, "st", stock);
        }

        internal static void DropBatches(long item) => EdenHost.Execute(
            "CREATE TEMP TABLE dropped AS SELECT p.id AS p, p.id_mg_velsavik AS d, v.id_mg_magazyny AS m FROM mg_velsavik_pozycje p JOIN mg_velsavik v ON v.id = p.id_mg_velsavik WHERE p.id_mg_slin = :s; " +
            "DELETE FROM mg_kpr WHERE id_mg_velsavik_pozycje IN (SELECT p FROM dropped); DELETE FROM mg_velsavik_pozycje WHERE id IN (SELECT p FROM dropped); " +
            "DELETE FROM mg_velsavik WHERE id IN (SELECT d FROM dropped); DELETE FROM mg_magazyny WHERE id IN (SELECT m FROM dropped); DROP TABLE dropped", "s", item);

        [Fact]
        public void SlinarchArchivesAnItemOfZeroStockAndRefusesOneInStock()
        {
            EdenHost.Connect();
            var panel = M1Shipped.Open("edenslinarch", "MS01");
            var aslin = ((ToolStripComboBox)EdenPanels.FindItem(panel, "MS01_id_mg_aslin")).ComboBox.SelectedValue;
            var empty = Id("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, statu) VALUES (:s, 'KQ-1', 'Pusty', false)", "s", aslin);
            var stocked = Id("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, statu) VALUES (:s, 'KQ-2', 'Pełny', false)", "s", aslin);
            Batch(empty, "KQA", 4);
            Batch(empty, "KQB", -4);
            Batch(stocked, "KQC", 3);
            try
            {
                panel.ControlPanelController.ReloadData(true, true);
                EdenPanels.SelectRow(panel, "id", stocked);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "M1SLINARCH", "Yes", "OK");
                Assert.Contains("Przeniesienie do archiwum nie nastąpi!", Dialogs);
                Assert.False((bool)EdenHost.Scalar("SELECT statu FROM mg_slin WHERE id = :i", "i", stocked));

                EdenPanels.SelectRow(panel, "id", empty);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "M1SLINARCH", "Yes", "OK");
                Assert.DoesNotContain("nie nastąpi", Dialogs);
                Assert.True((bool)EdenHost.Scalar("SELECT statu FROM mg_slin WHERE id = :i", "i", empty));
            }
            finally
            {
                panel.MyForm.Dispose();
                DropBatches(empty);
                DropBatches(stocked);
                EdenHost.Execute("DELETE FROM mg_slin WHERE id IN (:a, :b)", "a", empty, "b", stocked);
            }
        }
    }
}
