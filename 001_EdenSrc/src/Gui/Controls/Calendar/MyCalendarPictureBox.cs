/*
 * PictureBox that hosts one calendar view, built by MyCalendarViewFactory for the requested
 * CalendarType. It sits between the calendar's arrow strip and bottom bar. It turns clicks into
 * grid cells for the view, records the last mouse position for hover drawing, and hands painting
 * to the view. The view reads and writes the public fields date, firstDisplayed and type here, so
 * this object holds the state of the shown view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls.Calendar
{
    public class MyCalendarPictureBox : PictureBox
    {
        /// <summary>
        /// X is the focused column and Y the row, the same order GetCoordinates returns. The
        /// initial value is replaced in the constructor.
        /// </summary>
        private Point focusedField = new Point(2, 2);
        public Point FocusedField
        {
            get
            {
                return this.focusedField;
            }
            set
            {
                this.focusedField = value;
            }
        }

        /// <summary>
        /// Scales the view's pixel Offset by Width / calendar.Width; both axes use the width ratio.
        /// When both widths are equal, an offset of (30, 16) stays (30, 16).
        /// </summary>
        public Point GridOffset
        {
            get { return new Point(calendarView.Offset.X * Width/calendar.Width, calendarView.Offset.Y * Width/calendar.Width); }
        }
        public MyCalendar calendar;
        public DateTime firstDisplayed;
        public DateTime date;
        public CalendarType type;
        public MyCalendarView calendarView;
        /// <summary>
        /// Last mouse-move arguments for hover painting. Null once the mouse leaves, so nothing is
        /// highlighted then.
        /// </summary>
        public MouseEventArgs me = null;
        public MyCalendarPictureBox(MyCalendar calendar, CalendarType type, DateTime date)
            : base()
        {
            this.calendar = calendar;
            this.type = type;
            this.date = date;

            // The view must exist before the focus line below calls its GetCoordinates. Its
            // constructor also writes type and a normalised date back into this object.
            this.calendarView = MyCalendarViewFactory.Create(this, type, date);
            this.Location = new Point(0, calendar.arrowDimension);
            // Height leaves room for the arrow strip above and the bottom bar below.
            this.Size = new Size(calendar.Width, calendar.Height - calendar.arrowDimension - calendar.bottomBarHeight);
            // Focus goes to the cell of the date passed in, not the normalised one the view
            // stored.
            this.focusedField = calendarView.GetCoordinates(date);
            this.Paint += MyCalendarPictureBox_Paint;
            this.MouseClick += MyCalendarPictureBox_MouseClick;
            this.MouseMove += MyCalendarPictureBox_MouseMove;
            this.MouseLeave += MyCalendarPictureBox_MouseLeave;
        }

        private void MyCalendarPictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks above or left of the grid (weekday header, week-number column) are ignored.
            if (e.Y >= this.GridOffset.Y)
            {
                if (e.X >= this.GridOffset.X)
                {
                    // Integer division maps pixels to a cell. With GridOffset.Y 16 and BoxHeight
                    // 20, e.Y = 57 gives row (57 - 16) / 20 = 2.
                    int row = (e.Y - this.GridOffset.Y) / this.calendarView.BoxHeight;
                    int col = (e.X - this.GridOffset.X) / this.calendarView.BoxWidth;
                    DateTime result = calendarView.GetTag(row, col);
                    this.focusedField = calendarView.GetCoordinates(result);
                    // The view decides whether the click selects a date or moves to a finer view.
                    this.calendarView.Date_Click(result);
                }
            }

        }
        void MyCalendarPictureBox_MouseLeave(object sender, EventArgs e)
        {
            this.me = null;
            this.Invalidate();
        }
        void MyCalendarPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            this.me = e;
            // Every mouse move repaints the whole control so the hover highlight follows the
            // pointer.
            this.Invalidate();
        }
        void MyCalendarPictureBox_Paint(object sender, PaintEventArgs e)
        {
            this.calendarView.MyCalendarPictureBox_Paint(sender, e, me);
        }
    }
}
