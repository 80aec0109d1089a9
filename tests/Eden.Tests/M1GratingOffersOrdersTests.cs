using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The gratings' offers (PRR01) edited on their shipped tab: their own rules at edit and save, their field rules.</summary>
    [Collection("Eden")]
    public class M1GratingOffersOrdersTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static void BeginEdit(MyControlPanel panel, long id)
        {
            EdenPanels.SelectRow(panel, "id", id);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; }, "OK");
        }

        /// <summary>The panel's own standard tool strip (its map panel below it has one too).</summary>
        private static Control OwnStrip(MyControlPanel panel, Control root)
        {
            if (root is ToolStrip strip && strip.Items.Find("TBSTDSAVE", true).Any(i => ((IEdenClickable)i).MyControlPanel == panel))
                return root;
            return root.Controls.Cast<Control>().Select(c => OwnStrip(panel, c)).FirstOrDefault(c => c != null);
        }

        private static void Save(MyControlPanel panel)
        {
            EdenHost.Dialogs.Clear();
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.Click(OwnStrip(panel, panel), "TBSTDSAVE", "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
        }

        [Fact]
        public void Prr01OpensWithItsButtonsMovedBesideTheTransportPhoneAndTheAmountThatShowTheOffersValues()
        {
            EdenHost.Connect();
            var offer = Id("INSERT INTO kraty.kro_zlec (status, transport_telefon, kwota_d_s) VALUES (0, '600100200', 12.5)");
            var panel = M1Shipped.Open("edenprr01open", "PRR01");
            try
            {
                Assert.DoesNotContain("Błąd", Dialogs);
                EdenPanels.SelectRow(panel, "id", offer);
                var phone = DalvofenBuilder.FindBottomControl(panel, "transport_telefon");
                var amount = DalvofenBuilder.FindBottomControl(panel, "kwota_d_s");
                Assert.Equal("600100200", phone.Text);
                Assert.Equal(12.5m, Convert.ToDecimal(((MyTextBox)amount).Value));
                Assert.All(new[] { "BPRR01KONTR", "BPRR01KONTRW", "BPRR01DODT" }, b => Assert.Same(phone.Parent, DalvofenBuilder.FindBottomControl(panel, b).Parent));
                Assert.All(new[] { "BPRR01BLOK", "BPRR01BLOKA" }, b => Assert.Same(amount.Parent, DalvofenBuilder.FindBottomControl(panel, b).Parent));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kro_zlec WHERE id = :a", "a", offer);
            }
        }

        [Fact]
        public void Prr01EditingALockedOfferSaysItsValidityHasPassedAndLocksTheColumnsItsParameterRowLists()
        {
            EdenHost.Connect();
            EdenHost.Execute("INSERT INTO kraty.parametry_kalkulacji_spec (nazwa_pola, display) VALUES ('PRR01', '$kwota_d_s$,$typ_cennik$')");
            var locked = Id("INSERT INTO kraty.kro_zlec (status, data_zlec, data_waznosci, kwota_d_s) VALUES (1, '2026-01-05', '2026-01-12', 10)");
            var open = Id("INSERT INTO kraty.kro_zlec (status, data_zlec, data_waznosci) VALUES (0, current_date, current_date + 7)");
            var panel = M1Shipped.Open("edenprr01lock", "PRR01");
            try
            {
                BeginEdit(panel, locked);
                Assert.Contains("Oferta nieważna od 2026-01-13", Dialogs);
                Assert.True(panel.PanelParams.Columns["kwota_d_s"].ReadOnly);
                Assert.True(panel.PanelParams.Columns["typ_cennik"].ReadOnly);
                panel.ControlPanelController.CancelEdit();

                BeginEdit(panel, open);
                Assert.Equal("", Dialogs);
                Assert.False(panel.PanelParams.Columns["kwota_d_s"].ReadOnly);
                panel.ControlPanelController.CancelEdit();
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kro_zlec WHERE id IN (:a, :b); DELETE FROM kraty.parametry_kalkulacji_spec WHERE nazwa_pola = 'PRR01'", "a", locked, "b", open);
            }
        }

        [Fact]
        public void Prr01SaveRefusesACalculationWithoutItsAmountAndTheFieldRulesSetValidityAndDeliveryTerms()
        {
            EdenHost.Connect();
            var offer = Id("INSERT INTO kraty.kro_zlec (status, data_zlec, typ_kalk) VALUES (0, current_date, 1)");
            var panel = M1Shipped.Open("edenprr01save", "PRR01");
            try
            {
                BeginEdit(panel, offer);
                var controller = panel.ControlPanelController;
                controller.SetCellValue("data_zlec", new DateTime(2026, 3, 2));
                controller.RunAlgorCv(3, "data_zlec");
                controller.SetCellValue("transport_nasz", true);
                controller.RunAlgorCv(3, "transport_nasz");
                Assert.Equal(new DateTime(2026, 3, 9), Convert.ToDateTime(controller.GetCellValue("data_waznosci")));
                Assert.Equal("DAP", controller.GetCellValue("warunki_dostawy"));
                // A new price-list type drops the customer kind; the foreign-currency type asks for the currency.
                controller.SetCellValue("cennik_kontr_rodzaj", "HURT");
                controller.RunAlgorCv(1, "typ_cennik");
                controller.SetCellValue("typ_cennik", (short)4);
                controller.RunAlgorCv(3, "typ_cennik");
                Assert.True(controller.GetCellValue("cennik_kontr_rodzaj") is DBNull || controller.GetCellValue("cennik_kontr_rodzaj") == null);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { controller.RunAlgorCv(3, "id_ks_waluta"); return true; }, "OK");
                Assert.Contains("Wypełnij rodzaj waluty!", Dialogs);
                // The transport's contact person brings the phone chosen with it into an empty phone field.
                panel.MyForm.SaveView(":OS_TEL", "600100200");
                controller.SetCellValue("transport_osoba", "Jan Nowak");
                controller.RunAlgorCv(3, "transport_osoba");
                Assert.Equal("600100200", controller.GetCellValue("transport_telefon"));

                Save(panel);
                Assert.Contains("Uzupełnij kwotę kalkulacji kwota", Dialogs);
                Assert.Equal("", EdenHost.Scalar("SELECT coalesce(warunki_dostawy, '') FROM kraty.kro_zlec WHERE id = :o", "o", offer));

                controller.SetCellValue("kwota", 125m);
                Save(panel);
                Assert.Equal("DAP 2026-03-09 125.00", EdenHost.Scalar("SELECT warunki_dostawy || ' ' || data_waznosci || ' ' || kwota FROM kraty.kro_zlec WHERE id = :o", "o", offer));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kro_zlec WHERE id = :o", "o", offer);
            }
        }
    }
}
