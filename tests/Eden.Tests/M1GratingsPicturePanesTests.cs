using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The gratings' picture panes (235_m1_gratings_picture_panes.sql): tabs below the offers PRR01 and the orders PRR02 drawn by their own scripts.</summary>
    [Collection("Eden")]
    public class M1GratingsPicturePanesTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        [Fact]
        public void Prr01cmoTabDrawsTheMaterialsPriceTitleOnItsCanvasAndKeepsItAsTheOfferRowMoves()
        {
            EdenHost.Connect();
            var first = EdenHost.Scalar("INSERT INTO kraty.kro_zlec (typ_cennik) VALUES (1) RETURNING id");
            var second = EdenHost.Scalar("INSERT INTO kraty.kro_zlec (typ_cennik) VALUES (2) RETURNING id");
            var offers = M1Shipped.Open("edenkratyobraz", "PRR01");
            try
            {
                EdenPanels.SelectRow(offers, "id", first);
                EdenHost.Dialogs.Clear();

                // The pane is built as a user first shows its tab: PRR01CMO hands on to PRR02CMO.
                var pane = EdenPanels.ShowTab(offers, "PRR01CMO");
                Application.DoEvents();

                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                Assert.Same(offers.MyForm, pane.MyForm);
                Assert.Contains(pane, offers.MyForm.ListControlPanel);
                var canvas = pane.PictureBox;
                Assert.True(canvas.Visible && canvas.Dock == DockStyle.Top && canvas.Height == 600, canvas.Bounds + " " + canvas.Dock);
                var title = canvas.PainterParams.Single(p => p.IsText);
                Assert.Equal("Obliczenie ceny materiałów", title.TextLabel);
                Assert.Equal(new PointF(20, 10), title.PointText);
                // Verdana, 9, regular (the machine's fonts may stand in for the family).
                Assert.Equal(9f, title.FontText.Size);
                Assert.Equal(FontStyle.Regular, title.FontText.Style);
                Assert.Equal(Color.FromArgb(255, 128, 48, 16), ((SolidBrush)title.ColorText).Color);

                // Another offer: the pane is drawn again with the same single title, still with no error box.
                EdenPanels.SelectRow(offers, "id", second);
                Application.DoEvents();
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                Assert.Equal("Obliczenie ceny materiałów", canvas.PainterParams.Single(p => p.IsText).TextLabel);
            }
            finally
            {
                offers.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kro_zlec WHERE id IN (:a, :b)", "a", first, "b", second);
            }
        }
    }
}
