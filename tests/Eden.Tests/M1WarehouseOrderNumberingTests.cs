/*
 * Checks two column lookups. On MR01SPEC the batch column id_mg_kpr lists an item's batches for a
 * warehouse document, and on SR01POZ the il_mc column counts the months between a line's d_od and
 * d_do. Each test seeds its own rows, opens the panel chain from the module form, and deletes the
 * rows in the finally block once the form is disposed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The warehouse lines' batch list mg.kpr_cbox on MR01SPEC and an invoice line's months mg.il_mc on SR01POZ
    /// (271_m1_warehouse_order_numbering_functions.sql).</summary>
    [Collection("Eden")]
    public class M1WarehouseOrderNumberingTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Appends RETURNING id to the INSERT and converts the returned scalar to long.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static string List(MyControlPanel panel, string column)
        {
            // Yields (none) when the column has no list or its list is not an IMyDictionary;
            // otherwise each entry's value is trimmed and joined with commas in list order.
            var list = panel.Grid.GetColStyleInfo(column).DataSource as Eden.Src.Gui.Dict.IMyDictionary;
            return list == null ? "(none)" : string.Join(",", Enumerable.Range(0, list.Count).Select(i => { list.GetItem(i, out var item); return item.Value.Trim(); }));
        }

        [Fact]
        public void Mr01specListsTheReleaseWarehousesBatchesInStockOnceADay()
        {
            EdenHost.Connect();
            var item = Id("INSERT INTO mg_slin (indek, nazwa, statu) VALUES ('KB-1', 'Kątownik', false)");
            var batch = M1StockCardWarehouseJobsTests.Batch(item, "KBM", 3);
            // A second batch of the same item with 0, so the expected list holding KB-1 only once
            // shows the item is not repeated for each batch.
            var empty = M1StockCardWarehouseJobsTests.Batch(item, "KBN", 0);
            // The warehouse is looked up by the same code KBM that was given to the batches.
            var store = EdenHost.Scalar("SELECT id FROM mg_magazyny WHERE magazyn = 'KBM'");
            // RWKOM is looked up rather than inserted, so that kind must already exist in the
            // database.
            var document = Id("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, numer, opera, rok_kal) VALUES (:m, (SELECT id FROM mg_dowody WHERE typdo = 'RWKOM'), 1, '2', 2026)", "m", store);
            // A refresh_panel row for MR01SPEC; after the panel opens, its cb_refresher must
            // contain an MR01SPEC_ entry.
            var refreshRow = Id("INSERT INTO iksys.refresh_panel (panel_name) VALUES ('MR01SPEC')");
            var documents = M1Shipped.Open("edenkprcbox", "MR01");
            try
            {
                var lines = M1Shipped.Spec(documents, document, "M1MR01SPEC", "MR01SPEC");
                Assert.Equal("KB-1", List(lines, "id_mg_kpr"));
                Assert.Contains("MR01SPEC_", Convert.ToString(EdenHost.Scalar("SELECT cb_refresher FROM iksys.refresh_panel WHERE id = :f", "f", refreshRow)));
            }
            finally
            {
                documents.MyForm.Dispose();
                // Removes the refresh row and the document first, then the batches through the
                // shared helper, then the item itself.
                EdenHost.Execute("DELETE FROM iksys.refresh_panel WHERE id = :f; DELETE FROM mg_velsavik WHERE id = :d", "f", refreshRow, "d", document);
                M1StockCardWarehouseJobsTests.DropBatches(item);
                EdenHost.Execute("DELETE FROM mg_slin WHERE id = :s", "s", item);
            }
        }

        [Fact]
        public void Sr01pozCountsTheMonthsOfALinesPeriod()
        {
            EdenHost.Connect();
            var register = Id("INSERT INTO mg_rejestry (rejestr, nazwa, netto_brutto) VALUES ('FV271', 'Faktury', 'N')");
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury, rodzaj, id_mg_rejestry, netto_brutto) VALUES (27101, 'F', :r, 'N')", "r", register);
            var document = Id("INSERT INTO mg_velsavik (id_mg_sprzedaz, numer, opera, rok_kal, mc_kal, ksiegi) VALUES (:s, 27101, '2', 2026, 1, 1)", "s", invoice);
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, ilosc, nazwa, d_od) VALUES (:d, 1, 1, 'Abonament', DATE '2026-01-15')", "d", document);
            var sales = M1Shipped.Open("edenilmc", "SR01");
            try
            {
                var docs = M1Shipped.Spec(sales, invoice, "M1SR01VELSAVIK", "SR01VELSAVIK");
                // The lines panel is opened under WithAnswers, so any question raised on opening
                // is answered OK.
                var lines = EdenPanels.WithAnswers(() => M1Shipped.Spec(docs, document, "M1SR01POZ", "SR01POZ"), "OK");
                Application.DoEvents();
                // January to March, both counted.
                Assert.Equal("3", EdenPanels.EditRow(lines, line, "d_do", false, 3, new object[] { "d_do", new DateTime(2026, 3, 1) }, "il_mc"));
                // An end in the same month as the 15 January start counts as a single month.
                Assert.Equal("1", EdenPanels.EditRow(lines, line, "d_do", false, 3, new object[] { "d_do", new DateTime(2026, 1, 31) }, "il_mc"));
            }
            finally
            {
                sales.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_velsavik_pozycje WHERE id = :l; DELETE FROM mg_velsavik WHERE id = :d; DELETE FROM mg_sprzedaz WHERE id = :s; " +
                    "DELETE FROM mg_rejestry WHERE id = :r", "l", line, "d", document, "s", invoice, "r", register);
            }
        }
    }
}
