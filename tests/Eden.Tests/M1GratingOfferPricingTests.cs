/*
 * Checks the save rules of the offer's PRR01SPECWYC pricing tab. The test opens PRR01, selects an
 * offer, shows the tab on the same offer id and begins an edit. It then saves three times through
 * Save, checking the dialogs and the offer row after each attempt.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The gratings offer's pricing PRR01SPECWYC on its tab below the offers PRR01: its save's rules.</summary>
    [Collection("Eden")]
    public class M1GratingOfferPricingTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        [Fact]
        public void Prr01specwycRefusesACalculationWithoutItsAmountAndAForeignPriceListWithoutCurrency()
        {
            EdenHost.Connect();
            var offer = Convert.ToInt64(EdenHost.Scalar("INSERT INTO kraty.kro_zlec (status, data_zlec) VALUES (0, current_date) RETURNING id"));
            var panel = M1Shipped.Open("edenprr01wyc", "PRR01");
            try
            {
                EdenPanels.SelectRow(panel, "id", offer);
                var pricing = EdenPanels.ShowTab(panel, "PRR01SPECWYC");
                var controller = pricing.ControlPanelController;
                EdenPanels.SelectRow(pricing, "id", offer);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "OK");
                Assert.True(controller.IsEdit, Dialogs);
                // Calculation type 1 with no amount is the first save to be refused.
                controller.SetCellValue("typ_kalk", (short)1);
                Save(pricing);
                Assert.Contains("Uzupełnij kwotę kalkulacji kwota", Dialogs);

                controller.SetCellValue("kwota", 80m);
                // With the amount now set, price list version 4 without a currency is refused. The
                // count query below shows kwota is still null in the database, so nothing was
                // written.
                controller.SetCellValue("typ_cennik", (short)4);
                Save(pricing);
                Assert.Contains("Przy wersji cennika: Kontrahent walutowy", Dialogs);
                Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM kraty.kro_zlec WHERE id = :o AND kwota IS NOT NULL", "o", offer)));

                // Version 2 needs no currency: the edit ends and the row holds typ_kalk 1, kwota
                // 80.00 and typ_cennik 2.
                controller.SetCellValue("typ_cennik", (short)2);
                Save(pricing);
                Assert.False(controller.IsEdit, Dialogs);
                Assert.Equal("1 80.00 2", EdenHost.Scalar("SELECT typ_kalk || ' ' || kwota || ' ' || typ_cennik FROM kraty.kro_zlec WHERE id = :o", "o", offer));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kro_zlec WHERE id = :o", "o", offer);
            }
        }

        private static void Save(MyControlPanel panel)
        {
            EdenHost.Dialogs.Clear();
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            // This click gets two "OK" answers, one more than the offers panel's Save gives.
            EdenPanels.Click(M1GratingOffersOrdersTests.OwnStrip(panel, panel), "TBSTDSAVE", "OK", "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
        }
    }
}
