using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The glass a tab's edit pane is painted with (MyPictureBox, GlassEffectPainter), drawn as the pane shows it.</summary>
    [Collection("Eden")]
    public class PanelPaintingTests
    {
        [Fact]
        public void Sr01sPanePaintsAtTheSizeItsWindowGivesItWhereLibgdiplusRefusesTheReflectionsRegion()
        {
            var panel = M1Shipped.Open("edensr01glass", "SR01");
            // The window grown as on a large screen: the pane below the grid grows past what libgdiplus makes a region
            // of (262144 bytes, one bit a pixel), as a maximized window or its divider dragged up makes it.
            panel.MyForm.Size = new Size(2800, 1300);
            Application.DoEvents();
            var box = panel.MyForm.TabControl.SelectedTab.Controls.Find("pictureBox", true).OfType<MyPictureBox>().Single();
            Assert.True(box.Width * box.Height / 8 > 262144, box.Size.ToString());

            using (var page = new Bitmap(box.Width, box.Height))
            {
                box.DrawToBitmap(page, box.ClientRectangle);
                Assert.Equal(255, page.GetPixel(box.Width / 2, box.Height / 2).A);
            }
            panel.MyForm.Dispose();
        }
    }
}
