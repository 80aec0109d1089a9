/*
 * Logs in a new user, opens the KSSRODKI tab of the S1 module, clicks the standard add item, fills
 * the inventory number and name, and saves. It then checks that the panel left edit mode and that
 * the row reached st_stewi. The finally block disposes the form and deletes the 'ST/77' row even
 * when an assertion fails.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 011's asset card KSSRODKI: a new card added from its tab's TBSTD items (its A05 draws the new card).</summary>
    [Collection("Eden")]
    public class S1AssetCardAddTests
    {
        [Fact]
        public void KssrodkiAddsAnAssetCard()
        {
            EdenHost.LogInNewUser("edenkssrodki", "Ola Środki", "Srod#2026ki", "Firma Środków", null, "DEM", 1);
            var panel = EdenPanels.OpenModuleTab("MMMODS1", "MMS1KSSRODKI", "KSSRODKI");
            try
            {
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDADD", "OK");
                Assert.True(panel.ControlPanelController.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                panel.ControlPanelController.SetCellValue("nrinw", "ST/77");
                panel.ControlPanelController.SetCellValue("nazwa", "Koparka");
                // The form is made the active window and the grid focused before the save click,
                // and the active window is reset afterwards. Each assertion's message joins the
                // collected dialog texts, so a failure shows what the panel reported.
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                panel.Grid.Focus();
                EdenPanels.Click(panel, "TBSTDSAVE", "OK");
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                Assert.False(panel.ControlPanelController.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal("Koparka", EdenHost.Scalar("SELECT nazwa FROM st_stewi WHERE nrinw = 'ST/77'"));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM st_stewi WHERE nrinw = 'ST/77'");
            }
        }
    }
}
