/*
 * Scales sizes that were laid out at 96 DPI to the screen's DPI. The factor is measured from the
 * screen once, then cached and used by every Scale overload. Integer results are rounded, while
 * float results are multiplied exactly. ScaleBack undoes the float scaling.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Eden.Src.Utils
{
    /// <summary>
    /// Screen scaling: sizes laid out for 96 DPI are scaled by the screen's DPI.
    /// </summary>
    public static class LayoutHelper
    {
        /// <summary>
        /// Null until ScaleFactor is first read, and the value is then reused for the rest of the
        /// process.
        /// </summary>
        private static SizeF? scaleFactor;

        /// <summary>Screen DPI / 96, in each direction.</summary>
        public static SizeF ScaleFactor
        {
            get
            {
                if (scaleFactor == null)
                {
                    try
                    {
                        // A handle of IntPtr.Zero gives a Graphics for the whole screen.
                        using (var g = Graphics.FromHwnd(IntPtr.Zero))
                        {
                            // For example, 120 DPI gives 120 / 96 = 1.25.
                            scaleFactor = new SizeF(g.DpiX / 96f, g.DpiY / 96f);
                        }
                    }
                    catch (Exception)
                    {
                        // If the screen cannot be measured, scaling falls back to 1, which leaves
                        // sizes unchanged.
                        scaleFactor = new SizeF(1f, 1f);
                    }
                }
                return scaleFactor.Value;
            }
        }

        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        /// <summary>
        /// This must run before ScaleFactor is first read, because a value measured earlier stays
        /// cached.
        /// </summary>
        public static void SetProcessDpiAware()
        {
            // Calls are made only on Windows NT platforms, and a failing call is ignored.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            try { SetProcessDPIAware(); }
            catch (Exception) { }
        }

        /// <summary>The screen's scaling: a factor (1.25) or, with percentage, a percent (125).</summary>
        public static double GetWindowsScreenScalingFactor(bool percentage)
        {
            // Only the vertical factor is used, on the assumption that both directions match.
            double factor = ScaleFactor.Height;
            // For example, 1.25 is returned as 125.
            return percentage ? Math.Round(factor * 100) : factor;
        }

        /// <summary>
        /// Math.Round rounds halves to even. For example, 10 at 1.25 is 12.5, which becomes 12.
        /// </summary>
        public static int ScaleWidth(int width) => (int)Math.Round(width * ScaleFactor.Width);
        public static int ScaleHeight(int height) => (int)Math.Round(height * ScaleFactor.Height);
        public static short ScaleWidth(short width) => (short)ScaleWidth((int)width);
        public static short ScaleHeight(short height) => (short)ScaleHeight((int)height);
        public static float ScaleWidth(float width) => width * ScaleFactor.Width;
        public static float ScaleHeight(float height) => height * ScaleFactor.Height;

        public static Size Scale(Size size) => new Size(ScaleWidth(size.Width), ScaleHeight(size.Height));
        public static Point Scale(Point point) => new Point(ScaleWidth(point.X), ScaleHeight(point.Y));
        public static PointF Scale(PointF point) => new PointF(point.X * ScaleFactor.Width, point.Y * ScaleFactor.Height);
        /// <summary>
        /// Position and size are rounded separately, so the right edge can land one pixel away from
        /// a directly scaled edge.
        /// </summary>
        public static Rectangle Scale(Rectangle rect) => new Rectangle(Scale(rect.Location), Scale(rect.Size));
        public static RectangleF Scale(RectangleF rect) => new RectangleF(rect.X * ScaleFactor.Width, rect.Y * ScaleFactor.Height, rect.Width * ScaleFactor.Width, rect.Height * ScaleFactor.Height);

        /// <summary>Fonts are sized in points, which the screen already scales; a pixel font is scaled here.</summary>
        public static Font Scale(Font font)
        {
            // A null font is returned unchanged, and so is any font whose unit is not Pixel.
            if (font == null || font.Unit != GraphicsUnit.Pixel) return font;
            // This creates a new Font, which the caller then owns and must dispose.
            return new Font(font.FontFamily, font.Size * ScaleFactor.Height, font.Style, font.Unit, font.GdiCharSet);
        }

        public static PointF ScaleBack(PointF point) => new PointF(point.X / ScaleFactor.Width, point.Y / ScaleFactor.Height);
        public static RectangleF ScaleBack(RectangleF rect) => new RectangleF(rect.X / ScaleFactor.Width, rect.Y / ScaleFactor.Height, rect.Width / ScaleFactor.Width, rect.Height / ScaleFactor.Height);
    }
}
