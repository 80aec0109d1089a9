/*
 * Checks that choosing a batch on a sale line of operation '2' in SR02POZ fills the line from the
 * batch and its item, while the same choice on a line of operation '1' keeps its name. The batch's
 * receipt line gets a unit, sale price, serial number, expiry and pkwiu beforehand, and each
 * assertion reads one filled cell. Edits are cancelled, and everything inserted is deleted in
 * finally.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A shop sale's line (SR02POZ below SR02): the batch chosen fills the line from the stock card (SR02POZ_id_mg_kpr).</summary>
    [Collection("Eden")]
    public class M1ShopSaleLineBatchTests
    {
        /// <summary>
        /// Appends RETURNING id so the insert yields the new row's key; arguments alternate name
        /// and value.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Sr02pozBatchFillsASaleLineFromTheStockCardAndLeavesAnotherOperationsLine()
        {
            EdenHost.Connect();
            var vat = Id("INSERT INTO sl_vat (st_vat) VALUES ('23%')");
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('szt54')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, statu, id_sl_vat) VALUES ('SKL-54', 'Kabel sklepowy', false, :v)", "v", vat);
            // Batch makes its own warehouse SK54 with stock 7 priced 4.2.
            var batch = M1StockCardWarehouseJobsTests.Batch(item, "SK54", 7, 4.2m);
            // Extra fields are put on the batch's receipt line so the choice must carry them onto
            // the sale line.
            EdenHost.Execute("UPDATE mg_velsavik_pozycje SET id_mg_jmiar = :j, cena3 = 6.5, nr_seryjny = 'SN-54', d_waznosci = DATE '2027-05-31', pkwiu = '27.32' " +
                "WHERE id = (SELECT id_mg_velsavik_pozycje FROM mg_kpr WHERE id = :k)", "j", unit, "k", batch);
            var sale = Id("INSERT INTO mg_velsavik (numer, opera, data) VALUES (954, '2', DATE '2026-03-05')");
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera) VALUES (:s, 1, '2')", "s", sale);
            var other = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera, nazwa2) VALUES (:s, 2, '1', 'Bez zmian')", "s", sale);
            var panel = M1Shipped.Open("edensr02pozkpr", "SR02", "Kasa#2026M1");
            try
            {
                var lines = M1Shipped.Spec(panel, sale, "M1SR02POZ", "SR02POZ");
                var c = lines.ControlPanelController;
                EdenPanels.SelectRow(lines, "id", line);
                // Setting id_mg_kpr on the empty sale line is what fills the other cells checked
                // below.
                EdenPanels.ChangeCell(lines, "id_mg_kpr", batch);
                // The name is the item's, not "Partia" from the batch's receipt line.
                Assert.Equal("Kabel sklepowy", c.GetCellValue("nazwa2"));
                // The unit comes from the receipt line, since the item row was inserted without
                // one.
                Assert.Equal(unit, Convert.ToInt64(c.GetCellValue("id_mg_jmiar")));
                Assert.Equal(vat, Convert.ToInt64(c.GetCellValue("id_sl_vat")));
                Assert.Equal("27.32", c.GetCellValue("pkwiu"));
                // cena0 is the batch's receipt price 4.2, and cena3 is the 6.5 set on that line.
                Assert.Equal(4.2m, Convert.ToDecimal(c.GetCellValue("cena0")));
                Assert.Equal(6.5m, Convert.ToDecimal(c.GetCellValue("cena3")));
                Assert.Equal("SN-54", c.GetCellValue("nr_seryjny"));
                Assert.Equal(new DateTime(2027, 5, 31), Convert.ToDateTime(c.GetCellValue("d_waznosci")));
                // Cancelling leaves the line unsaved so the next row can be selected.
                EdenPanels.WithAnswers(() => { c.CancelEdit(); return true; });

                EdenPanels.SelectRow(lines, "id", other);
                EdenPanels.ChangeCell(lines, "id_mg_kpr", batch);
                // On the operation '1' line the same choice leaves the name "Bez zmian" as it was.
                Assert.Equal("Bez zmian", c.GetCellValue("nazwa2"));
                EdenPanels.WithAnswers(() => { c.CancelEdit(); return true; });
            }
            finally
            {
                panel.MyForm.Dispose();
                // Lines are deleted before their sale, then batches, then item, unit and rate.
                EdenHost.Execute("DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :s; DELETE FROM mg_velsavik WHERE id = :s", "s", sale);
                M1StockCardWarehouseJobsTests.DropBatches(item);
                EdenHost.Execute("DELETE FROM mg_slin WHERE id = :i; DELETE FROM mg_jmiar WHERE id = :j; DELETE FROM sl_vat WHERE id = :v", "i", item, "j", unit, "v", vat);
            }
        }
    }
}
