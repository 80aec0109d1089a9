using System;
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Gui.Controls.Calendar;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Change of the calendar's view (MyCalendar): the new view slides in from the side given by
    /// AnimeType while the old one slides out, then the old one leaves its parent. Left pages
    /// forward (the new view comes from the right), Right back, Up and Down likewise vertically;
    /// In (a closer view) comes from below and Out from above. None shows the new view at once.
    /// Paging again while a change runs speeds up all changes (Accelerate) until ResetSpeed.
    /// </summary>
    public class Animation
    {
        private const int Steps = 8;
        private static int speed = 1;

        private readonly AnimeType type;
        private readonly Control from;
        private readonly Control to;
        private Timer timer;
        private int step;
        private Point target;

        public Animation(AnimeType type, Control from, Control to)
        {
            this.type = type;
            this.from = from;
            this.to = to;
        }

        /// <summary>Back to the normal speed.</summary>
        public static void ResetSpeed()
        {
            speed = 1;
        }

        /// <summary>Doubles the speed, up to a change in one step.</summary>
        public static void Accelerate()
        {
            speed = Math.Min(Steps, speed * 2);
        }

        public void Animate()
        {
            if (from == null || type == AnimeType.None)
            {
                Finish();
                return;
            }
            target = from.Location;
            to.Location = Offset(1);
            to.Visible = true;
            to.BringToFront();
            step = 0;
            timer = new Timer { Interval = 15 };
            timer.Tick += (s, e) =>
            {
                step = Math.Min(Steps, step + speed);
                double k = (double)step / Steps;
                Point d = Offset(1);
                to.Location = new Point(target.X + (int)((d.X - target.X) * (1 - k)), target.Y + (int)((d.Y - target.Y) * (1 - k)));
                from.Location = new Point(target.X - (int)((d.X - target.X) * k), target.Y - (int)((d.Y - target.Y) * k));
                if (step >= Steps)
                {
                    timer.Stop();
                    timer.Dispose();
                    Finish();
                }
            };
            timer.Start();
        }

        /// <summary>Where the new view starts: one view's size away from the target.</summary>
        private Point Offset(int n)
        {
            int w = from.Width * n, h = from.Height * n;
            switch (type)
            {
                case AnimeType.Left: return new Point(target.X + w, target.Y);
                case AnimeType.Right: return new Point(target.X - w, target.Y);
                case AnimeType.Up:
                case AnimeType.In: return new Point(target.X, target.Y + h);
                default: return new Point(target.X, target.Y - h);
            }
        }

        private void Finish()
        {
            if (from != null)
            {
                to.Location = type == AnimeType.None ? from.Location : target;
                from.Parent?.Controls.Remove(from);
                from.Dispose();
            }
            to.Visible = true;
            (to.Parent as MyCalendar)?.BringHeaderToFront();
        }
    }

    public static class AnimationFactory
    {
        public static Animation Create(AnimeType type, Control from, Control to)
        {
            return new Animation(type, from, to);
        }
    }
}
