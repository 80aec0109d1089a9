/*
 * Abstract base for the calendar's grid views, each a Rows by Cols grid of cells mapped to dates.
 * State lives outside the view: date, first displayed date and focus in the picture box, and
 * MinDate and MaxDate in MyCalendar, so a view rebuilt during navigation sees the same values.
 * Subclasses supply the cell-to-date mapping (GetTag, GetCoordinates, GetNewDate), cell text and
 * the current-period test. The base class does cell geometry, painting of hover, focus and labels,
 * bounds checks and keyboard movement. Changing level or period is done by asking the calendar to
 * show a new view.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Eden.Src.Gui.Controls.Calendar
{
    public abstract class MyCalendarView
    {
        protected MyCalendarPictureBox layoutPanel;
        protected StringFormat stringFormat = new StringFormat();
        /// <summary>
        /// By default: no header offset and a 3 by 4 grid of 12 cells, as the year view uses.
        /// </summary>
        public virtual Point Offset { get; } = new Point(0, 0);
        public virtual int Rows { get; } = 3;
        public virtual int Cols { get; } = 4;
        public abstract string Title { get; }
        public MyCalendarView(MyCalendarPictureBox layoutPanel, CalendarType type, DateTime date)
        {
            this.layoutPanel = layoutPanel;
            
            // Writes type and date back to the picture box, which the Date and First accessors
            // read from then on.
            this.layoutPanel.type = type;
            this.layoutPanel.date = date;
            this.stringFormat.Alignment = StringAlignment.Center;
            this.stringFormat.LineAlignment = StringAlignment.Center;
        }
        public DateTime Date
        {
            get { return this.layoutPanel.date; }
            set { this.layoutPanel.date = value; }
        }
        public DateTime First
        {
            get { return this.layoutPanel.firstDisplayed; }
            set { this.layoutPanel.firstDisplayed = value; }
        }
        public Point Focused
        {
            get { return this.layoutPanel.FocusedField; }
            set { this.layoutPanel.FocusedField = value; }
        }
        public DateTime MinDate
        {
            get{return this.layoutPanel.calendar.MinDate;}
            set{this.layoutPanel.calendar.MinDate = value;}
        }
        public DateTime MaxDate
        {
            get { return layoutPanel.calendar.MaxDate; }
            set { layoutPanel.calendar.MaxDate = value;}
        }
        public MyCalendar Calendar
        {
            get { return this.layoutPanel.calendar; }
        }
        /// <summary>
        /// Integer division of the space left after the offset. For example, (136 - 16) / 6 = 20
        /// pixels per row.
        /// </summary>
        public virtual int BoxHeight { get { return (this.layoutPanel.Height - this.Offset.Y) / Rows; } }
        public virtual int BoxWidth { get { return (this.layoutPanel.Width - this.Offset.X) / Cols; } }
        /// <summary>
        /// Shows the CalendarType one value higher, keeping the date, with the In animation.
        /// </summary>
        public virtual void Title_Click(object sender, EventArgs e)
        {
            this.Calendar.ShowCalendarView((CalendarType)((int)(this.layoutPanel.type + 1)), this.layoutPanel.date, AnimeType.In);
        }
        /// <summary>
        /// Shows the CalendarType one value lower at the clicked date, but only if that date is
        /// within bounds.
        /// </summary>
        public virtual void Date_Click(DateTime dateTime)
        {
            if (this.IsInBounds(dateTime))
                this.Calendar.ShowCalendarView((CalendarType)((int)(this.layoutPanel.type - 1)), dateTime, AnimeType.Out);
        }
        public abstract string GetText(int row, int col);
        public virtual void MyCalendarPictureBox_Paint(object sender, PaintEventArgs e, MouseEventArgs me = null)
        {
            if (me != null)
            {
                // The mouse position is shifted into grid coordinates. Negative values (header or
                // week column) draw no hover.
                Point mouseLocation = new Point(me.X - this.layoutPanel.GridOffset.X, me.Y - this.layoutPanel.GridOffset.Y);
                if (mouseLocation.X >= 0 && mouseLocation.Y >= 0)
                {
                    int row = mouseLocation.Y / BoxHeight;
                    int col = mouseLocation.X / BoxWidth;
                    if (IsInBounds(this.GetTag(row, col)))
                        using (SolidBrush hoverBrush = new SolidBrush(Color.FromArgb(255, 177, 156, 217)))
                            e.Graphics.FillRectangle(hoverBrush, GetRectangle(row, col));
                }
            }

            // When the focused cell's date is out of bounds, focus jumps to the cell of MinDate.
            // This changes the picture box's FocusedField during painting.
            if (!IsInBounds(GetTag(Focused.Y, Focused.X)))
            {
                Focused = GetCoordinates(MinDate);
            }
            Rectangle tmp = GetRectangle(Focused.Y, Focused.X);
            // One pixel is taken off width and height so the outline stays inside the cell.
            e.Graphics.DrawRectangle(Pens.DarkBlue, new Rectangle(tmp.X, tmp.Y, tmp.Width - 1, tmp.Height - 1));
            for (int row = 0; row < this.Rows; row++)
            {
                for (int col = 0; col < this.Cols; col++)
                {
                    // Cells whose date is out of bounds are left blank.
                    if (IsInBounds(this.GetTag(row, col)))
                        e.Graphics.DrawString(this.GetText(row, col), this.layoutPanel.Font, this.GetForeColor(row, col), GetRectangle(row, col), stringFormat);
                }
            }
        }
        public abstract DateTime GetTag(int row, int col);
        public abstract System.Drawing.Point GetCoordinates(DateTime dateTime);
        public abstract DateTime GetNewDate(int row, int col, int multiply = 0);
        public abstract bool IsInCurrentView(DateTime dateTime);
        public virtual bool IsInBounds(DateTime dateTime)
        {
            return this.MinDate <= dateTime && dateTime <= this.MaxDate;
        }
        public abstract void Left_Click(object sender, EventArgs e);
        public abstract void Right_Click(object sender, EventArgs e);
        protected Rectangle GetRectangle(int row, int col)
        {
            // Column -1 is the week-number strip, weekNumerWidth pixels wide, just left of the
            // grid offset.
            if (col == -1)
            {
                return new Rectangle(new Point(layoutPanel.GridOffset.X - this.Calendar.weekNumerWidth, layoutPanel.GridOffset.Y + row * BoxHeight), new Size(this.Calendar.weekNumerWidth, BoxHeight));
            }
            // Row -1 gives the band one box height above the grid, where the month view draws its
            // weekday names.
            return new Rectangle(new Point(col * BoxWidth + layoutPanel.GridOffset.X * layoutPanel.Width/this.Calendar.Width, row * BoxHeight + layoutPanel.GridOffset.Y * layoutPanel.Width/this.Calendar.Width), new Size(BoxWidth, BoxHeight));
        }
        /// <summary>
        /// Dates outside the view's own period (for example, neighbouring-month days in the month
        /// view) are drawn dark grey.
        /// </summary>
        protected Brush GetForeColor(int row, int col)
        {
            DateTime dateTime = GetTag(row, col);
            if (this.IsInCurrentView(dateTime))
            {
                return Brushes.Black;
            }
            else
            {
                return Brushes.DarkGray;
            }
        }

        /// <summary>
        /// Arrows shift the focused cell's linear index by 1 or by Cols. If the resulting date is
        /// still in the current view, only the focus moves. Otherwise the calendar rebuilds the
        /// same level around that date, sliding opposite to the key. In the month view, Right from
        /// row 1, column 6 gives index 14, which is row 2, column 0. Arrow keys return true even
        /// when the target is out of bounds. Enter and F3 activate the focused cell and return
        /// false.
        /// </summary>
        public bool ProcessCmdKey(Keys keyData)
        {
            int change = 0;
            AnimeType type = AnimeType.Left;
            switch (keyData)
            {
                case Keys.Left:
                    change = -1;
                    type = AnimeType.Right;
                    break;
                case Keys.Right:
                    change = 1;
                    type = AnimeType.Left;
                    break;
                case Keys.Down:
                    change = this.Cols;
                    type = AnimeType.Up;
                    break;
                case Keys.Up:
                    change = -this.Cols;
                    type = AnimeType.Down;
                    break;
                case Keys.Enter:
                case Keys.F3:
                    this.Date_Click(this.GetTag(Focused.Y, Focused.X));
                    return false;
                default:
                    return false;
            }
            DateTime newDate = GetNewDate(Focused.Y, Focused.X, change);
            if (IsInBounds(newDate))
            {
                if (IsInCurrentView(newDate))
                {
                    this.layoutPanel.FocusedField = this.GetCoordinates(newDate);
                    this.layoutPanel.Invalidate();
                }
                else
                    this.Calendar.ShowCalendarView(this.layoutPanel.type, newDate, type);
            }
            return true;
        }
    }
}
