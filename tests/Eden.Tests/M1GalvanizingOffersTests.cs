/*
 * Checks the OCR01 offer panel's rule for adding an offer and how its OCR01SPEC lines panel
 * follows the selected offer. The test seeds one net ('N') register holding two offers, one of
 * them with id_ks_waluta set, and gives each a line. It tries adding with no year chosen, then
 * chooses the current year and the register on the tool strip and adds again, checking the new
 * row's defaults before cancelling. It then shows the lines under each offer in turn and checks
 * the price header and which of cena and cena_w is hidden.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The galvanizing offers OCR01 (adding asks for a year chosen on the tool strip, a new offer takes the year and register
    /// chosen there) and their lines OCR01SPEC below: the price labelled by the register chosen on OCR01's tool strip
    /// (net or gross), the currency price shown instead for an offer in a currency.</summary>
    [Collection("Eden")]
    public class M1GalvanizingOffersTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Ocr01AddsInTheYearAndRegisterChosenAndItsLinesFollowTheRegisterAndCurrency()
        {
            EdenHost.Connect();
            // The year comes from the clock, and it is the value chosen on the tool strip that the
            // new offer must take.
            var year = DateTime.Now.Year;
            var register = Id("INSERT INTO ocynk.oc_rejestry (rejestr, netto_brutto) VALUES ('OF-N', 'N')");
            var local = Id("INSERT INTO ocynk.oc_oferta (rok_kal, id_oc_rejestry, numer) VALUES (2033, :r, 1)", "r", register);
            var foreign = Id("INSERT INTO ocynk.oc_oferta (rok_kal, id_oc_rejestry, numer, id_ks_waluta) VALUES (2033, :r, 2, 1)", "r", register);
            EdenHost.Execute("INSERT INTO ocynk.oc_oferta_spec (id_oc_oferta, lporz, nazwa, cena) VALUES (:o, 1, 'Konstrukcja', 2.5), (:f, 1, 'Balustrada', 3)",
                "o", local, "f", foreign);
            var panel = M1Shipped.Open("edenocr01", "OCR01");
            try
            {
                // Cleared first so the assertion reads only the dialogs this click raises.
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDADD", "OK");
                Assert.Contains("Nie można dodawać oferty. Najpierw wybierz właściwy rok.", string.Join(" | ", EdenHost.Dialogs));
                // The refused add leaves the panel out of edit mode.
                Assert.False(panel.ControlPanelController.IsEdit);
                ((ToolStripComboBox)EdenPanels.FindItem(panel, "OCR01_rok_kal")).ComboBox.SelectedValue = year.ToString();
                ((ToolStripComboBox)EdenPanels.FindItem(panel, "OCR01_id_oc_rejestry")).ComboBox.SelectedValue = register.ToString();
                EdenHost.Dialogs.Clear();
                // AddNew runs inside WithAnswers so any dialog it raises is answered OK; IsEdit
                // then shows the add was accepted, with the dialogs as the failure text.
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.AddNew(); return true; }, "OK");
                Assert.True(panel.ControlPanelController.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal(year, Convert.ToInt32(panel.ControlPanelController.GetCellValue("rok_kal")));
                Assert.Equal(register, Convert.ToInt64(panel.ControlPanelController.GetCellValue("id_oc_rejestry")));
                // Cancelling drops the new offer, so only the seeded rows stay in the database.
                panel.ControlPanelController.CancelEdit();
                var lines = M1Shipped.Spec(panel, local, "M1OCR01SPEC", "OCR01SPEC");
                Application.DoEvents();
                Assert.Equal("Konstrukcja", Convert.ToString(lines.ControlPanelController.GetCellValue("nazwa")));
                // Register OF-N is net ('N'), so the price header is the net one.
                Assert.Equal("Cena netto [kg]", lines.Grid.GridBoundColumns["cena"].HeaderText);
                Assert.False(lines.Grid.Model.HideCols["cena"]);
                Assert.True(lines.Grid.Model.HideCols["cena_w"]);
                // An offer in a currency shows the currency price instead.
                EdenPanels.SelectRow(panel, "id", foreign);
                // After another offer is selected, the lines are reloaded explicitly so the panel
                // shows that offer's line before its columns are checked.
                lines.ControlPanelController.ReloadData(true, true);
                Application.DoEvents();
                Assert.Equal("Balustrada", Convert.ToString(lines.ControlPanelController.GetCellValue("nazwa")));
                Assert.True(lines.Grid.Model.HideCols["cena"]);
                Assert.False(lines.Grid.Model.HideCols["cena_w"]);
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
