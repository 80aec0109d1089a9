using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A sales price list's prices SS12SPEC below SS12 with its name search, an item's gratings parameters MS01KRATY below MS01, a document's lines SR01DODWZA below SR01DODWZ, the batch's issued quantity on MP04R (205_m1_price_list_prices_item_parameters_document_lines_batch_moves.sql).</summary>
    [Collection("Eden")]
    public class M1PriceListItemParametersDocumentLinesTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static string Rows(MyControlPanel panel, params string[] fields)
        {
            var c = panel.ControlPanelController;
            return string.Join(" | ", Enumerable.Range(0, c.Count).Select(i => string.Join(";", fields.Select(f => Convert.ToString(c.GetCellValue(i, f), System.Globalization.CultureInfo.InvariantCulture)))));
        }

        [Fact]
        public void Ss12specShowsAGrossListsGrossPricesANetListsNetPricesAndFindsPricesByName()
        {
            EdenHost.Connect();
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_sl_vat) VALUES ('SS12-1', 'Krata', :v)", "v", vat);
            var gross = Id("INSERT INTO mg_cennik (nazwa, netto_brutto) VALUES ('Cennik SS12 brutto', 'B')");
            var net = Id("INSERT INTO mg_cennik (nazwa, netto_brutto) VALUES ('Cennik SS12 netto', 'N')");
            EdenHost.Execute("INSERT INTO mg_ceny (id_mg_cennik, id_mg_slin, nazwa, cena) VALUES (:g, :i, 'Krata', 123), (:n, :i, 'Krata', 100), (:n, :i, 'Pokrywa', 10)",
                "g", gross, "n", net, "i", item);
            var lists = M1Shipped.Open("edenss12spec", "SS12");
            try
            {
                var prices = M1Shipped.Spec(lists, gross, "M1SS12SPEC", "SS12SPEC");
                Assert.True(prices.GetHideColumn("cena_wpr_netto"));
                Assert.False(prices.GetHideColumn("cena_wpr_brutto"));
                Assert.Equal("Krata;123.0000;100.00", Rows(prices, "nazwa", "cena_wpr_brutto", "cena_brutto_bez_vat"));

                prices = M1Shipped.Spec(lists, net, "M1SS12SPEC", "SS12SPEC");
                Assert.False(prices.GetHideColumn("cena_wpr_netto"));
                Assert.True(prices.GetHideColumn("cena_brutto_bez_vat"));
                Assert.Equal("1;Krata;100.0000;123.00 | 2;Pokrywa;10.0000;12.30", Rows(prices, "lporz", "nazwa", "cena_wpr_netto", "cena_netto_z_vat"));

                var box = prices.ToolStrips.SelectMany(t => t.Items.OfType<ToolStripTextBox>()).Single(i => i.Name == "SS12SPEC_szukaj_nazwa");
                EdenPanels.WithAnswers(() => { box.Text = "pokr"; return true; });
                Assert.Equal("Pokrywa", Rows(prices, "nazwa"));
                EdenPanels.WithAnswers(() => { box.Text = ""; return true; });
                Assert.Equal("Krata | Pokrywa", Rows(prices, "nazwa"));
            }
            finally
            {
                lists.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_ceny WHERE id_mg_cennik IN (:g, :n); DELETE FROM mg_cennik WHERE id IN (:g, :n); DELETE FROM mg_slin WHERE id = :i",
                    "g", gross, "n", net, "i", item);
            }
        }

        [Fact]
        public void Ms01kratyRefusesAKraItemsSecondParameterRowAndAddsItsFirst()
        {
            EdenHost.Connect();
            EdenHost.AddUser("edenms01kraty", "Marek Magazyn", "Mag#2026M1");
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Firma Testowa', 'KRA', 1)");
            var aslin = Id("INSERT INTO mg_aslin (aslin) VALUES ('KRATY-MS01')");
            var kept = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_aslin) VALUES ('MS01KR-1', 'Krata pomostowa', :a)", "a", aslin);
            var bare = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_aslin) VALUES ('MS01KR-2', 'Krata schodowa', :a)", "a", aslin);
            EdenHost.Execute("INSERT INTO kraty.mg_slin_parametry (id_mg_slin, ocynk) VALUES (:i, true)", "i", kept);
            Assert.True(EdenHost.LogIn("edenms01kraty", "Mag#2026M1"), string.Join(" | ", EdenHost.Dialogs));
            var items = EdenPanels.OpenModuleTab("MMMODM1", "MMMS01", "MS01");
            try
            {
                var parameters = M1Shipped.Spec(items, kept, "M1MS01KRATY", "MS01KRATY");
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(parameters, "TBSTDADD", "OK");
                Assert.Contains("Dany indeks może mieć tylko jedne parametry!!", string.Join(" | ", EdenHost.Dialogs));
                Assert.False(parameters.ControlPanelController.IsEdit);

                parameters = M1Shipped.Spec(items, bare, "M1MS01KRATY", "MS01KRATY");
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(parameters, "TBSTDADD", "OK");
                Assert.True(parameters.ControlPanelController.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal(bare, Convert.ToInt64(parameters.ControlPanelController.GetCellValue("id_mg_slin")));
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
            var third = Id("INSERT INTO mg_magazyny (magazyn, nazwa, b_kmg3) VALUES ('DA3', 'Ceny trzecie', true)");
            var first = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('DA1', 'Ceny pierwsze')");
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (79)");
            var doc = Id("INSERT INTO mg_velsavik (id_mg_magazyny, numer) VALUES (:m, 601)", "m", third);
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, nazwa, ilosc, cena1, cena3) VALUES (:d, 1, 'Śruba', 4, 2.5, 3.5)", "d", doc);
            var panel = M1Shipped.Open("edensr01dodwza", "SR01");
            try
            {
                var docs = M1Shipped.Spec(panel, invoice, "M1SR01DODWZ", "SR01DODWZ");
                var store = (ToolStripComboBox)docs.ToolStrips.SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == "SR01DODWZ_id_mg_magazyny");
                EdenPanels.WithAnswers(() => store.ComboBox.SelectedValue = third);
                var lines = M1Shipped.Spec(docs, doc, "M1SR01DODWZA", "SR01DODWZA");
                Assert.Equal("Śruba", Rows(lines, "nazwa"));
                Assert.True(lines.GetHideColumn("cena1"));
                Assert.False(lines.GetHideColumn("cena3"));
                EdenPanels.WithAnswers(() => store.ComboBox.SelectedValue = first);
                Assert.False(lines.GetHideColumn("cena1"));
                Assert.True(lines.GetHideColumn("cena3"));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d; DELETE FROM mg_velsavik WHERE id = :d; DELETE FROM mg_sprzedaz WHERE id = :i; " +
                    "DELETE FROM mg_magazyny WHERE id IN (:a, :b)", "d", doc, "i", invoice, "a", third, "b", first);
            }
        }

        [Fact]
        public void Mp04rDrawsTheBatchsIssuedQuantityBelowItsMoves()
        {
            EdenHost.Connect();
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('DR', 'Ruchy dostaw')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa) VALUES ('DSR-1', 'Ceownik')");
            var receipt = Id("INSERT INTO mg_velsavik (opera, id_mg_magazyny, data, numer) VALUES ('1', :m, '2026-02-03', 1)", "m", store);
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, nazwa, ilosc, cena0) VALUES (:d, 1, :i, 'Ceownik', 10, 5)", "d", receipt, "i", item);
            var batch = Id("INSERT INTO mg_kpr (id_mg_velsavik_pozycje, opera, stan) VALUES (:l, '1', 7)", "l", line);
            var issue = Id("INSERT INTO mg_velsavik (opera, id_mg_magazyny, data, numer) VALUES ('2', :m, '2026-02-05', 1)", "m", store);
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, id_mg_kpr, opera, ilosc, cena0) VALUES (:d, 1, :i, :k, '2', 2.25, 5), " +
                "(:d, 2, :i, :k, '2', 0.5, 5)", "d", issue, "i", item, "k", batch);
            var panel = M1Shipped.Open("edenmp04r", "MP04");
            try
            {
                EdenPanels.SelectRow(panel, "id", batch);
                var moves = EdenPanels.ShowTab(panel, "MP04R");
                Application.DoEvents();
                var drawn = string.Join(" | ", moves.PictureBox.PainterParams.Select(p => Convert.ToString(p.TextLabel))).Replace(',', '.');
                Assert.Contains("Razem:", drawn);
                Assert.Contains("2.7500", drawn);
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :i; DELETE FROM mg_kpr WHERE id = :k; DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :r; " +
                    "DELETE FROM mg_velsavik WHERE id IN (:r, :i); " +
                    "DELETE FROM mg_slin WHERE id = :s; DELETE FROM mg_magazyny WHERE id = :m", "r", receipt, "i", issue, "k", batch, "s", item, "m", store);
            }
        }
    }
}
