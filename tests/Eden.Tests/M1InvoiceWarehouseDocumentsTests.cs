/*
 * Tests of two panels opened below an invoice on SR01. SR01DODWZ lists warehouse documents and is
 * filtered through its strip's combos and search boxes. SR01NAD numbers a new imprint within its
 * position through routine 3. Each test deletes its own rows in finally, rows that refer to others
 * first. Numbers reads the listed documents' numbers for comparison.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The warehouse documents not yet on an invoice (SR01DODWZ), opened below an invoice on SR01 and searched on their tool strip, and the
    /// invoice's imprints (SR01NAD).</summary>
    [Collection("Eden")]
    public class M1InvoiceWarehouseDocumentsTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>
        /// Position is moved to each row before GetCellValue reads numer from the current row; the
        /// numbers are then sorted ordinally.
        /// </summary>
        private static string Numbers(MyControlPanel panel) => string.Join(",", Enumerable.Range(0, panel.ControlPanelController.Count)
            .Select(i => { panel.ControlPanelController.Position = i; return Convert.ToString(panel.ControlPanelController.GetCellValue("numer")); }).OrderBy(x => x, StringComparer.Ordinal));

        [Fact]
        public void Sr01dodwzFindsTheWarehousesFreeDocumentsOfTheTypeByDocumentOrReceiptNumber()
        {
            EdenHost.Connect();
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('DW', 'Dodawanie WZ')");
            var type = Id("INSERT INTO mg_dowody (typdo, opera, nazwa) VALUES ('WZD', '2', 'Wydanie zewnętrzne')");
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (77)");
            // 501 and 502 are free while 503 is already on the invoice; 501 and 503 share receipt
            // number 31.
            EdenHost.Execute("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, numer, nr_paragonu, id_mg_sprzedaz) VALUES " +
                "(:m, :t, 501, 31, NULL), (:m, :t, 502, 32, NULL), (:m, :t, 503, 31, :i)", "m", store, "t", type, "i", invoice);
            var panel = M1Shipped.Open("edensr01dodwz", "SR01");
            try
            {
                var docs = M1Shipped.Spec(panel, invoice, "M1SR01DODWZ", "SR01DODWZ");
                var tools = docs.ToolStrips.SelectMany(t => t.Items.Cast<ToolStripItem>()).ToList();
                EdenHost.Dialogs.Clear();
                // The warehouse and the document type are chosen before any search.
                EdenPanels.WithAnswers(() => ((ToolStripComboBox)tools.Single(i => i.Name == "SR01DODWZ_id_mg_magazyny")).ComboBox.SelectedValue = store);
                ((ToolStripComboBox)tools.Single(i => i.Name == "SR01DODWZ_id_mg_dowody")).ComboBox.SelectedValue = type;
                EdenPanels.WithAnswers(() => tools.Single(i => i.Name == "SR01DODWZ_szuk_dok").Text = "502");
                Assert.Equal("502", Numbers(docs));
                // The document search is cleared before the receipt search, so the two filters are
                // not combined.
                EdenPanels.WithAnswers(() => tools.Single(i => i.Name == "SR01DODWZ_szuk_dok").Text = "");
                EdenPanels.WithAnswers(() => tools.Single(i => i.Name == "SR01DODWZ_szuk_par").Text = "31");
                // Receipt 31 finds only 501, since 503 shares that number but is already on an
                // invoice.
                Assert.Equal("501", Numbers(docs));
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                panel.MyForm.Dispose();
                // The documents go first, then the invoice, the type and the warehouse, so no
                // deleted row is still referred to.
                EdenHost.Execute("DELETE FROM mg_velsavik WHERE id_mg_magazyny = :m; DELETE FROM mg_sprzedaz WHERE id = :i; DELETE FROM mg_dowody WHERE id = :t; " +
                    "DELETE FROM mg_magazyny WHERE id = :m", "m", store, "i", invoice, "t", type);
            }
        }
    
        [Fact]
        public void Sr01nadNumbersANewImprintWithinItsPosition()
        {
            EdenHost.Connect();
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (78)");
            // Position B holds numbers 1 and 2, and A holds 5, which must not count for B.
            EdenHost.Execute("INSERT INTO mg_sprzedaz_opis (id_mg_sprzedaz, pozycja, lporz, nadruk) VALUES (:i, 'B', 1, 'Uwagi'), (:i, 'B', 2, 'Termin'), (:i, 'A', 5, 'Nagłówek')", "i", invoice);
            var panel = M1Shipped.Open("edensr01nad", "SR01");
            try
            {
                var imprints = M1Shipped.Spec(panel, invoice, "M1SR01NAD", "SR01NAD");
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { imprints.ControlPanelController.AddNew(); return true; }, "OK");
                imprints.ControlPanelController.SetCellValue("pozycja", "B");
                // Routine 3 numbers the row within position B: its highest number 2 plus 1 gives
                // 3.
                imprints.ControlPanelController.RunAlgorCv(3, "pozycja");
                Assert.Equal(3, Convert.ToInt32(imprints.ControlPanelController.GetCellValue("lporz")));
                imprints.ControlPanelController.SetCellValue("pozycja", "C");
                // Position C has no rows yet, so the new imprint becomes 1.
                imprints.ControlPanelController.RunAlgorCv(3, "pozycja");
                Assert.Equal(1, Convert.ToInt32(imprints.ControlPanelController.GetCellValue("lporz")));
                // Cancelled, so the new row is not stored and the delete in finally covers every
                // row.
                imprints.ControlPanelController.CancelEdit();
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_sprzedaz_opis WHERE id_mg_sprzedaz = :i; DELETE FROM mg_sprzedaz WHERE id = :i", "i", invoice);
            }
        }
    }
}
