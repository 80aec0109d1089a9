/*
 * Checks the KA09 print item: with a VAT-7 declaration whose version has no print it shows the
 * refusal dialog, and with version 13 selected it adds the VAT713 report window to the panel's
 * form or tab.
 */
using System.Windows.Forms;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's KA09DRU: the VAT-7 declaration's print of its form version, from its item on KA09's tool strip.</summary>
    [Collection("Eden")]
    public class F1VatDeclarationPrintTests
    {
        [Fact]
        public void Ka09druOpensThePrintOfTheDeclarationsVersionAndRefusesAnUnknownOne()
        {
            F1AlgorTests.LogIn();
            // Both declarations differ only in version and month; version 99 is the one the print
            // has no report for.
            var known = F1AlgorTests.Id("INSERT INTO ks_vat7 (wersja, rok, mc, status) VALUES ('VAT-7(13)', 2061, 4, 'S')");
            var unknown = F1AlgorTests.Id("INSERT INTO ks_vat7 (wersja, rok, mc, status) VALUES ('VAT-7(99)', 2061, 5, 'S')");
            var panel = F1AlgorTests.OpenPanel("MMF1KA09", "KA09");

            EdenPanels.SelectRow(panel, "id", unknown);
            EdenPanels.Click(panel, "F1KA09DRU", "OK");
            Assert.Equal("Księgowość: \nBrak właściwej wersji wydruku!", string.Join(" | ", EdenHost.Dialogs));

            EdenPanels.SelectRow(panel, "id", known);
            // Cleared so that a failure of the second click shows only its own dialogs in the
            // assertion message.
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "F1KA09DRU");
            // The report window of version 13's print, VAT713, opens beside the panel.
            Control parent = panel.Parent;
            // Climbs from the panel to its nearest form or tab page, where the report window is
            // added as a named control.
            while (!(parent is Form || parent is TabPage))
            {
                parent = parent.Parent;
            }
            Assert.True(parent.Controls.ContainsKey("KA09_VAT713"), string.Join(" | ", EdenHost.Dialogs));
            Assert.False(parent.Controls.ContainsKey("KA09_VAT714"));
            EdenHost.Execute("DELETE FROM ks_vat7 WHERE id IN (:a, :b)", "a", known, "b", unknown);
            panel.MyForm.Dispose();
        }
    }
}
