using System;
using System.Globalization;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The unit conversion rules of the outside orders' lines (OR02SPEC below OR02) and of a repair's orders' lines (OR02NAPSPEC below OR02NAP), run from their column id_mg_przeliczniki.</summary>
    [Collection("Eden")]
    public class M1OrderLineUnitConversionTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Begins editing the line, runs the conversion's routine 1, chooses the conversion, runs its routine 3 and returns the fields read (the edit cancelled).</summary>
        private static string Choose(MyControlPanel panel, object line, object conversion, params string[] read)
        {
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", line);
            return EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                controller.RunAlgorCv(1, "id_mg_przeliczniki");
                controller.SetCellValue("id_mg_przeliczniki", conversion);
                controller.RunAlgorCv(3, "id_mg_przeliczniki");
                var text = string.Join(" ", Array.ConvertAll(read, f => controller.GetCellValue(f) is decimal d ? d.ToString("0.####", CultureInfo.InvariantCulture)
                    : System.Convert.ToString(controller.GetCellValue(f), CultureInfo.InvariantCulture)));
                controller.CancelEdit();
                return text;
            }, "OK");
        }

        /// <summary>An item, a box of 2 of it (the conversion: 0.5 of a box a piece), and a price list pricing the box at 33 from January and 99 from December, the piece at 11.</summary>
        private static (long item, long box, long list) ItemInBoxes()
        {
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('opak')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa) VALUES ('UPK-2', 'Uszczelka')");
            var box = Id("INSERT INTO mg_przeliczniki (id_mg_jmiar, przelicznik) VALUES (:j, 0.5)", "j", unit);
            var list = Id("INSERT INTO mg_cennik (nazwa) VALUES ('Dostawcy')");
            EdenHost.Execute("INSERT INTO mg_ceny (id_mg_cennik, id_mg_slin, id_mg_jmiar, cena, d_od) VALUES (:c, :i, :j, 33, '2026-01-01'), " +
                "(:c, :i, :j, 99, '2026-12-01'), (:c, :i, NULL, 11, '2026-01-01')", "c", list, "i", item, "j", unit);
            return (item, box, list);
        }

        private static long Supplier(bool converts) => Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k",
            Id("INSERT INTO kontr (skrot, jmiar_przel) VALUES ('Dostawca', :p)", "p", converts));

        [Fact]
        public void Or02specConversionGivesTheQuantityAndForASupplierWithoutConversionsTheBoxPriceAtTheDeliveryDate()
        {
            EdenHost.Connect();
            var (item, box, list) = ItemInBoxes();
            var register = Id("INSERT INTO mg_zam_rejestry (rejestr) VALUES ('ZAK')");
            var plain = Id("INSERT INTO mg_zam_obce (status, id_mg_zam_rejestry, id_mg_cennik, d_realizacji, id_kontr_perso) VALUES (0, :r, :c, '2026-11-10', :k)",
                "r", register, "c", list, "k", Supplier(false));
            var converting = Id("INSERT INTO mg_zam_obce (status, id_mg_zam_rejestry, id_mg_cennik, d_realizacji, id_kontr_perso) VALUES (0, :r, :c, '2026-11-10', :k)",
                "r", register, "c", list, "k", Supplier(true));
            var line = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, id_mg_slin, ilosc_przel, cena1) VALUES (:o, 1, :i, 12, 0)", "o", plain, "i", item);
            var other = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, id_mg_slin, ilosc_przel, cena1) VALUES (:o, 1, :i, 12, 0)", "o", converting, "i", item);

            var panel = M1Shipped.Spec(M1Shipped.Open("edenor02przel", "OR02"), plain, "M1OR02SPEC", "OR02SPEC");
            EdenHost.Dialogs.Clear();
            var priced = Choose(panel, line, box, "ilosc", "cena1");
            panel.MyForm.Dispose();
            panel = M1Shipped.Spec(M1Shipped.Tab("OR02"), converting, "M1OR02SPEC", "OR02SPEC");
            var unpriced = Choose(panel, other, box, "ilosc", "cena1");

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // 12 boxes of 0.5 are 6; the box's price valid on 10 November is 33.
            Assert.Equal("6 33", priced);
            Assert.Equal("6 0", unpriced);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Or02specClearedConversionGivesThePiecesAndThePiecePrice()
        {
            EdenHost.Connect();
            var (item, box, list) = ItemInBoxes();
            var plain = Id("INSERT INTO mg_zam_obce (status, id_mg_zam_rejestry, id_mg_cennik, d_realizacji, id_kontr_perso) VALUES (0, :r, :c, '2026-11-10', :k)",
                "r", Id("INSERT INTO mg_zam_rejestry (rejestr) VALUES ('ZAK')"), "c", list, "k", Supplier(false));
            var line = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, id_mg_slin, id_mg_przeliczniki, ilosc_przel, ilosc, cena1) VALUES (:o, 1, :i, :b, 12, 6, 33)",
                "o", plain, "i", item, "b", box);
            var panel = M1Shipped.Spec(M1Shipped.Open("edenor02bezp", "OR02"), plain, "M1OR02SPEC", "OR02SPEC");
            EdenHost.Dialogs.Clear();

            var cleared = Choose(panel, line, DBNull.Value, "ilosc", "cena1");

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // Without a conversion the 12 are pieces, at the piece's price of 11.
            Assert.Equal("12 11", cleared);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Or02napspecConversionGivesTheBoxesAndTheirPriceButIsRefusedForASupplierWithoutConversions()
        {
            EdenHost.Connect();
            var (item, box, list) = ItemInBoxes();
            var repair = Id("INSERT INTO na_zlec_naprawy (numer) VALUES (611)");
            var converting = Id("INSERT INTO mg_zam_obce (id_na_zlec_naprawy, status, id_mg_cennik, d_realizacji, id_kontr_perso) VALUES (:r, 1, :c, '2026-11-10', :k)",
                "r", repair, "c", list, "k", Supplier(true));
            var plain = Id("INSERT INTO mg_zam_obce (id_na_zlec_naprawy, status, id_mg_cennik, d_realizacji, id_kontr_perso) VALUES (:r, 1, :c, '2026-11-10', :k)",
                "r", repair, "c", list, "k", Supplier(false));
            var line = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, id_mg_slin, ilosc, cena1) VALUES (:o, 1, :i, 12, 0)", "o", converting, "i", item);
            var refused = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, id_mg_slin, ilosc, cena1) VALUES (:o, 1, :i, 12, 0)", "o", plain, "i", item);
            EdenHost.LogInNewUser("edenor02napprz", "Marek Magazyn", "Mag#2026M1", "Firma Testowa", null, "DEM", 1);
            var repairs = EdenPanels.OpenModuleTab("MMMODN1", "MMN1NN01", "NN01");
            var orders = M1Shipped.Spec(repairs, repair, "M1OR02NAP", "OR02NAP");
            EdenHost.Dialogs.Clear();

            var lines = M1Shipped.Spec(orders, converting, "M1OR02NAPSPEC", "OR02NAPSPEC");
            var priced = Choose(lines, line, box, "ilosc_przel", "cena1");
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            repairs.MyForm.Dispose();
            repairs = EdenPanels.OpenModuleTab("MMMODN1", "MMN1NN01", "NN01");
            orders = M1Shipped.Spec(repairs, repair, "M1OR02NAP", "OR02NAP");
            lines = M1Shipped.Spec(orders, plain, "M1OR02NAPSPEC", "OR02NAPSPEC");
            var cleared = Choose(lines, refused, box, "id_mg_przeliczniki", "ilosc_przel", "cena1");

            // 12 pieces are 24 boxes at 33.
            Assert.Equal("24 33", priced);
            Assert.Contains("Przy tym kontrahencie nie występują przeliczniki jednostek miar!", Dialogs);
            Assert.Equal("  0", cleared);
            repairs.MyForm.Dispose();
        }
    }
}
