/*
 * Month level: a 6 by 7 day grid whose columns run Monday to Sunday. Date holds the first of the
 * month. First holds the Monday in the top-left cell, always before the 1st, so at least one
 * earlier day shows. Painting layers today's highlight, weekend columns and status colours under
 * the base focus and text. Weekday headers and optional ISO week numbers are drawn on top.
 * Clicking a day raises the calendar's selection instead of moving to a lower level.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Eden.Src.Gui.Controls.Calendar
{
    public class MyCalendarViewMonth : MyCalendarView
    {
        public MyCalendarViewMonth(MyCalendarPictureBox layoutPanel, CalendarType type, DateTime date)
            : base(layoutPanel, type, date)
        {
            Date = date.AddDays(1 - date.Day);
            // The three branches all set First. A Sunday 1st goes back 6 days and a Monday 1st a
            // full 7 days. Any other day goes back to its own Monday: a Wednesday (3) moves 1 - 3
            // = -2 days.
            if (Date.DayOfWeek == DayOfWeek.Sunday)
                layoutPanel.firstDisplayed = Date.AddDays(-6);
            else if (Date.DayOfWeek == DayOfWeek.Monday)
                First = Date.AddDays(-7);
            else
                First = Date.AddDays(1-((int)Date.DayOfWeek));
        }

        public override Point Offset { 
            get 
            {
                int offsetX = base.Offset.X;
                if (this.Calendar.ShowWeekNumber)
                    offsetX += this.Calendar.weekNumerWidth;
                // Room for the week-number column when it is shown, plus a 16-pixel band for
                // weekday names.
                return new Point(offsetX, base.Offset.Y + 16); 
            } 
        }
        public override int Rows { get { return 6; } }
        public override int Cols { get { return 7; } }
        public override string Title
        {
            get
            {
                // First is 1 to 7 days before the 1st, so First + 10 always lands between the 4th
                // and 10th of the shown month.
                DateTime current = First.AddDays(10);
                return MyCalendarHelper.GetMonthName(current.Month - 1) + " " + current.Year.ToString();
            }
        }
        public override void MyCalendarPictureBox_Paint(object sender, PaintEventArgs e, MouseEventArgs me = null)
        {
            // Today gets a translucent blue box only when it is within MinDate..MaxDate.
            if (IsInBounds(DateTime.Today))
            {
                var todayPos = GetCoordinates(DateTime.Today);
                var todayRect = GetRectangle(todayPos.Y, todayPos.X);
                Rectangle todayBox = new Rectangle(todayRect.X, todayRect.Y, todayRect.Width - 1, todayRect.Height - 1);
                using (var todayBrush = new SolidBrush(Color.FromArgb(30, 0,0,255)))
                    e.Graphics.FillRectangle(todayBrush, todayBox);
                using (var todayPen = new Pen(Color.FromArgb(100, 0, 0, 255)))
                    e.Graphics.DrawRectangle(todayPen, todayBox);
            }


            // Columns 5 and 6 (Saturday, Sunday) are shaded by stretching row 0's cell to seven
            // box heights, which covers all six rows.
            Rectangle workRect = new Rectangle(GetRectangle(0,5).Location, GetRectangle(0, 5).Size);
            workRect.Height *= 7;
            e.Graphics.FillRectangle(Brushes.LightBlue, workRect);

            Rectangle workRect2 = new Rectangle(GetRectangle(0, 6).Location, GetRectangle(0, 6).Size);
            workRect2.Height *= 7;
            e.Graphics.FillRectangle(Brushes.LightPink, workRect2);

            // Status colours cover the 42 shown days, limited to the allowed range. They are
            // painted after the weekend shading, so they override it.
            foreach(var el in MyCalendarDayStatus.GetNonStandardDates(GetTag(0,0),GetTag(5,6)).Where(el => MinDate <= el.Item1 && el.Item1 <= MaxDate))
            {
                var pos = GetCoordinates(el.Item1);
                e.Graphics.FillRectangle(MyCalendarDayStatus.GetBrushFromStatus(el.Item2), GetRectangle(pos.Y, pos.X));
            }

            // The base paint comes after the fills so hover, focus outline and numbers are drawn
            // on top.
            base.MyCalendarPictureBox_Paint(sender, e, me);
            for (int col = 0; col < this.Cols; col++)
            {
                e.Graphics.DrawString(MyCalendarHelper.GetDayOfWeekName(col), this.layoutPanel.Font, Brushes.Black, GetRectangle(-1, col), stringFormat);
            }
            e.Graphics.DrawLine(Pens.Silver, new Point(0, this.BoxHeight), new Point(layoutPanel.Width - 2, this.BoxHeight));
            if (this.Calendar.ShowWeekNumber)
            {
                e.Graphics.DrawLine(Pens.Silver, new Point(Offset.X - 2, 0), new Point(Offset.X - 2, layoutPanel.Height));
                for (int row = 0; row < this.Rows; row++)
                {
                    // Each row's week number comes from its Monday cell (column 0).
                    e.Graphics.DrawString(MyCalendarHelper.GetIso8601WeekOfYear(GetTag(row, 0)).ToString()
                        , this.layoutPanel.Font, Brushes.Black, GetRectangle(row, -1), stringFormat);
                }
            }
        }
        /// <summary>
        /// Selecting a day raises the calendar's date selection, provided the day is in bounds.
        /// </summary>
        public override void Date_Click(DateTime dateTime)
        {
            if (IsInBounds(dateTime))
                this.Calendar.OnDateSelected(dateTime);
        }
        public override string GetText(int row, int col)
        {
            // Linear index row * 7 + col days from the top-left Monday.
            DateTime current = First.AddDays(row * Cols + col);
            return current.Day.ToString();
        }

        public override void Left_Click(object sender, EventArgs e)
        {
            // Goes back only if the day before the 1st is allowed. Refresh then also checks the
            // previous month's 1st.
            if (IsInBounds(Date.AddDays(-1)))
            Refresh(-1, AnimeType.Right);
        }

        public override void Right_Click(object sender, EventArgs e)
        {
            Refresh(1, AnimeType.Left);
        }
        /// <summary>
        /// The view changes only if the target month's 1st is within bounds. The calendar then
        /// rebuilds the month view there with the given animation.
        /// </summary>
        private void Refresh(int x, AnimeType type)
        {
            if(IsInBounds(Date.AddMonths(x)))
            {
                Date = Date.AddMonths(x);
                this.Calendar.ShowCalendarView(CalendarType.Month, Date, type);
            }
        }
        public override DateTime GetTag(int row, int col)
        {
            return First.AddDays(row * Cols + col);
        }

        public override Point GetCoordinates(DateTime dateTime)
        {
            // The inverse of GetTag: days since First split into column and row. Ten days gives
            // (3, 1).
            int days = (int)(dateTime - First).TotalDays;
            return new Point(days % Cols, days / Cols); ;
        }

        public override DateTime GetNewDate(int row, int col, int multiply = 0)
        {
            return First.AddDays(row * Cols + col + multiply);
        }

        /// <summary>
        /// Only the month number is compared. The 42 shown days cannot include the same month of
        /// another year.
        /// </summary>
        public override bool IsInCurrentView(DateTime dateTime)
        {
            return (Date.Month == dateTime.Month);
        }
    }
}
