using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Eden.Tests
{
    /// <summary>How a shipped panel's tool strips lay out their items as the program builds and shows them.</summary>
    [Collection("Eden")]
    public class ToolStripLayoutTests
    {
        /// <summary>
        /// SR01's tab opened, for the first time, after another tab of M1's form (Dokumenty magazynowe, then Faktury
        /// sprzedaży): built hidden and then shown, its strips show their items side by side, the rest in the overflow.
        /// </summary>
        [Fact]
        public void ItemsOfSalesInvoicesStripsStandApartWhenTheirTabOpensAfterAnother()
        {
            var form = M1Shipped.Open("edenstrips", "MR01").MyForm;
            try
            {
                var panel = EdenPanels.OpenTab(form, "MMSR01", "SR01");
                Application.DoEvents();
                foreach (var strip in panel.ToolStrips)
                {
                    var shown = strip.Items.Cast<ToolStripItem>().Where(i => i.Placement == ToolStripItemPlacement.Main && i.Available).ToList();
                    var over = from a in shown from b in shown.Skip(shown.IndexOf(a) + 1) where a.Bounds.IntersectsWith(b.Bounds) select a.Text + " " + a.Bounds + " / " + b.Text + " " + b.Bounds;
                    Assert.Empty(over);
                }
                Assert.Contains(panel.ToolStrips.SelectMany(s => s.Items.Cast<ToolStripItem>()), i => i.Placement == ToolStripItemPlacement.Overflow);
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}
