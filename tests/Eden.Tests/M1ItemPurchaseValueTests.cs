/*
 * Checks the MS01 average purchase value action. It seeds a unit, an item in the panel's selected
 * dictionary and three documents, runs the action with several typed quantities and reads the
 * dialogs it raises. Year, month and ksiegi are read from the form's view so each seeded document
 * lands inside or outside the module's month on purpose. Everything seeded is deleted in the
 * finally block.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The chosen item's average purchase value (BMS01SKUP on MS01) from its receipts in the module's month.</summary>
    [Collection("Eden")]
    public class M1ItemPurchaseValueTests
    {
        /// <summary>
        /// Appends RETURNING id so any single-row INSERT yields its new key; the trailing arguments
        /// are name, value pairs passed on to the host's scalar query.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Bms01skupValuesTheQuantityAtTheMonthsAverageReceiptPriceAndRefusesZeroOrNegative()
        {
            EdenHost.Connect();
            var unit = Id("INSERT INTO mg_jmiar (jmiar, nazwa) VALUES ('kgx', 'kilogram')");
            var panel = M1Shipped.Open("edenbms01skup", "MS01");
            var form = panel.MyForm;
            int rok = Convert.ToInt32(form.ReadView(":rok", 0)), mc = Convert.ToInt32(form.ReadView(":mc", 0)), ksiegi = Convert.ToInt32(form.ReadView(":ksiegi", 0));
            var aslin = ((System.Windows.Forms.ToolStripComboBox)EdenPanels.FindItem(panel, "MS01_id_mg_aslin")).ComboBox.SelectedValue;
            var item = Id("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, id_mg_jmiar, statu) VALUES (:s, 'SKUP-1', 'Złom', :j, false)", "s", aslin, "j", unit);
            // Makes a header document for the module's year and ksiegi; only opera and month vary,
            // which decides whether a document counts as a receipt of this month.
            long Doc(string opera, int month) => Id("INSERT INTO mg_velsavik (opera, rok_kal, mc_kal, ksiegi) VALUES (:o, :r, :m, :k)",
                "o", opera, "r", rok, "m", month, "k", ksiegi);
            var receipt = Doc("1", mc);
            var issue = Doc("2", mc);
            // Picks a month other than mc: February when mc is 1, otherwise the month before, so
            // this receipt never lands in the module's month.
            var earlier = Doc("1", mc == 1 ? 2 : mc - 1);
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, ilosc, cena0) VALUES (:d, :i, 10, 2), (:d, :i, 30, 3), " +
                "(:x, :i, 5, 100), (:e, :i, 5, 50)", "d", receipt, "x", issue, "e", earlier, "i", item);
            try
            {
                // Reloading after seeding puts the new item in the grid before Run picks it.
                panel.ControlPanelController.ReloadData(true, true);
                // (10 x 2 + 30 x 3) / 40 = 2.75 a kilogram, 4 kilograms 11.00; the issue and the other month's receipt count for nothing.
                var dialogs = M1Shipped.Run(panel, item, "M1BMS01SKUP", "4", "OK");
                Assert.Contains("Podaj ilość kilogram", dialogs);
                Assert.Contains("Średnia wartość skupu wynosi: 11", dialogs);
                Assert.Contains("Ilość nie może być równa 0", M1Shipped.Run(panel, item, "M1BMS01SKUP", "0", "OK"));
                Assert.Contains("Ilość nie może być ujemna", M1Shipped.Run(panel, item, "M1BMS01SKUP", "-2", "OK"));
            }
            finally
            {
                form.Dispose();
                EdenHost.Execute("DELETE FROM mg_velsavik_pozycje WHERE id_mg_slin = :i; DELETE FROM mg_velsavik WHERE id IN (:a, :b, :c); DELETE FROM mg_slin WHERE id = :i",
                    "i", item, "a", receipt, "b", issue, "c", earlier);
            }
        }
    }
}
