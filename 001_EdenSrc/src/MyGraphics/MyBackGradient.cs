/*
 * Paints a label's background as a linear gradient between two colors, then draws a 3D border over
 * it. Each appearance setter stores its value in a protected field and calls Invalidate, so the
 * next paint pass, OnPaintBackground, reads those fields and redraws. The constructor sets both
 * colors and replaces the field defaults for border and gradient direction.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing.Design;
namespace Eden.Src.MyGraphics
{
    public class MyBackGradient:Label
    {
        protected LinearGradientMode lgm = LinearGradientMode.ForwardDiagonal;
        protected Border3DStyle b3dstyle = Border3DStyle.Bump;

        protected Color gradientColorOne = Color.White;
        protected Color gradientColorTwo = Color.Blue;
        [
        DefaultValue(typeof(Color), "White"),
        Description("The first gradient color."),
        Category("Appearance"),
        ]
        public Color GradientColorOne
        {
            get { return gradientColorOne; }
            // Invalidate schedules a repaint, so a new color shows without the caller forcing one.
            set { gradientColorOne = value; Invalidate(); }
        }

        [
       DefaultValue(typeof(Color), "Blue"),
       Description("The second gradient color."),
       Category("Appearance"),
       ]
        public Color GradientColorTwo
        {
            get { return gradientColorTwo; }
            set { gradientColorTwo = value; Invalidate(); }
        }




        [
       DefaultValue(typeof(LinearGradientMode), "ForwardDiagonal"),
       Description("Gradient Mode"),
       Category("Appearance"),
       ]
        public LinearGradientMode GradientMode
        {
            get { return lgm; }
            set { lgm = value; Invalidate(); }
        }


        [
       DefaultValue(typeof(Border3DStyle), "Bump"),
       Description("BorderStyle"),
       Category("Appearance"),
       ]
        public Border3DStyle BorderStyle
        {
            get { return b3dstyle; }
            set { b3dstyle = value; Invalidate(); }
        }


        [

       Browsable(false),
       EditorBrowsable(EditorBrowsableState.Never),
       ]
        public override Color BackColor
        {
            // The background color always reads as empty and assignments are dropped, since the
            // gradient covers the whole background; the attributes hide it from the property grid
            // and code completion.
            get { return Color.Empty; }
            set { }
        }

        public MyBackGradient(Color color1, Color color2)
        {
            GradientColorOne = color1;
            GradientColorTwo = color2;
            Dock = DockStyle.None;
            Location = new Point(0, 0);
            Size = new Size(500, 500);
            // These go through the setters, so they replace the field initializers with an Adjust
            // border and a top-to-bottom gradient.
            BorderStyle = Border3DStyle.Adjust;
            GradientMode = LinearGradientMode.Vertical;

        }

        protected override void OnPaintBackground(PaintEventArgs canvas)
        {
            Graphics graphics = canvas.Graphics;
            Rectangle rect = new Rectangle(0, 0, Width, Height);
            // A LinearGradientBrush cannot be built from a rectangle with zero width or height, so
            // a collapsed control paints nothing.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }

            using (LinearGradientBrush brush = new LinearGradientBrush(rect, gradientColorOne, gradientColorTwo, lgm))
            {
                graphics.FillRectangle(brush, rect);
            }


            // Drawn after the fill so the border stays visible on top of the gradient.
            ControlPaint.DrawBorder3D(graphics, rect, b3dstyle);
        }

    }
}
