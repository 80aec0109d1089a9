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
        private static string Edit(MyControlPanel panel, object id, string column, object[] values, params string[] read) =>
            EdenPanels.EditRow(panel, id, column, true, 3, values, read);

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
        public void Or01specFieldsConvertTheQuantityAndThePriceByUnitAndCurrency()
        {
            EdenHost.Connect();
            var order = M1Shipped.Order();
            EdenHost.Execute("UPDATE mg_zam_wlasne SET kurs = 4.25 WHERE id = :o", "o", order);
            var factor = Id("INSERT INTO mg_przeliczniki (przelicznik) VALUES (2.5)");
            var line = Id("INSERT INTO mg_zam_wlasne_poz (id_mg_zam_wlasne, lporz, id_mg_przeliczniki, ilosc, ilosc_przel) VALUES (:o, 1, :f, 10, 4)", "o", order, "f", factor);
            var panel = M1Shipped.OrderLines("edenor01fld", order);
            EdenHost.Dialogs.Clear();

            var converted = Edit(panel, line, "ilosc", new object[] { "ilosc", 15m }, "ilosc_przel");
            var counted = Edit(panel, line, "ilosc_przel", new object[] { "ilosc_przel", 6m }, "ilosc");
            var unitPrice = Edit(panel, line, "p_cena0", new object[] { "p_cena0", 7m }, "cena0");
            var inZloty = Edit(panel, line, "cena1w", new object[] { "cena1w", 2m }, "cena1");

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // 15 / 2.5 = 6; 6 x 2.5 = 15; 7 x 10 = 70 for 4 converted units is 17.5 a unit; 2 x 4.25.
            Assert.Equal(6m, decimal.Parse(converted, CultureInfo.InvariantCulture));
            Assert.Equal(15m, decimal.Parse(counted, CultureInfo.InvariantCulture));
            Assert.Equal(17.5m, decimal.Parse(unitPrice, CultureInfo.InvariantCulture));
            Assert.Equal(8.5m, decimal.Parse(inZloty, CultureInfo.InvariantCulture));
            panel.MyForm.Dispose();
        }

        private static MyControlPanel OutsideLines(string login, object order) => M1Shipped.Spec(M1Shipped.Open(login, "OR02"), order, "M1OR02SPEC", "OR02SPEC");

        [Fact]
        public void Or02specSaveTakesTheDiscountOffThePrice()
        {
            EdenHost.Connect();
            var order = Id("INSERT INTO mg_zam_obce (status, id_mg_zam_rejestry) VALUES (0, :r)", "r", Id("INSERT INTO mg_zam_rejestry (rejestr) VALUES ('ZAO')"));
            var line = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, ilosc, cena1, pr_rabatu) VALUES (:o, 1, 4, 80, 0)", "o", order);
            var panel = OutsideLines("edenor02sav", order);
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", line);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
            controller.SetCellValue("pr_rabatu", 15m);

            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.Click(panel, "TBSTDSAVE", "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            Assert.Equal(68m, Convert.ToDecimal(EdenHost.Scalar("SELECT cena2 FROM mg_zam_obce_poz WHERE id = :l", "l", line)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Or02specRefusesToChangeADeliveredLineOrALineOfAProductionOrderInStatus5AndToDeleteALinePassedOn()
        {
            EdenHost.Connect();
            var register = Id("INSERT INTO mg_zam_rejestry (rejestr) VALUES ('PRO')");
            var statuses = Id("INSERT INTO firma_slownik (kods) VALUES ('ZAMSTATUS')");
            EdenHost.Execute("INSERT INTO firma_slownik_poz (id_firma_slownik, parametr, opis) VALUES (:s, '5', 'W produkcji')", "s", statuses);
            var order = Id("INSERT INTO mg_zam_obce (status, id_mg_zam_rejestry, icolor2) VALUES (0, :r, 0)", "r", register);
            var delivered = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, ilosc) VALUES (:o, 1, 2)", "o", order);
            var passedOn = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, ilosc) VALUES (:o, 2, 3)", "o", order);
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_zam_obce_poz, ilosc) VALUES (:d, 2)", "d", delivered);
            EdenHost.Execute("INSERT INTO mg_zam_wlasne_poz (id_mg_zam_obce_poz, lporz) VALUES (:p, 1)", "p", passedOn);
            var panel = OutsideLines("edenor02ref", order);
            var controller = panel.ControlPanelController;
            Func<object, bool> edit = id => { EdenPanels.SelectRow(panel, "id", id); return EdenPanels.WithAnswers(() => { controller.BeginEdit(); var editing = controller.IsEdit; if (editing) controller.CancelEdit(); return editing; }, "OK"); };
            EdenHost.Dialogs.Clear();

            var deliveredEdited = edit(delivered);
            EdenPanels.SelectRow(panel, "id", passedOn);
            EdenPanels.Click(panel, "TBSTDDELETE", "Yes", "OK");
            var refused = Dialogs;
            EdenHost.Execute("UPDATE mg_zam_obce SET icolor2 = 5 WHERE id = :o", "o", order);
            EdenHost.Dialogs.Clear();
            var inProductionEdited = edit(passedOn);

            Assert.False(deliveredEdited);
            Assert.True(refused.Contains("Nie można poprawiać rekordu. Pozycja już jest realizowana") && refused.Contains("Pozycja już jest wysłana do zamówień do dostawcy"), refused);
            Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM mg_zam_obce_poz WHERE id = :p", "p", passedOn));
            Assert.False(inProductionEdited);
            Assert.Contains("Nie można poprawiać rekordu. Zamówienie ma status 'W produkcji'", Dialogs);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Or02specFieldsPriceTheLineFromItsCostAndMarginOrCurrencyDiscountItAndConvertTheQuantity()
        {
            EdenHost.Connect();
            var order = Id("INSERT INTO mg_zam_obce (status, kurs, id_mg_zam_rejestry) VALUES (0, 4.5, :r)", "r", Id("INSERT INTO mg_zam_rejestry (rejestr) VALUES ('ZAO')"));
            var factor = Id("INSERT INTO mg_przeliczniki (przelicznik) VALUES (4)");
            var line = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, id_mg_przeliczniki, ilosc, ilosc_przel, cena_obl, marza, cena1, cena1w) VALUES (:o, 1, :f, 8, 2, 50, 0, 0, 10)", "o", order, "f", factor);
            var panel = OutsideLines("edenor02fld", order);
            EdenHost.Dialogs.Clear();

            var priced = Edit(panel, line, "marza", new object[] { "marza", 20m }, "cena1");
            var margin = Edit(panel, line, "cena1", new object[] { "cena1", 65m }, "marza");
            var inZloty = Edit(panel, line, "cena1w", new object[] { "cena1w", 12m }, "cena1");
            var discounted = Edit(panel, line, "pr_rabatu", new object[] { "cena1", 100m, "pr_rabatu", 5m }, "cena2", "cena2w");
            var converted = Edit(panel, line, "ilosc", new object[] { "ilosc", 10m }, "ilosc_przel");

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // 50 plus 20% is 60; 65 on a cost of 50 is a 30% margin; 12 at 4.5 is 54; 5% off 100 and off 10.
            Assert.Equal(60m, decimal.Parse(priced, CultureInfo.InvariantCulture));
            Assert.Equal(30m, decimal.Parse(margin, CultureInfo.InvariantCulture));
            Assert.Equal(54m, decimal.Parse(inZloty, CultureInfo.InvariantCulture));
            Assert.Equal("95 9.5", string.Join(" ", Array.ConvertAll(discounted.Split(' '), v => decimal.Parse(v, CultureInfo.InvariantCulture).ToString("0.##", CultureInfo.InvariantCulture))));
            Assert.Equal(2.5m, decimal.Parse(converted, CultureInfo.InvariantCulture));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Or02zalDeletesAnAdvanceTakenForTheOrder()
        {
            EdenHost.Connect();
            var order = Id("INSERT INTO mg_zam_obce (status, id_mg_zam_rejestry) VALUES (0, :r)", "r", Id("INSERT INTO mg_zam_rejestry (rejestr) VALUES ('ZAO')"));
            var advance = Id("INSERT INTO mg_zam_zaliczki (id_mg_zam_obce, id_ks_bank_poz) VALUES (:o, 41)", "o", order);
            var kept = Id("INSERT INTO mg_zam_zaliczki (id_mg_zam_obce, id_ks_bank_poz) VALUES (:o, 42)", "o", order);
            var panel = M1Shipped.Spec(M1Shipped.Open("edenor02zal", "OR02"), order, "M1OR02ZAL", "OR02ZAL");
            EdenPanels.SelectRow(panel, "id", advance);
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "TBSTDDELETE", "Yes");

            Assert.True(EdenHost.Dialogs.Count <= 1 && !Dialogs.Contains("Błąd"), Dialogs);
            Assert.Equal("42", EdenHost.Scalar("SELECT string_agg(id_ks_bank_poz::text, ',') FROM mg_zam_zaliczki WHERE id IN (:a, :k)", "a", advance, "k", kept));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Or02napEditsOnlyAnOrderOfStatus1OfARepairNotInvoicedAndItsLinesTakeTheDiscountAtSave()
        {
            EdenHost.Connect();
            var repair = Id("INSERT INTO na_zlec_naprawy (numer) VALUES (501)");
            var invoicedRepair = Id("INSERT INTO na_zlec_naprawy (numer, id_mg_sprzedaz) VALUES (502, :s)", "s", Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (502)"));
            var open = Id("INSERT INTO mg_zam_obce (id_na_zlec_naprawy, status) VALUES (:r, 1)", "r", repair);
            var sent = Id("INSERT INTO mg_zam_obce (id_na_zlec_naprawy, status) VALUES (:r, 2)", "r", repair);
            var ofInvoiced = Id("INSERT INTO mg_zam_obce (id_na_zlec_naprawy, status) VALUES (:r, 1)", "r", invoicedRepair);
            var line = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, ilosc, cena1, pr_rabatu) VALUES (:o, 1, 2, 40, 0)", "o", open);
            EdenHost.LogInNewUser("edenor02nap", "Marek Magazyn", "Mag#2026M1", "Firma Testowa", null, "DEM", 1);
            var repairs = EdenPanels.OpenModuleTab("MMMODN1", "MMN1NN01", "NN01");
            Func<MyControlPanel, object, bool> edit = (panel, id) =>
            {
                EdenPanels.SelectRow(panel, "id", id);
                return EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); var editing = panel.ControlPanelController.IsEdit; if (editing) panel.ControlPanelController.CancelEdit(); return editing; }, "OK");
            };
            var orders = M1Shipped.Spec(repairs, repair, "M1OR02NAP", "OR02NAP");
            EdenHost.Dialogs.Clear();

            var openEdited = edit(orders, open);
            var sentEdited = edit(orders, sent);
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            var lines = M1Shipped.Spec(orders, open, "M1OR02NAPSPEC", "OR02NAPSPEC");
            EdenPanels.SelectRow(lines, "id", line);
            EdenPanels.WithAnswers(() => { lines.ControlPanelController.BeginEdit(); return true; }, "OK");
            lines.ControlPanelController.SetCellValue("pr_rabatu", 25m);
            PanelAddTests.SetActiveWindow(lines.MyForm.Handle);
            lines.Grid.Focus();
            EdenPanels.Click(lines, "TBSTDSAVE", "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            repairs.MyForm.Dispose();

            repairs = EdenPanels.OpenModuleTab("MMMODN1", "MMN1NN01", "NN01");
            orders = M1Shipped.Spec(repairs, invoicedRepair, "M1OR02NAP", "OR02NAP");
            EdenHost.Dialogs.Clear();
            var invoicedEdited = edit(orders, ofInvoiced);

            Assert.True(openEdited);
            Assert.False(sentEdited);
            Assert.False(invoicedEdited);
            Assert.Contains("Nie można poprawiać rekordu. Wystawiona faktura", Dialogs);
            Assert.Equal(30m, Convert.ToDecimal(EdenHost.Scalar("SELECT cena2 FROM mg_zam_obce_poz WHERE id = :l", "l", line)));
            repairs.MyForm.Dispose();
        }
    }
}
