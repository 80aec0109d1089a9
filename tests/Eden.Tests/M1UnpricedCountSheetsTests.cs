/*
 * Generates the unpriced count sheets for a stocktake group through MI01's M1ASNBEZCEN item. It
 * checks which items land on sheet 1, then checks that a group whose differences are marked as
 * posted is refused. The test builds its own warehouse, group and three items with stock received
 * in different months, sets the year on MI01's strip and runs the item twice. Its finally block
 * deletes every row it made, child rows before their parents.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The stocktake group's count sheets to be filled in, ASNBEZCEN on MI01's strip (mg.inw_asn_bez_cen,
    /// 273_m1_unpriced_count_sheets_document_number.sql).</summary>
    [Collection("Eden")]
    public class M1UnpricedCountSheetsTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void AsnbezcenListsTheWarehousesItemsOnASheetAndRefusesAGroupWithPostedDifferences()
        {
            EdenHost.Connect();
            var year = DateTime.Now.Year;
            // A random six-character suffix keeps this run's group, warehouse and item codes apart
            // from rows left by earlier runs.
            var grupa = "BC" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES (:g, 'Inwentaryzacja')", "g", grupa);
            // The group counts the warehouse on 31 March of the current year, with no differences
            // posted yet.
            var group = Id("INSERT INTO mg_grupy_inw (grupa, rok, id_mg_magazyny, d_inw, roznice_dopisano) VALUES (:g, :y, :m, make_date(:y, 3, 31), false)",
                "g", grupa, "y", year, "m", store);
            // Creates an item, its stock card in the test warehouse for the year and one receipt
            // of stock in the given month, and returns the item's id.
            long Item(string indek, decimal stock, int month)
            {
                var item = Id("INSERT INTO mg_slin (indek, nazwa) VALUES (:i, :i)", "i", indek);
                var card = Id("INSERT INTO mg_kmg (id_mg_magazyny, id_mg_slin, cena0, rok) VALUES (:m, :s, 1, :y)", "m", store, "s", item, "y", year);
                EdenHost.Execute("INSERT INTO mg_kmg_mc (id_mg_kmg, mc, mc_przychody_ilosc) VALUES (:k, :mc, :q)", "k", card, "mc", month, "q", stock);
                return item;
            }
            // B and A held by March; C received only in May, after the count.
            long b = Item(grupa + "-B", 3m, 2), a = Item(grupa + "-A", 5m, 1), c = Item(grupa + "-C", 4m, 5);
            var panel = M1Shipped.Open("edenasnbc", "MI01");
            try
            {
                // The strip's year field must hold the test year before the item runs.
                panel.ToolStrips.SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Name == "MI01_rok").Text = year.ToString();
                // The run's dialogs are answered "Yes" and then "OK".
                var dialogs = M1Shipped.Run(panel, group, "M1ASNBEZCEN", "Yes", "OK");
                Assert.True(dialogs.Contains("Generowanie arkuszy dla grupy " + grupa + " zostało zakończone"), dialogs);
                // Sheet 1 must list A then B, the reverse of their insertion order, with
                // quantities still empty. C is left out, since it arrived in May, after the 31
                // March count.
                Assert.Equal(a + "," + b, EdenHost.Scalar("SELECT string_agg(p.id_mg_slin::text, ',' ORDER BY p.lporz) FROM mg_asn_bc_poz p JOIN mg_asn_bc s ON s.id = p.id_mg_asn_bc " +
                    "WHERE s.id_mg_grupy_inw = :g AND s.nr_arkusza = 1 AND p.ilosc IS NULL", "g", group));

                // Marking the differences as posted must make the next run refuse the group.
                EdenHost.Execute("UPDATE mg_grupy_inw SET roznice_dopisano = true WHERE id = :g", "g", group);
                dialogs = M1Shipped.Run(panel, group, "M1ASNBEZCEN", "Yes", "OK");
                Assert.True(dialogs.Contains("Skreśl najpierw dopisane różnice inwentaryzacyjne dla grupy " + grupa), dialogs);
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_asn_bc_poz WHERE id_mg_asn_bc IN (SELECT id FROM mg_asn_bc WHERE id_mg_grupy_inw = :g); DELETE FROM mg_asn_bc WHERE id_mg_grupy_inw = :g; " +
                    "DELETE FROM mg_grupy_inw WHERE id = :g; DELETE FROM mg_kmg_mc WHERE id_mg_kmg IN (SELECT id FROM mg_kmg WHERE id_mg_magazyny = :m); " +
                    "DELETE FROM mg_kmg WHERE id_mg_magazyny = :m; DELETE FROM mg_magazyny WHERE id = :m; DELETE FROM mg_slin WHERE id IN (:a, :b, :c)",
                    "g", group, "m", store, "a", a, "b", b, "c", c);
            }
        }
    }
}
