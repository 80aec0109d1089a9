using System;
using System.Globalization;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>An own order's lines (OR01SPEC, av_algor on, opened below the order on OR01): their save, refusals and field rules.</summary>
    [Collection("Eden")]
    public class M1OrderLinesTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Begins editing the line, runs the column's routine 1, sets the values, runs its routine 3 and returns the fields read (the edit cancelled).</summary>
        private static string Edit(MyControlPanel panel, object id, string column, object[] values, params string[] read)
        {
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", id);
            return EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                controller.RunAlgorCv(1, column);
                for (var i = 0; i < values.Length; i += 2)
                    controller.SetCellValue((string)values[i], values[i + 1]);
                controller.RunAlgorCv(3, column);
                var text = string.Join(" ", Array.ConvertAll(read, f => Convert.ToString(controller.GetCellValue(f), CultureInfo.InvariantCulture)));
                controller.CancelEdit();
                return text;
            }, "OK");
        }

        [Fact]
        public void Or01specSaveTakesTheMarginOffThePriceAndOnYesCopiesTheNewPriceToTheOrdersOtherLinesOfTheItem()
        {
            EdenHost.Connect();
            var order = M1Shipped.Order();
            var item = Id("INSERT INTO mg_slin (indek, nazwa) VALUES ('ŚR-8', 'Śruba M8')");
            var line = Id("INSERT INTO mg_zam_wlasne_poz (id_mg_zam_wlasne, lporz, id_mg_slin, ilosc, cena0, pr_marzy) VALUES (:o, 1, :i, 2, 10, 0)", "o", order, "i", item);
            var twin = Id("INSERT INTO mg_zam_wlasne_poz (id_mg_zam_wlasne, lporz, id_mg_slin, ilosc, cena0, pr_marzy) VALUES (:o, 2, :i, 5, 10, 20)", "o", order, "i", item);
            var panel = M1Shipped.OrderLines("edenor01sav", order);
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", line);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
            controller.SetCellValue("cena0", 50m);
            controller.SetCellValue("pr_marzy", 10m);

            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.Click(panel, "TBSTDSAVE", "Yes");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);

            Assert.True(Dialogs.Contains("Czy zmienić cenę na innych pozycjach zamówienia?"), Dialogs);
            // 50 less 10% is 45 on the saved line; the other line of the item takes 50 less its own 20%.
            Assert.Equal("50.0000 45.0000 | 50.0000 40.0000", EdenHost.Scalar(
                "SELECT string_agg(cena0::numeric(14,4) || ' ' || cena2::numeric(14,4), ' | ' ORDER BY lporz) FROM mg_zam_wlasne_poz WHERE id IN (:a, :b)", "a", line, "b", twin));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Or01specRefusesToEditOrDeleteALineOfACancelledOrderOrOneAlreadyDelivered()
        {
            EdenHost.Connect();
            var order = M1Shipped.Order();
            var delivered = Id("INSERT INTO mg_zam_wlasne_poz (id_mg_zam_wlasne, lporz, ilosc) VALUES (:o, 1, 3)", "o", order);
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_zam_wlasne_poz, ilosc) VALUES (:l, 3)", "l", delivered);
            var panel = M1Shipped.OrderLines("edenor01ref", order);
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", delivered);
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "TBSTDDELETE", "Yes");
            var warned = EdenPanels.WithAnswers(() => { controller.BeginEdit(); var editing = controller.IsEdit; controller.CancelEdit(); return editing; }, "OK");
            Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM mg_zam_wlasne_poz WHERE id = :l", "l", delivered));
            Assert.True(warned);
            Assert.Contains("Pozycja już jest zrealizowana", Dialogs);

            // A cancelled order (status -1) keeps its lines as they are.
            EdenHost.Execute("UPDATE mg_zam_wlasne SET status = -1 WHERE id = :o", "o", order);
            panel.MyForm.Dispose();
            panel = M1Shipped.OrderLines("edenor01ref", order);
            controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", delivered);
            Assert.False(EdenPanels.WithAnswers(() => { controller.BeginEdit(); return controller.IsEdit; }, "OK"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Or01specFieldsConvertTheQuantityPriceByUnitAndCurrencyAndDefaultANamedLinesUnitAndRate()
        {
            EdenHost.Connect();
            var order = M1Shipped.Order();
            EdenHost.Execute("UPDATE mg_zam_wlasne SET kurs = 4.25 WHERE id = :o", "o", order);
            var factor = Id("INSERT INTO mg_przeliczniki (przelicznik) VALUES (2.5)");
            var pieces = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('szt')");
            var rate = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            var line = Id("INSERT INTO mg_zam_wlasne_poz (id_mg_zam_wlasne, lporz, id_mg_przeliczniki, ilosc, ilosc_przel) VALUES (:o, 1, :f, 10, 4)", "o", order, "f", factor);
            var panel = M1Shipped.OrderLines("edenor01fld", order);
            EdenHost.Dialogs.Clear();

            var converted = Edit(panel, line, "ilosc", new object[] { "ilosc", 15m }, "ilosc_przel");
            var counted = Edit(panel, line, "ilosc_przel", new object[] { "ilosc_przel", 6m }, "ilosc");
            var unitPrice = Edit(panel, line, "p_cena0", new object[] { "p_cena0", 7m }, "cena0");
            var inZloty = Edit(panel, line, "cena1w", new object[] { "cena1w", 2m }, "cena1");
            var named = Edit(panel, line, "nazwa", new object[] { "nazwa", "Usługa transportowa" }, "id_mg_jmiar", "id_sl_vat");

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // 15 / 2.5 = 6; 6 x 2.5 = 15; 7 x 10 = 70 for 4 converted units is 17.5 a unit; 2 x 4.25.
            Assert.Equal(6m, decimal.Parse(converted, CultureInfo.InvariantCulture));
            Assert.Equal(15m, decimal.Parse(counted, CultureInfo.InvariantCulture));
            Assert.Equal(17.5m, decimal.Parse(unitPrice, CultureInfo.InvariantCulture));
            Assert.Equal(8.5m, decimal.Parse(inZloty, CultureInfo.InvariantCulture));
            Assert.Equal(pieces + " " + rate, named);
            panel.MyForm.Dispose();
        }
    }
}
