using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A sales price list's prices SS12SPEC below SS12 with its name search, an item's gratings parameters MS01KRATY below MS01, a document's lines SR01DODWZA below SR01DODWZ (205_m1_price_list_prices_item_parameters_document_lines.sql).</summary>
    [Collection("Eden")]
    public class M1PriceListItemParametersDocumentLinesTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static void NoErrorBox() => Assert.False(EdenHost.Dialogs.Any(d => d.Contains("Błąd")), string.Join(" | ", EdenHost.Dialogs));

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
                NoErrorBox();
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
                NoErrorBox();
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
                NoErrorBox();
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
    }
}
