/*
 * These facts test four shipped child panels, each opened with M1Shipped.Spec below a row of its
 * parent panel. They cover a price list's prices with its name search, an item's gratings
 * parameters, a document's lines with their price columns, and a document line's item prices with
 * their drawn average and margin. Each fact inserts its rows, opens the parent, then opens the
 * child for a chosen parent row. It checks hidden columns, row text, dialogs or drawn labels. Its
 * finally block disposes the parent form and deletes the inserted rows, child tables before their
 * parents.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A sales price list's prices SS12SPEC below SS12 with its name search, a document line's item in the price lists MR01SPECCEN below MR01SPEC, an item's gratings parameters MS01KRATY below MS01, a document's lines SR01DODWZA below SR01DODWZ (205_m1_price_list_prices_item_parameters_document_lines.sql).</summary>
    [Collection("Eden")]
    public class M1PriceListItemParametersDocumentLinesTests
    {
        /// <summary>
        /// Appends " RETURNING id", so the SQL passed in must be a single INSERT without its own
        /// RETURNING clause. The id comes back as a long.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>
        /// Fails only on a recorded dialog containing "Błąd". Dialogs without that word pass.
        /// </summary>
        private static void NoErrorBox() => Assert.False(EdenHost.Dialogs.Any(d => d.Contains("Błąd")), string.Join(" | ", EdenHost.Dialogs));

        /// <summary>
        /// Reads every row from 0 to Count-1, joining the requested fields with ";" and the rows
        /// with " | ". An empty panel gives "".
        /// </summary>
        private static string Rows(MyControlPanel panel, params string[] fields)
        {
            var c = panel.ControlPanelController;
            // Invariant culture keeps decimals printed with a dot, e.g. "Krata;123.0000;100.00",
            // whatever the machine's culture.
            return string.Join(" | ", Enumerable.Range(0, c.Count).Select(i => string.Join(";", fields.Select(f => Convert.ToString(c.GetCellValue(i, f), System.Globalization.CultureInfo.InvariantCulture)))));
        }

        [Fact]
        public void Ss12specShowsAGrossListsGrossPricesANetListsNetPricesAndFindsPricesByName()
        {
            EdenHost.Connect();
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_sl_vat) VALUES ('SS12-1', 'Krata', :v)", "v", vat);
            // 'B' marks a gross list and 'N' a net one. The panel picks which price columns to
            // hide from this flag.
            var gross = Id("INSERT INTO mg_cennik (nazwa, netto_brutto) VALUES ('Cennik SS12 brutto', 'B')");
            var net = Id("INSERT INTO mg_cennik (nazwa, netto_brutto) VALUES ('Cennik SS12 netto', 'N')");
            EdenHost.Execute("INSERT INTO mg_ceny (id_mg_cennik, lporz, id_mg_slin, nazwa, cena) VALUES (:g, 1, :i, 'Krata', 123), (:n, 1, :i, 'Krata', 100), (:n, 2, :i, 'Pokrywa', 10)",
                "g", gross, "n", net, "i", item);
            var lists = M1Shipped.Open("edenss12spec", "SS12");
            try
            {
                var prices = M1Shipped.Spec(lists, gross, "M1SS12SPEC", "SS12SPEC");
                NoErrorBox();
                // On the gross list the net entry column is hidden and the gross one shown.
                Assert.True(prices.GetHideColumn("cena_wpr_netto"));
                Assert.False(prices.GetHideColumn("cena_wpr_brutto"));
                // The gross 123 at 23% VAT gives 123 / 1.23 = 100.00 without VAT.
                Assert.Equal("Krata;123.0000;100.00", Rows(prices, "nazwa", "cena_wpr_brutto", "cena_brutto_bez_vat"));

                prices = M1Shipped.Spec(lists, net, "M1SS12SPEC", "SS12SPEC");
                Assert.False(prices.GetHideColumn("cena_wpr_netto"));
                Assert.True(prices.GetHideColumn("cena_brutto_bez_vat"));
                // In the net list, VAT is added instead: 100 becomes 123.00 and 10 becomes 12.30.
                Assert.Equal("1;Krata;100.0000;123.00 | 2;Pokrywa;10.0000;12.30", Rows(prices, "lporz", "nazwa", "cena_wpr_netto", "cena_netto_z_vat"));

                // The search box is found by name among all tool strips. Single fails if it is
                // missing or duplicated.
                var box = prices.ToolStrips.SelectMany(t => t.Items.OfType<ToolStripTextBox>()).Single(i => i.Name == "SS12SPEC_szukaj_nazwa");
                // Setting the text filters the rows. The lowercase "pokr" still finds "Pokrywa",
                // so the match ignores case.
                EdenPanels.WithAnswers(() => { box.Text = "pokr"; return true; });
                Assert.Equal("Pokrywa", Rows(prices, "nazwa"));
                // An empty search brings back both rows of the net list.
                EdenPanels.WithAnswers(() => { box.Text = ""; return true; });
                Assert.Equal("Krata | Pokrywa", Rows(prices, "nazwa"));
            }
            finally
            {
                // The form is disposed before its rows are deleted. Prices go first, then the
                // lists, then the item.
                lists.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_ceny WHERE id_mg_cennik IN (:g, :n); DELETE FROM mg_cennik WHERE id IN (:g, :n); DELETE FROM mg_slin WHERE id = :i",
                    "g", gross, "n", net, "i", item);
            }
        }

        [Fact]
        public void Ms01kratyRefusesAKraItemsSecondParameterRowAndAddsItsFirst()
        {
            EdenHost.Connect();
            // Unlike the other facts, this one logs in a user it creates and opens the module tab
            // itself.
            EdenHost.AddUser("edenms01kraty", "Marek Magazyn", "Mag#2026M1");
            // A company configuration row with idfirm 'KRA', the company kind whose items may hold
            // only one parameter row.
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Firma Testowa', 'KRA', 1)");
            var aslin = Id("INSERT INTO mg_aslin (aslin) VALUES ('KRATY-MS01')");
            var kept = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_aslin) VALUES ('MS01KR-1', 'Krata pomostowa', :a)", "a", aslin);
            var bare = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_aslin) VALUES ('MS01KR-2', 'Krata schodowa', :a)", "a", aslin);
            // Only the kept item gets a parameter row, so the add is refused for it and allowed
            // for the bare one.
            EdenHost.Execute("INSERT INTO kraty.mg_slin_parametry (id_mg_slin, ocynk) VALUES (:i, true)", "i", kept);
            Assert.True(EdenHost.LogIn("edenms01kraty", "Mag#2026M1"), string.Join(" | ", EdenHost.Dialogs));
            var items = EdenPanels.OpenModuleTab("MMMODM1", "MMMS01", "MS01");
            try
            {
                var parameters = M1Shipped.Spec(items, kept, "M1MS01KRATY", "MS01KRATY");
                NoErrorBox();
                EdenHost.Dialogs.Clear();
                // Adding on the kept item shows the refusal, and the panel stays out of edit mode.
                EdenPanels.Click(parameters, "TBSTDADD", "OK");
                Assert.Contains("Dany indeks może mieć tylko jedne parametry!!", string.Join(" | ", EdenHost.Dialogs));
                Assert.False(parameters.ControlPanelController.IsEdit);

                parameters = M1Shipped.Spec(items, bare, "M1MS01KRATY", "MS01KRATY");
                EdenHost.Dialogs.Clear();
                // The bare item has no parameters, so the add enters edit mode. The new row's
                // id_mg_slin is filled with the parent item.
                EdenPanels.Click(parameters, "TBSTDADD", "OK");
                Assert.True(parameters.ControlPanelController.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal(bare, Convert.ToInt64(parameters.ControlPanelController.GetCellValue("id_mg_slin")));
                // Cancelled so that no parameter row is saved before cleanup.
                parameters.ControlPanelController.CancelEdit();
            }
            finally
            {
                items.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.mg_slin_parametry WHERE id_mg_slin IN (:k, :b); DELETE FROM mg_slin WHERE id IN (:k, :b); DELETE FROM mg_aslin WHERE id = :a",
                    "k", kept, "b", bare, "a", aslin);
            }
        }

        [Fact]
        public void Sr01dodwzaShowsADocumentsThirdPriceForAWarehouseKeepingItsCardByItAndTheFirstOtherwise()
        {
            EdenHost.Connect();
            // Only this warehouse has b_kmg3 set. The line panel shows cena3 for it and cena1 for
            // the other warehouse.
            var third = Id("INSERT INTO mg_magazyny (magazyn, nazwa, b_kmg3) VALUES ('DA3', 'Ceny trzecie', true)");
            var first = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('DA1', 'Ceny pierwsze')");
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (79)");
            var doc = Id("INSERT INTO mg_velsavik (id_mg_magazyny, numer) VALUES (:m, 601)", "m", third);
            // The line carries both prices, 2.5 as cena1 and 3.5 as cena3, so either column has
            // something to show.
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, nazwa, ilosc, cena1, cena3) VALUES (:d, 1, 'Śruba', 4, 2.5, 3.5)", "d", doc);
            var panel = M1Shipped.Open("edensr01dodwza", "SR01");
            try
            {
                var docs = M1Shipped.Spec(panel, invoice, "M1SR01DODWZ", "SR01DODWZ");
                // The warehouse filter on the documents panel, found by name. The cast fails if
                // that item is not a combo box.
                var store = (ToolStripComboBox)docs.ToolStrips.SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == "SR01DODWZ_id_mg_magazyny");
                // Choosing the warehouse here, not the document's own warehouse, decides the
                // columns; switching it later flips them.
                EdenPanels.WithAnswers(() => store.ComboBox.SelectedValue = third);
                var lines = M1Shipped.Spec(docs, doc, "M1SR01DODWZA", "SR01DODWZA");
                NoErrorBox();
                Assert.Equal("Śruba", Rows(lines, "nazwa"));
                Assert.True(lines.GetHideColumn("cena1"));
                Assert.False(lines.GetHideColumn("cena3"));
                // Switching to the warehouse without b_kmg3 shows cena1 and hides cena3 on the
                // already open line panel.
                EdenPanels.WithAnswers(() => store.ComboBox.SelectedValue = first);
                Assert.False(lines.GetHideColumn("cena1"));
                Assert.True(lines.GetHideColumn("cena3"));
            }
            finally
            {
                panel.MyForm.Dispose();
                // Lines are deleted before their document, then the invoice and both warehouses.
                EdenHost.Execute("DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d; DELETE FROM mg_velsavik WHERE id = :d; DELETE FROM mg_sprzedaz WHERE id = :i; " +
                    "DELETE FROM mg_magazyny WHERE id IN (:a, :b)", "d", doc, "i", invoice, "a", third, "b", first);
            }
        }

        [Fact]
        public void Mr01speccenDrawsTheItemsAveragePurchasePriceAndThePricesMarginAndNumbersANewPriceInItsList()
        {
            EdenHost.Connect();
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('CEN', 'Ceny w cennikach')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa) VALUES ('CEN-1', 'Blacha')");
            var list = Id("INSERT INTO mg_cennik (nazwa, netto_brutto) VALUES ('Cennik MR01SPECCEN', 'N')");
            var price = Id("INSERT INTO mg_ceny (id_mg_cennik, lporz, id_mg_slin, nazwa, cena) VALUES (:c, 4, :i, 'Blacha', 15)", "c", list, "i", item);
            // Two cards of 2026 in the warehouse: 3 at 10 and 1 at 20 average 12.50, over which 15 is a 20% margin; a card of 2025 is not counted.
            foreach (var card in new[] { new object[] { 2026, 10m, 5m, 2m }, new object[] { 2026, 20m, 1m, 0m }, new object[] { 2025, 99m, 7m, 0m } })
            {
                // Each card holds a year, a price and a month-3 row of receipts and issues. The
                // stock on hand is receipts minus issues, so 5 − 2 = 3 at 10 and 1 − 0 = 1 at 20.
                var kmg = Id("INSERT INTO mg_kmg (id_mg_magazyny, id_mg_slin, rok, cena0) VALUES (:m, :s, :r, :c)", "m", store, "s", item, "r", card[0], "c", card[1]);
                EdenHost.Execute("INSERT INTO mg_kmg_mc (id_mg_kmg, mc, mc_przychody_ilosc, mc_rozchody_ilosc) VALUES (:k, 3, :p, :r)", "k", kmg, "p", card[2], "r", card[3]);
            }
            // The document's year 2026 selects the cards that count. The 2025 card at 99 is left
            // out of the average.
            var document = Id("INSERT INTO mg_velsavik (id_mg_magazyny, numer, opera, id_mg_dowody, rok_kal) VALUES (:m, 1, '2', (SELECT min(id) FROM mg_dowody), 2026)", "m", store);
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera, id_mg_slin, nazwa, ilosc) VALUES (:d, 1, '2', :i, 'Blacha', 1)", "d", document, "i", item);
            var documents = M1Shipped.Open("edenmr01speccen", "MR01");
            try
            {
                var lines = M1Shipped.Spec(documents, document, "M1MR01SPEC", "MR01SPEC");
                EdenHost.Dialogs.Clear();
                var prices = M1Shipped.Spec(lines, line, "M1MR01SPECCEN", "MR01SPECCEN");
                NoErrorBox();
                // The item's single price, lporz 4 on the list, is the current row of the price
                // panel.
                Assert.Equal(price, Convert.ToInt64(prices.ControlPanelController.GetCellValue("id")));
                // All painter labels are joined, and commas become dots so the number checks pass
                // under a culture that uses a decimal comma.
                var drawn = string.Join(" | ", prices.PictureBox.PainterParams.Select(p => Convert.ToString(p.TextLabel))).Replace(',', '.');
                Assert.Contains("Średnia cena zakupu:", drawn);
                Assert.Contains("12.50", drawn);
                Assert.Contains("20.00 %", drawn);

                var c = prices.ControlPanelController;
                // "OK" answers whatever the add asks. The new row then gets its list set.
                EdenPanels.WithAnswers(() => { c.AddNew(); return true; }, "OK");
                c.SetCellValue("id_mg_cennik", list);
                // Running the list's column script numbers the new price 5, the next after the
                // list's existing 4, and fills in the line's item.
                c.RunAlgorCv(3, "id_mg_cennik");
                Assert.Equal(5, Convert.ToInt32(c.GetCellValue("lporz")));
                Assert.Equal(item, Convert.ToInt64(c.GetCellValue("id_mg_slin")));
                // Cancelled so that the new price is never saved.
                c.CancelEdit();
            }
            finally
            {
                documents.MyForm.Dispose();
                // The month rows are deleted through a subquery on the item's cards, before the
                // cards themselves, the item and the warehouse.
                EdenHost.Execute("DELETE FROM mg_velsavik_pozycje WHERE id = :l; DELETE FROM mg_velsavik WHERE id = :d; DELETE FROM mg_ceny WHERE id_mg_cennik = :c; DELETE FROM mg_cennik WHERE id = :c; " +
                    "DELETE FROM mg_kmg_mc WHERE id_mg_kmg IN (SELECT id FROM mg_kmg WHERE id_mg_slin = :i); DELETE FROM mg_kmg WHERE id_mg_slin = :i; DELETE FROM mg_slin WHERE id = :i; " +
                    "DELETE FROM mg_magazyny WHERE id = :m", "l", line, "d", document, "c", list, "i", item, "m", store);
            }
        }
    }
}
