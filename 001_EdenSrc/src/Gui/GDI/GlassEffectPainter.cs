/*
 * Paints rounded-rectangle glass-style panels with GDI+ gradient and solid brushes. The public
 * PaintGlass can centre the box in a parent, then hands off to a private PaintGlass. That method
 * draws either an edge-glow gradient with two translucent reflection bands or an opaque fill with
 * a border. The numbered PaintGlass variants are independent alternatives that differ in colours
 * and in how wide a band the gradient blends over. Most of them build their outline with
 * GetRoundRect.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Eden.Src.Gui.GDI
{
    public static class GlassEffectPainter
    {
        /// <summary>
        /// With parentCenter the box keeps its size but moves to the parent's horizontal centre, a
        /// third of the way down. For example, a 200x100 box in a 600x400 parent lands at
        /// (200,100). Corner radius 10 is fixed here, and shadow width is left to the default.
        /// </summary>
        public static void PaintGlass(Graphics g, RectangleF bounds, Color baseColor, Color borderColor, bool reflection, Control parent, bool parentCenter = false)
        {
            var scaledBounds = parentCenter ? new RectangleF(new PointF((parent.Width - bounds.Width) / 2, (parent.Height - bounds.Height) / 3), bounds.Size) : bounds;
            PaintGlass(g, scaledBounds, baseColor, borderColor, reflection, 10, 0);
        }


        /// <summary>
        /// A shadowWidthDef above zero overrides the default shadow width, which is 6 with
        /// reflection and 2 without.
        /// </summary>
        private static void PaintGlass(Graphics g, RectangleF bounds, Color baseColor, Color borderColor, bool reflection, int round, int shadowWidthDef)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int shadowWidth = reflection ? 6 : 2;
            if (shadowWidthDef > 0)
            {
                shadowWidth = shadowWidthDef;
            }
            // These become FocusScales: the centre colour holds over this share of the box and
            // blends to the edge colour over 2*shadowWidth on each side. For example, width 200
            // and shadow 6 give 1 - 24/200 = 0.88, a 12-pixel band per side. The ratio stays
            // positive only while each side exceeds 4*shadowWidth.
            float shadowRatioX = 1 - (shadowWidth * 4 / bounds.Width);
            float shadowRatioY = 1 - (shadowWidth * 4 / bounds.Height);
            GraphicsPath pathShadow = GetRoundRect(bounds.X, bounds.Y, bounds.Width, bounds.Height, round);

            if (reflection)
            {
                // Transparent centre with the border colour at alpha 140 on the edge, so only a
                // rim glows; baseColor is not drawn in this branch.
                using (var brush = new PathGradientBrush(pathShadow))
                {
                    brush.CenterColor = Color.Transparent;
                    brush.SurroundColors = new[] { Color.FromArgb(140, borderColor) };
                    brush.FocusScales = new PointF(shadowRatioX, shadowRatioY);
                    g.FillPath(brush, pathShadow);
                }
                // The first band lights the box's left part inside an ellipse centred on its left
                // edge. The second, with outer set, lights the part lying beyond a wider ellipse,
                // so the two bands do not overlap.
                DrawReflection(g, bounds, pathShadow, 0.4f, 0.2f, false);
                DrawReflection(g, bounds, pathShadow, 0.85f, 0.4f, true);
            }
            else
            {
                // FromArgb(255, ...) forces baseColor fully opaque whatever its own alpha; the
                // border is a 2-pixel pen at alpha 100.
                using (var fill = new SolidBrush(Color.FromArgb(255, baseColor)))
                {
                    g.FillPath(fill, pathShadow);
                }
                using (var pen = new Pen(Color.FromArgb(100, borderColor), 2))
                {
                    g.DrawPath(pen, pathShadow);
                }
            }
            pathShadow.Dispose();
        }

        private static void RandomPaint(Graphics g, RectangleF bounds)
        {
            System.Random r = new System.Random();
            SolidBrush brush;
            int circleCount;
            int x = (int)(bounds.Width);
            int y = (int)(bounds.Height);
            circleCount = (300 * x / 1050 * y / 900);
            for (int n = 0; n < circleCount; n++)
            {
                brush = new SolidBrush(Color.FromArgb(r.Next(255), r.Next(255), r.Next(255)));
                g.FillEllipse(brush, r.Next(x), r.Next(y), 2, 2);
            }
        }

        /// <summary>
        /// Two passes over the same outline. The first runs from a baseColor centre at alpha 120 to
        /// a transparent edge over a 12-pixel band. The second runs from a transparent centre to a
        /// baseColor rim at alpha 120 over a 4-pixel band.
        /// </summary>
        public static void PaintGlass0(Graphics g, RectangleF bounds, Color baseColor, Color borderColor, int round)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int shadowWidth = 6;
            float shadowRatioX = 1 - (shadowWidth * 4 / bounds.Width);
            float shadowRatioY = 1 - (shadowWidth * 4 / bounds.Height);
            GraphicsPath pathShadow = GetRoundRect(bounds.X, bounds.Y, bounds.Width, bounds.Height, round);
            using (var brush = new PathGradientBrush(pathShadow))
            {
                brush.CenterColor = Color.FromArgb(120, baseColor);
                brush.SurroundColors = new[] { Color.Transparent };
                brush.FocusScales = new PointF(shadowRatioX, shadowRatioY);
                g.FillPath(brush, pathShadow);
            }
            shadowWidth = 2;
            shadowRatioX = 1 - (shadowWidth * 4 / bounds.Width);
            shadowRatioY = 1 - (shadowWidth * 4 / bounds.Height);
            using (var brush = new PathGradientBrush(pathShadow))
            {
                brush.CenterColor = Color.Transparent;
                brush.SurroundColors = new[] { Color.FromArgb(120, baseColor) };
                brush.FocusScales = new PointF(shadowRatioX, shadowRatioY);
                g.FillPath(brush, pathShadow);
            }
            pathShadow.Dispose();
        }

        /// <summary>
        /// Same first pass as PaintGlass0. The second pass rims in borderColor instead, over a
        /// 2-pixel band since shadowWidth is 1.
        /// </summary>
        public static void PaintGlass1(Graphics g, RectangleF bounds, Color baseColor, Color borderColor, int round)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int shadowWidth = 6;
            float shadowRatioX = 1 - (shadowWidth * 4 / bounds.Width);
            float shadowRatioY = 1 - (shadowWidth * 4 / bounds.Height);
            GraphicsPath pathShadow = GetRoundRect(bounds.X, bounds.Y, bounds.Width, bounds.Height, round);
            using (var brush = new PathGradientBrush(pathShadow))
            {
                brush.CenterColor = Color.FromArgb(120, baseColor);
                brush.SurroundColors = new[] { Color.Transparent };
                brush.FocusScales = new PointF(shadowRatioX, shadowRatioY);
                g.FillPath(brush, pathShadow);
            }
            shadowWidth = 1;
            shadowRatioX = 1 - (shadowWidth * 4 / bounds.Width);
            shadowRatioY = 1 - (shadowWidth * 4 / bounds.Height);
            using (var brush = new PathGradientBrush(pathShadow))
            {
                brush.CenterColor = Color.Transparent;
                brush.SurroundColors = new[] { Color.FromArgb(120, borderColor) };
                brush.FocusScales = new PointF(shadowRatioX, shadowRatioY);
                g.FillPath(brush, pathShadow);
            }
            pathShadow.Dispose();
        }

        /// <summary>
        /// Rim only: 8/Width leaves a 4-pixel band per side blending from transparent to
        /// borderColor at alpha 170.
        /// </summary>
        public static void PaintGlass2(Graphics g, RectangleF bounds, Color baseColor, Color borderColor, int round)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float shadowRatioX = 1 - (8 / bounds.Width);
            float shadowRatioY = 1 - (8 / bounds.Height);
            GraphicsPath pathShadow = GetRoundRect(bounds.X, bounds.Y, bounds.Width, bounds.Height, round);
            using (var brush = new PathGradientBrush(pathShadow))
            {
                brush.CenterColor = Color.Transparent;
                brush.SurroundColors = new[] { Color.FromArgb(170, borderColor) };
                brush.FocusScales = new PointF(shadowRatioX, shadowRatioY);
                g.FillPath(brush, pathShadow);
            }
            pathShadow.Dispose();
        }

        /// <summary>
        /// 24/Width gives a 12-pixel band per side, fading baseColor from alpha 150 in the middle
        /// to alpha 20 at the edge.
        /// </summary>
        public static void PaintGlass3(Graphics g, RectangleF bounds, Color baseColor, Color borderColor, int round)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float shadowRatioX = 1 - (24 / bounds.Width);
            float shadowRatioY = 1 - (24 / bounds.Height);
            GraphicsPath pathShadow = GetRoundRect(bounds.X, bounds.Y, bounds.Width, bounds.Height, round);
            using (var brush = new PathGradientBrush(pathShadow))
            {
                brush.CenterColor = Color.FromArgb(150, baseColor);
                brush.SurroundColors = new[] { Color.FromArgb(20, baseColor) };
                brush.FocusScales = new PointF(shadowRatioX, shadowRatioY);
                g.FillPath(brush, pathShadow);
            }
            pathShadow.Dispose();
        }

        /// <summary>
        /// As PaintGlass3, but the edge fades to borderColor at alpha 20.
        /// </summary>
        public static void PaintGlass4(Graphics g, RectangleF bounds, Color baseColor, Color borderColor, int round)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float shadowRatioX = 1 - (24 / bounds.Width);
            float shadowRatioY = 1 - (24 / bounds.Height);
            GraphicsPath pathShadow = GetRoundRect(bounds.X, bounds.Y, bounds.Width, bounds.Height, round);
            using (var brush = new PathGradientBrush(pathShadow))
            {
                brush.CenterColor = Color.FromArgb(150, baseColor);
                brush.SurroundColors = new[] { Color.FromArgb(20, borderColor) };
                brush.FocusScales = new PointF(shadowRatioX, shadowRatioY);
                g.FillPath(brush, pathShadow);
            }
            pathShadow.Dispose();
        }

        /// <summary>
        /// As PaintGlass3, but the edge fades to fully transparent.
        /// </summary>
        public static void PaintGlass5(Graphics g, RectangleF bounds, Color baseColor, Color borderColor, int round)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float shadowRatioX = 1 - (24 / bounds.Width);
            float shadowRatioY = 1 - (24 / bounds.Height);
            GraphicsPath pathShadow = GetRoundRect(bounds.X, bounds.Y, bounds.Width, bounds.Height, round);
            using (var brush = new PathGradientBrush(pathShadow))
            {
                brush.CenterColor = Color.FromArgb(150, baseColor);
                brush.SurroundColors = new[] { Color.Transparent };
                brush.FocusScales = new PointF(shadowRatioX, shadowRatioY);
                g.FillPath(brush, pathShadow);
            }
            pathShadow.Dispose();
        }


        /// <summary>
        /// A 4-pixel band per side blending from baseColor at alpha 170 to borderColor at alpha 70.
        /// </summary>
        public static void PaintGlass6(Graphics g, RectangleF bounds, Color baseColor, Color borderColor, int round)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float shadowRatioX = 1 - (8 / bounds.Width);
            float shadowRatioY = 1 - (8 / bounds.Height);
            GraphicsPath pathShadow = GetRoundRect(bounds.X, bounds.Y, bounds.Width, bounds.Height, round);
            using (var brush = new PathGradientBrush(pathShadow))
            {
                brush.CenterColor = Color.FromArgb(170, baseColor);
                brush.SurroundColors = new[] { Color.FromArgb(70, borderColor) };
                brush.FocusScales = new PointF(shadowRatioX, shadowRatioY);
                g.FillPath(brush, pathShadow);
            }
            pathShadow.Dispose();
        }

        /// <summary>
        /// The outline comes from fixed absolute points, independent of where bounds lies; bounds
        /// only sets the focus ratios.
        /// </summary>
        public static void PaintGlass7(Graphics g, RectangleF bounds, Color baseColor, Color borderColor, int round)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float shadowRatioX = 1 - (8 / bounds.Width);
            float shadowRatioY = 1 - (8 / bounds.Height);
            GraphicsPath pathShadow = new GraphicsPath();
            pathShadow.AddLine(300, 10, 350, 20);
            pathShadow.AddLine(320, 20, 450, 20);
            pathShadow.AddLine(450, 20, 480, 90);
            pathShadow.AddLine(480, 90, 550, 150);
            pathShadow.AddLine(550, 150, 480, 110);
            pathShadow.AddLine(480, 110, 450, 50);
            pathShadow.AddLine(450, 50, 300, 10);
            using (var brush = new PathGradientBrush(pathShadow))
            {
                // Color.Transparent is white with zero alpha, so this centre comes out as white at
                // alpha 20.
                brush.CenterColor = Color.FromArgb(20, Color.Transparent);
                // GDI+ assigns surround colours to the path's points in order and reuses the last
                // one for any points beyond the list.
                brush.SurroundColors = new[] { Color.FromArgb(20, Color.Blue), Color.Transparent, Color.FromArgb(20, Color.Green), Color.Red, Color.Transparent };
                brush.FocusScales = new PointF(shadowRatioX, shadowRatioY);
                g.FillPath(brush, pathShadow);
            }
            pathShadow.Dispose();
        }

        /// <summary>
        /// Draws a framed panel: white, gray and white 1-pixel outlines, each inset one pixel
        /// further. An opaque baseColor fill inset by 3 follows, with a borderColor rim gradient on
        /// top. Centring works as in the public PaintGlass.
        /// </summary>
        public static void PaintGlass41(Graphics g, RectangleF bounds, Color baseColor, Color borderColor, int round, Control parent, bool parentCenter = false)
        {
            bounds = parentCenter ? new RectangleF(new PointF((parent.Width - bounds.Width) / 2, (parent.Height - bounds.Height) / 3), bounds.Size) : bounds;
            GraphicsPath pathShadow = GetRoundRect(bounds.X, bounds.Y, bounds.Width, bounds.Height, 1);
            g.DrawPath(Pens.White, pathShadow);
            pathShadow.Dispose();
            pathShadow = GetRoundRect(bounds.X + 1, bounds.Y + 1, bounds.Width - 2, bounds.Height - 2, 1);
            using (var pen = new Pen(Brushes.Gray, 1))
            {
                g.DrawPath(pen, pathShadow);
            }
            pathShadow.Dispose();
            pathShadow = GetRoundRect(bounds.X + 2, bounds.Y + 2, bounds.Width - 4, bounds.Height - 4, 1);
            g.DrawPath(Pens.White, pathShadow);
            pathShadow.Dispose();
            pathShadow = GetRoundRect(bounds.X + 3, bounds.Y + 3, bounds.Width - 6, bounds.Height - 6, 1);
            using (var fill = new SolidBrush(Color.FromArgb(255, baseColor)))
            {
                g.FillPath(fill, pathShadow);
            }
            using (var brush = new PathGradientBrush(pathShadow))
            {
                brush.CenterColor = Color.Transparent;
                brush.SurroundColors = new[] { Color.FromArgb(120, borderColor) };
                // Fixed scales make the rim band grow with the box. For example, a 200x100 box
                // gets (1-0.94)*200/2 = 6 pixels per side horizontally and (1-0.88)*100/2 = 6
                // vertically.
                brush.FocusScales = new PointF(.94f, .88f);
                g.FillPath(brush, pathShadow);
            }
            pathShadow.Dispose();
        }

        /// <summary>
        /// dx and dy arrive as fractions of the box size and are converted to pixels. The ellipse
        /// is centred on the box's left edge, dx wide to each side and extending dy above and below
        /// the box. Without outer the filled region is the ellipse within the box. With outer, Xor
        /// then Intersect leaves the box minus the ellipse.
        /// </summary>
        private static void DrawReflection(Graphics g, RectangleF bounds, GraphicsPath path, float dx, float dy, bool outer)
        {
            dx = bounds.Width * dx;
            dy = bounds.Height * dy;
            var inner = new GraphicsPath();
            inner.AddEllipse(bounds.X - dx, bounds.Y - dy, dx * 2, bounds.Height + 2 * dy);
            var innerArea = new Region(inner);
            using (var reflection = new SolidBrush(Color.FromArgb(60, Color.WhiteSmoke)))
            {
                try
                {
                    if (outer)
                        innerArea.Xor(path);
                    innerArea.Intersect(path);
                    // Any exception from the region or the fill is swallowed, so a reflection that
                    // cannot be drawn (libgdiplus refuses a region past 262144 bytes) is just left out.
                    g.FillRegion(reflection, innerArea);
                }
                catch
                {
                }
            }
            inner.Dispose();
            innerArea.Dispose();
        }

        /// <summary>
        /// Adds four quarter arcs clockwise from the top-right corner; each arc joins the previous
        /// one with a straight edge, and CloseAllFigures adds the final edge. A radius over half
        /// the shorter side makes the corner arcs overlap.
        /// </summary>
        private static GraphicsPath GetRoundRect(float x, float y, float width, float height, float radius)
        {
            var gp = new GraphicsPath();
            gp.AddArc(x + width - (radius * 2), y, radius * 2, radius * 2, 270, 90);
            gp.AddArc(x + width - (radius * 2), y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
            gp.AddArc(x, y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            gp.AddArc(x, y, radius * 2, radius * 2, 180, 90);
            gp.CloseAllFigures();
            return gp;
        }
    }
}
