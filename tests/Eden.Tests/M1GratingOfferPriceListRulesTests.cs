using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The offer's pricing tab PRR01SPECWYC below PRR01: the price list version's and the currency's rules, run from their columns.</summary>
    [Collection("Eden")]
    public class M1GratingOfferPriceListRulesTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>Runs the column's routine 1, sets the value, runs its routine 3; returns the price list kind then held.</summary>
        private static string Change(MyControlPanel pricing, string column, object value)
        {
            var controller = pricing.ControlPanelController;
            EdenPanels.WithAnswers(() =>
            {
                controller.RunAlgorCv(1, column);
                controller.SetCellValue(column, value);
                controller.RunAlgorCv(3, column);
                return true;
            }, "OK");
            return Convert.ToString(controller.GetCellValue("cennik_kontr_rodzaj"));
        }

        [Fact]
        public void Prr01specwycVersionOrCurrencyChangeClearsThePriceListKindAndVersionFourAsksForACurrency()
        {
            EdenHost.Connect();
            var currency = EdenHost.Scalar("INSERT INTO ks_waluta (symbw, opis) VALUES ('EUW', 'Euro') RETURNING id");
            var offer = Convert.ToInt64(EdenHost.Scalar("INSERT INTO kraty.kro_zlec (status, data_zlec, typ_cennik, cennik_kontr_rodzaj) VALUES (0, current_date, 2, 'Hurt') RETURNING id"));
            var panel = M1Shipped.Open("edenprr01wycr", "PRR01");
            try
            {
                EdenPanels.SelectRow(panel, "id", offer);
                var pricing = EdenPanels.ShowTab(panel, "PRR01SPECWYC");
                var controller = pricing.ControlPanelController;
                EdenPanels.SelectRow(pricing, "id", offer);
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "OK");
                EdenHost.Dialogs.Clear();

                // The same version keeps the kind; another clears it.
                Assert.Equal("Hurt", Change(pricing, "typ_cennik", (short)2));
                Assert.Equal("", Change(pricing, "typ_cennik", (short)4));
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);

                // Version 4 (a foreign contractor's) without a currency: asked for one, the kind left as it is.
                controller.SetCellValue("cennik_kontr_rodzaj", "Detal");
                Assert.Equal("Detal", Change(pricing, "id_ks_waluta", DBNull.Value));
                Assert.Contains("Wypełnij rodzaj waluty!", Dialogs);
                Assert.Equal("", Change(pricing, "id_ks_waluta", currency));
                controller.CancelEdit();
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kro_zlec WHERE id = :o", "o", offer);
                EdenHost.Execute("DELETE FROM ks_waluta WHERE id = :w", "w", currency);
            }
        }
    }
}
