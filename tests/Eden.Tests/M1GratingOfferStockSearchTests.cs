/*
 * Checks the stock search on the PRR01SPECMAG tab under an offer. The test builds two warehouses
 * holding five gratings, each with its own item, document, document line and mg_kpr stock row. It
 * then narrows the tab by warehouse, kind, length and width from tool strip fields, comparing the
 * listed indexes after each step. The filters add up, so each step narrows the previous result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The warehouse's gratings for an offer, PRR01SPECMAG below PRR01, searched from its tool strip (PRR01SPECMAGSZUKAJ).</summary>
    [Collection("Eden")]
    public class M1GratingOfferStockSearchTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>
        /// Visits every row by moving the controller's Position, which leaves the position on the
        /// last row. The indexes are sorted ordinally and joined with commas, so an empty panel
        /// gives "".
        /// </summary>
        private static string Indexes(MyControlPanel panel) => string.Join(",", Enumerable.Range(0, panel.ControlPanelController.Count)
            .Select(i => { panel.ControlPanelController.Position = i; return panel.ControlPanelController.GetCellValue("indek").ToString(); }).OrderBy(x => x, StringComparer.Ordinal));

        /// <summary>
        /// Sets the named tool strip field's text inside WithAnswers, with no answers given.
        /// </summary>
        private static void Type(MyControlPanel panel, string field, string text) =>
            EdenPanels.WithAnswers(() => BankRenmeVexBankRoutinesTests.ToolItem(panel, field).Text = text);

        [Fact]
        public void Prr01specmagFindsTheChosenWarehousesGratingsInStockByKindLengthAndWidth()
        {
            EdenHost.Connect();
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('KRM', 'Kraty')");
            var other = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('KRN', 'Kraty 2')");
            // The chosen warehouse holds KRZ L=1000 B=600 (stock 2), KRZ L=2000 B=600 (1), KRZ
            // L=1000 B=900 (0) and KRY L=1000 B=600 (3). The other warehouse holds KRZ L=1000
            // B=900 (5).
            foreach (var (where, index, stock) in new[] { (store, "KRZ 30x3 L=1000 B=600", 2m), (store, "KRZ 30x3 L=2000 B=600", 1m),
                (store, "KRZ 30x3 L=1000 B=900", 0m), (store, "KRY 30x3 L=1000 B=600", 3m), (other, "KRZ 30x3 L=1000 B=900", 5m) })
            {
                var item = Id("INSERT INTO mg_slin (indek, nazwa) VALUES (:i, 'Krata pomostowa')", "i", index);
                var doc = Id("INSERT INTO mg_velsavik (id_mg_magazyny, opera, data) VALUES (:m, '1', DATE '2026-03-02')", "m", where);
                var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, opera, ilosc, cena0) VALUES (:d, :s, '1', 5, 100)", "d", doc, "s", item);
                EdenHost.Execute("INSERT INTO mg_kpr (id_mg_velsavik_pozycje, opera, stan) VALUES (:p, '1', :st)", "p", line, "st", stock);
            }
            var offer = Convert.ToInt64(EdenHost.Scalar("INSERT INTO kraty.kro_zlec (status, data_zlec) VALUES (0, current_date) RETURNING id"));
            var panel = M1Shipped.Open("edenprr01mag", "PRR01");
            try
            {
                var stock = M1Shipped.Spec(panel, offer, "M1PRR01SPECMAG", "PRR01SPECMAG");
                EdenHost.Dialogs.Clear();
                // The warehouse is chosen by setting SelectedValue on the tool strip combo box.
                EdenPanels.WithAnswers(() => ((ToolStripComboBox)EdenPanels.FindItem(stock, "PRR01SPECMAG_id_mg_magazyny")).ComboBox.SelectedValue = store);
                Type(stock, "PRR01SPECMAG_arodzaj", "KRZ");
                // The KRZ search in the chosen warehouse leaves two rows: the B=900 grating has no
                // stock, and KRY is a different kind.
                Assert.Equal("KRZ 30x3 L=1000 B=600,KRZ 30x3 L=2000 B=600", Indexes(stock));
                Type(stock, "PRR01SPECMAG_adlugl", "1000");
                // Length 1000 drops the L=2000 grating.
                Assert.Equal("KRZ 30x3 L=1000 B=600", Indexes(stock));
                // The only B=900 of this warehouse has no stock left.
                Type(stock, "PRR01SPECMAG_aszerb", "900");
                // The other warehouse's B=900 grating, with stock 5, is not listed either.
                Assert.Equal("", Indexes(stock));
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kro_zlec WHERE id = :o", "o", offer);
                // First collects the line, document and item ids of both warehouses into a
                // temporary table. It then deletes stock rows, lines, documents, items and
                // warehouses, children before parents, and drops the temporary table.
                EdenHost.Execute("CREATE TEMP TABLE dropped AS SELECT p.id AS p, d.id AS d, p.id_mg_slin AS s FROM mg_velsavik_pozycje p JOIN mg_velsavik d ON d.id = p.id_mg_velsavik " +
                    "WHERE d.id_mg_magazyny IN (:a, :b); DELETE FROM mg_kpr WHERE id_mg_velsavik_pozycje IN (SELECT p FROM dropped); DELETE FROM mg_velsavik_pozycje WHERE id IN (SELECT p FROM dropped); " +
                    "DELETE FROM mg_velsavik WHERE id IN (SELECT d FROM dropped); DELETE FROM mg_slin WHERE id IN (SELECT s FROM dropped); DELETE FROM mg_magazyny WHERE id IN (:a, :b); DROP TABLE dropped",
                    "a", store, "b", other);
            }
        }
    }
}
