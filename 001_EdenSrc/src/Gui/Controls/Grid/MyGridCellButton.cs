/*
 * Paints a custom drop-down button for grid cells. The base class draws the standard button first;
 * then its inside is covered with a diagonal gradient, and the glyph "6" is drawn near the center
 * in a Webdings font, colored by button state. One gradient brush is cached together with the
 * rectangle it was built for, and it is rebuilt only when the rectangle changes.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridCellButton : GridCellComboBoxButton
    {
        private readonly Font fontButton_6 = new Font("Webdings", 12);

        private readonly Brush enterBrush = new SolidBrush(Color.Black);
        private readonly Brush pressedBrush = new SolidBrush(Color.Green);
        private readonly Brush leaveBrush = new SolidBrush(Color.Navy);

        /// <summary>
        /// Built on the first draw. A gradient brush is tied to one rectangle, so backgroundRect
        /// records which rectangle it fits.
        /// </summary>
        private LinearGradientBrush backgroundBrush;
        private Rectangle backgroundRect;

        public MyGridCellButton(GridCellRendererBase owner):
            base(owner)
        {}

        public override void DrawButton(Graphics g, Rectangle rect, ButtonState buttonState, GridStyleInfo style)
        {
            if (backgroundBrush == null)
            {
                backgroundBrush = new LinearGradientBrush(rect,
                    DalvofenPar.GridHeaderDefaultCellGradient.BrushInfo.GradientColors[1],
                    DalvofenPar.GridHeaderDefaultCellGradient.BrushInfo.GradientColors[0],
                    LinearGradientMode.BackwardDiagonal);
                backgroundRect = rect;
            }

            // A new cell size needs a new brush. The old one is disposed first, so each rebuild
            // frees the brush it replaces.
            if (rect != backgroundRect)
            {
                backgroundBrush.Dispose();
                backgroundBrush = new LinearGradientBrush(rect,
                    DalvofenPar.GridHeaderDefaultCellGradient.BrushInfo.GradientColors[1],
                    DalvofenPar.GridHeaderDefaultCellGradient.BrushInfo.GradientColors[0],
                    LinearGradientMode.BackwardDiagonal);
                backgroundRect = rect;
            }

            base.DrawButton(g, rect, buttonState, style);

            // Inset by 2 pixels on each side. For example, a 20x16 button gets a 16x12 fill at
            // (X+2, Y+2), so the base border stays visible.
            g.FillRectangle(backgroundBrush,
                rect.X + 2,
                rect.Y + 2,
                rect.Width - 4,
                rect.Height - 4);

            // Any other state draws only the gradient, with no glyph.
            switch (buttonState)
            {
                case ButtonState.Normal:
                    g.DrawString("6", fontButton_6, leaveBrush, rect.X + rect.Width / 2 - 10, rect.Y + rect.Height / 2 - 11);
                    break;
                case ButtonState.Flat:
                    g.DrawString("6", fontButton_6, enterBrush, rect.X + rect.Width / 2 - 10, rect.Y + rect.Height / 2 - 11);
                    break;
                case ButtonState.Pushed:
                    // Pushed draws the glyph one pixel lower than the other states (offset 10
                    // instead of 11).
                    g.DrawString("6", fontButton_6, pressedBrush, rect.X + rect.Width / 2 - 10, rect.Y + rect.Height / 2 - 10);
                    break;
            }
        }
    }
}
