using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Eden.Src.Gui
{
    /// <summary>
    /// The colours of a grid row kind (iksys.grid_color: kolor, kolor2 for the gradient, kolor3
    /// for the text): its brush, and darker brushes for the current row with and without focus.
    /// </summary>
    public class MyGridBrushInfo
    {
        public MyGridBrushInfo(Color color1, Color color2, Color textColor)
            : this(color1, color2, textColor, GradientStyle.Vertical)
        {
        }

        public MyGridBrushInfo(Color color1, Color color2, Color textColor, GradientStyle gradientStyle)
        {
            TextColor = textColor;
            BrushInfo = new BrushInfo(gradientStyle, color1, color2);
            BrushInfoCurrentRow = new BrushInfo(gradientStyle, ControlPaint.Dark(color1, 0.1f), ControlPaint.Dark(color2, 0.1f));
            BrushInfoCurrentRowNotFocussed = new BrushInfo(gradientStyle, ControlPaint.Dark(color1, 0.03f), ControlPaint.Dark(color2, 0.03f));
        }

        public BrushInfo BrushInfo { get; private set; }
        public BrushInfo BrushInfoCurrentRow { get; private set; }
        public BrushInfo BrushInfoCurrentRowNotFocussed { get; private set; }
        public Color TextColor { get; private set; }
    }
}
