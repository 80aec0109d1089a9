/*
 * Picture box that draws a black pictogram for a scale's condition. Draw stores an error and a
 * state and invalidates. The next paint picks one picture: an error other than None wins and draws
 * a cross. Otherwise each state maps to a triangle, a zero with arrows, or one or two lorries. All
 * shapes use fixed pixel coordinates; only the overload picture depends on the control's width.
 */
#region

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Eden.Src.Gui.Controls.Weight {
    public class WeightingPanelIcon : PictureBox {
        /// <summary>
        /// Background color, used to cut holes (wheel rims, cab window) into shapes already filled
        /// black.
        /// </summary>
        private readonly Brush backColor = new SolidBrush(Color.FromArgb(255, 231, 231, 231));
        private readonly Brush brush = new SolidBrush(Color.Black);
        private readonly Pen pen = new Pen(new SolidBrush(Color.Black));
        private UniwagWeightError error;
        private UniwagWeightState state;

        public void Draw(UniwagWeightError error, UniwagWeightState state) {
            this.error = error;
            this.state = state;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe) {
            // Call the OnPaint method of the base class.
            base.OnPaint(pe);

            var g = pe.Graphics;

            if (error != UniwagWeightError.None) {
                //Draw error
                DrawError(g);
                return;
            }
            // States not listed, for example a state without its own picture, leave only what
            // base.OnPaint drew.
            switch (state) {
                    default:
                        return;
                case UniwagWeightState.Tilt:
                        DrawTilt(g);
                        break;
                case UniwagWeightState.Overload:
                        DrawOverload(g);
                        break;
                case UniwagWeightState.Underload:
                        DrawUnderload(g);
                        break;
                case UniwagWeightState.Stable:
                        DrawStable(g);
                        break;
                case UniwagWeightState.UnStable:
                        // An unstable reading shows the same cross as an error.
                        DrawError(g);
                        break;
                case UniwagWeightState.Zero:
                        DrawZero(g);
                        break;
            }
        }

        private void DrawTilt(Graphics g) {
            Point[] points = {
                                 new Point(10, 10), new Point(200, 70), new Point(10, 70)
                             };
            g.FillPolygon(brush, points);
        }

        private void DrawError(Graphics g) {
            using (var p = new Pen(Color.Black, 10)) {
                // Two 10-pixel-wide diagonals crossing inside the square from x 35 to 90 and y 10
                // to 65.
                g.DrawLine(p, new Point(35, 10), new Point(90, 65));
                g.DrawLine(p, new Point(35, 65), new Point(90, 10));
            }
        }

        private void DrawZero(Graphics g) {
            // A 62-point zero in the control's font family, with two arrows below pointing inward
            // at it.
            using (var f = new Font(Font.Name, 62)) {
                g.DrawString("0", f, brush, new Point(25, -15));
            }
            using (var p = new Pen(Color.Black, 5)) {
                // Left arrow: a shaft from x 10 to 42 with its head at 42; the right arrow mirrors
                // it with its head at 81.
                g.DrawLine(p, new Point(10, 40), new Point(42, 40));
                g.DrawLine(p, new Point(28, 35), new Point(42, 40));
                g.DrawLine(p, new Point(28, 45), new Point(42, 40));

                g.DrawLine(p, new Point(109, 40), new Point(81, 40));
                g.DrawLine(p, new Point(91, 35), new Point(81, 40));
                g.DrawLine(p, new Point(91, 45), new Point(81, 40));
            }
        }

        private void DrawStable(Graphics g) {
            DrawLorry(g, 0, true);
        }

        private void DrawUnderload(Graphics g) {
            DrawLorry(g, 0, false);
        }

        private void DrawOverload(Graphics g) {
            DrawLorry(g, 0, true);
            // The second lorry is shifted by half the width; with Width 250 it starts 125 pixels
            // right and its cab ends near x 245.
            DrawLorry(g, Width / 2, true);
        }

        /// <summary>
        /// Draws a lorry offset horizontally by delta: an optional cargo box, a cab polygon,
        /// chassis bars and three wheels. A background-colored rectangle and a black line then mark
        /// the cab window.
        /// </summary>
        private void DrawLorry(Graphics g, int delta, bool cargo) {
            if (cargo) {
                g.FillRectangle(brush, new Rectangle(10 + delta, 15, 80, 35));
            }

            Point[] points = {
                                 new Point(92 + delta, 18),
                                 new Point(95 + delta, 20),
                                 new Point(112 + delta, 20),
                                 new Point(115 + delta, 21),
                                 new Point(118 + delta, 22),
                                 new Point(120 + delta, 23),
                                 new Point(120 + delta, 51),
                                 new Point(92 + delta, 51)
                             };
            g.FillPolygon(brush, points);
            g.FillRectangle(brush, new Rectangle(14 + delta, 52, 105, 5));
            g.FillRectangle(brush, new Rectangle(100 + delta, 52, 20, 10));
            // Wheel offsets 0, 20 and 65 put wheel left edges at x 25, 45 and 90 plus delta.
            DrawWheel(g, delta);
            DrawWheel(g, 20 + delta);
            DrawWheel(g, 65 + delta);
            g.FillRectangle(brush, new Rectangle(65 + delta, 55, 26, 5));
            g.FillRectangle(backColor, new Rectangle(110 + delta, 30, 20, 10));
            g.DrawLine(pen, new Point(119 + delta, 30), new Point(119 + delta, 40));
        }

        private void DrawWheel(Graphics g, int delta) {
            // Each wheel is three circles: a background ring, a black tyre and a background hub.
            g.FillEllipse(backColor, new Rectangle(25 + delta, 52, 20, 20));
            g.FillEllipse(brush, new Rectangle(27 + delta, 54, 16, 16));
            g.FillEllipse(backColor, new Rectangle(31 + delta, 58, 8, 8));
        }
    }
}
