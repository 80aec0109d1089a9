/*
 * Edits a single row of the contractors' price list: setting id_kontr_perso and running its column
 * rule 3 must fill f_id_kontr_perso with the same value, and the toolbar save must then write the
 * new contractor to kraty.sl_cennik without any dialog.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The contractors' gratings price list (PRS07K) edited: its contractor rule, run from its column, and the save.</summary>
    [Collection("Eden")]
    public class M1GratingContractorPriceListTests
    {
        [Fact]
        public void Prs07kContractorChosenOnARowIsShownInItsContractorColumnAndSaved()
        {
            EdenHost.Connect();
            // Truncating before and after the test leaves the panel with only this test's row, and
            // leaves the table empty afterwards.
            EdenHost.Execute("TRUNCATE kraty.sl_cennik");
            var row = Convert.ToInt64(EdenHost.Scalar("INSERT INTO kraty.sl_cennik (rodzaj, oczkox, oczkoy, id_kontr_perso) VALUES ('KW', 30, 100, 7) RETURNING id"));
            var panel = M1Shipped.Open("edenprs07kc", "PRS07K");
            var controller = panel.ControlPanelController;
            try
            {
                EdenPanels.SelectRow(panel, "id", row);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
                controller.SetCellValue("id_kontr_perso", 8L);
                controller.RunAlgorCv(3, "id_kontr_perso");
                Assert.Equal(8L, Convert.ToInt64(controller.GetCellValue("f_id_kontr_perso")));

                // The form's window is made active and the grid is focused for the save click, and
                // the active window is reset afterwards.
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                panel.Grid.Focus();
                EdenPanels.Click(panel, "TBSTDSAVE", "OK");
                PanelAddTests.SetActiveWindow(IntPtr.Zero);

                // Dialogs were cleared before the edit began, so any text here came from the edit
                // or the save.
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal(8L, Convert.ToInt64(EdenHost.Scalar("SELECT id_kontr_perso FROM kraty.sl_cennik WHERE id = :r", "r", row)));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("TRUNCATE kraty.sl_cennik");
            }
        }
    }
}
