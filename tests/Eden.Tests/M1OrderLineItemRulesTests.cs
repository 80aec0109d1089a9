using System;
using System.Globalization;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The item rules of the own orders' lines (OR01SPEC) and the outside orders' lines (OR02SPEC), run from their column id_mg_slin.</summary>
    [Collection("Eden")]
    public class M1OrderLineItemRulesTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Begins editing the line, runs the item column's routine 1, chooses the item, runs its routine 3 and returns the fields read (the edit cancelled).</summary>
        private static string Choose(MyControlPanel panel, object line, object item, params string[] read)
        {
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", line);
            return EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                controller.RunAlgorCv(1, "id_mg_slin");
                controller.SetCellValue("id_mg_slin", item);
                controller.RunAlgorCv(3, "id_mg_slin");
                var text = string.Join("|", Array.ConvertAll(read, f => controller.GetCellValue(f) is decimal d ? d.ToString("0.####", CultureInfo.InvariantCulture)
                    : System.Convert.ToString(controller.GetCellValue(f), CultureInfo.InvariantCulture)));
                controller.CancelEdit();
                return text;
            }, "OK");
        }

        /// <summary>An item of a producer, with its own index, received at 50 in January and at 80 (VAT 23%) in March.</summary>
        private static (long item, long supplier) ReceivedItem()
        {
            var supplier = Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", Id("INSERT INTO kontr (skrot) VALUES ('Hydrotech')"));
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, indek_eto, id_kontr_perso, id_sl_vat) VALUES ('ZW-1', 'Zawór kulowy', 'KAT-77', :k, :v)", "k", supplier, "v", vat);
            foreach (var (date, price) in new[] { ("2026-01-05", 50m), ("2026-03-02", 80m) })
            {
                var doc = Id("INSERT INTO mg_velsavik (opera, data) VALUES ('1', CAST(:d AS date))", "d", date);
                var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, id_sl_vat, opera, ilosc, cena0) VALUES (:d, :s, :v, '1', 1, :c)", "d", doc, "s", item, "v", vat, "c", price);
                EdenHost.Execute("INSERT INTO mg_kpr (id_mg_velsavik_pozycje, opera, stan) VALUES (:p, '1', 1)", "p", line);
            }
            return (item, supplier);
        }

        [Fact]
        public void Or02specItemGivesItsDataTheLastGrossReceiptPriceItsMarginBandAndTheListPrice()
        {
            EdenHost.Connect();
            var (item, _) = ReceivedItem();
            var gross = Id("INSERT INTO mg_zam_rejestry (rejestr, id_mg_rejestry) VALUES ('ZKB', :r)", "r", Id("INSERT INTO mg_rejestry (rejestr, netto_brutto) VALUES ('SKB', 'B')"));
            var list = Id("INSERT INTO mg_cennik (nazwa) VALUES ('Dostawcy ZW')");
            EdenHost.Execute("INSERT INTO mg_ceny (id_mg_cennik, id_mg_slin, cena, d_od) VALUES (:c, :i, 120, '2026-01-01'), (:c, :i, 130, '2026-12-01')", "c", list, "i", item);
            var bands = EdenHost.Scalar("WITH b AS (INSERT INTO sl_marza (prog_marzy, pr_marzy, status) VALUES (50, 10, false), (99, 15, true), (100, 20, false), (200, 30, false) RETURNING id) SELECT string_agg(id::text, ',') FROM b");
            var order = Id("INSERT INTO mg_zam_obce (status, id_mg_zam_rejestry, id_mg_cennik, d_realizacji) VALUES (0, :r, :c, '2026-11-10')", "r", gross, "c", list);
            var line = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, cena1) VALUES (:o, 1, 0)", "o", order);
            var panel = M1Shipped.Spec(M1Shipped.Open("edenor02slin", "OR02"), order, "M1OR02SPEC", "OR02SPEC");
            try
            {
                EdenHost.Dialogs.Clear();
                var filled = Choose(panel, line, item, "nazwa", "nrkatalog_1", "producent_1", "cena_obl", "marza", "cena1");

                // Chosen without a warehouse: the user is sent to it.
                Assert.Contains("Uzupełnij magazyn !!!", Dialogs);
                // 80 with 23% VAT is 98.40, in the band up to 100 (the withdrawn band of 99 skipped); the list's price on 10 November.
                Assert.Equal("Zawór kulowy|KAT-77|Hydrotech|98.4|20|120", filled);
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM sl_marza WHERE id = ANY(string_to_array(:b, ',')::bigint[])", "b", bands);
            }
        }

        [Fact]
        public void Or01specItemGivesTheContractorsIndexBeforeItsNameAndTheLastReceiptPrice()
        {
            EdenHost.Connect();
            var (item, supplier) = ReceivedItem();
            var client = Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", Id("INSERT INTO kontr (skrot) VALUES ('Odbiorca ZW')"));
            EdenHost.Execute("INSERT INTO mg_slin_obcy (id_mg_slin, indek_obcy, id_kontr_perso) VALUES (:i, 'HT-Z1', :k)", "i", item, "k", client);
            var order = Convert.ToInt64(M1Shipped.Order());
            EdenHost.Execute("UPDATE mg_zam_wlasne SET id_kontr_perso = :k WHERE id = :o", "k", client, "o", order);
            var line = Id("INSERT INTO mg_zam_wlasne_poz (id_mg_zam_wlasne, lporz) VALUES (:o, 1)", "o", order);
            var panel = M1Shipped.OrderLines("edenor01slin", order);
            try
            {
                EdenHost.Dialogs.Clear();
                var filled = Choose(panel, line, item, "nazwa", "cena0", "info1", "info2");

                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                Assert.Equal("HT-Z1\nZawór kulowy|80|KAT-77|Hydrotech", filled);
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
        [Fact]
        public void Or02napspecItemGivesTheLastNetReceiptPriceByTheRepairsRegisterAndTheListPrice()
        {
            EdenHost.Connect();
            var (item, _) = ReceivedItem();
            var register = Id("INSERT INTO na_zlec_rejestry (rejestr, id_mg_rejestry) VALUES ('NZN', :r)", "r", Id("INSERT INTO mg_rejestry (rejestr, netto_brutto) VALUES ('SNN', 'N')"));
            var repair = Id("INSERT INTO na_zlec_naprawy (numer, id_na_zlec_rejestry) VALUES (612, :r)", "r", register);
            var list = Id("INSERT INTO mg_cennik (nazwa) VALUES ('Dostawcy ZN')");
            EdenHost.Execute("INSERT INTO mg_ceny (id_mg_cennik, id_mg_slin, cena, d_od) VALUES (:c, :i, 95, '2026-01-01')", "c", list, "i", item);
            var order = Id("INSERT INTO mg_zam_obce (id_na_zlec_naprawy, status, id_mg_cennik, d_realizacji) VALUES (:r, 1, :c, '2026-11-10')", "r", repair, "c", list);
            var line = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, cena1) VALUES (:o, 1, 0)", "o", order);
            EdenHost.LogInNewUser("edenor02napslin", "Marek Magazyn", "Mag#2026M1", "Firma Testowa", null, "DEM", 1);
            var repairs = EdenPanels.OpenModuleTab("MMMODN1", "MMN1NN01", "NN01");
            try
            {
                var lines = M1Shipped.Spec(M1Shipped.Spec(repairs, repair, "M1OR02NAP", "OR02NAP"), order, "M1OR02NAPSPEC", "OR02NAPSPEC");
                EdenHost.Dialogs.Clear();
                var filled = Choose(lines, line, item, "nazwa", "cena_obl", "cena1");

                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                // A net register: the last receipt's 80 as it is.
                Assert.Equal("Zawór kulowy|80|95", filled);
            }
            finally
            {
                repairs.MyForm.Dispose();
            }
        }
    }
}
