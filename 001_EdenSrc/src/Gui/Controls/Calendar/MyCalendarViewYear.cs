/*
 * Year level: a 3 by 4 grid of the year's months. Date and First are both 1 January, so each cell
 * is a month start. Bounds are checked by year and month, so a month that only partly lies inside
 * the allowed range can still be shown and clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls.Calendar
{
    public class MyCalendarViewYear : MyCalendarView
    {
        public MyCalendarViewYear(MyCalendarPictureBox layoutPanel, CalendarType type, DateTime date)
            : base(layoutPanel, type, date)
        {
            // Normalises to 1 January of the date's year.
            Date = date.AddDays(1 - date.DayOfYear);
            First = this.Date;
        }
        public override string Title
        {
            get { return Date.Year.ToString(); }
        }
        public override DateTime GetTag(int row, int col)
        {
            return Date.AddMonths(row * Cols + col);
        }
        public override string GetText(int row, int col)
        {
            // First three letters of the Polish month name in lower case.
            return MyCalendarHelper.GetMonthName(Cols * row + col).Substring(0, 3).ToLower();
        }
        public override void Left_Click(object sender, EventArgs e)
        {
            // Goes back only if 31 December of the previous year is allowed.
            if(IsInBounds(Date.AddDays(-1)))
                Refresh(-1, AnimeType.Right);
        }

        public override void Right_Click(object sender, EventArgs e)
        {
            Refresh(1, AnimeType.Left);
        }

        /// <summary>
        /// The view moves only if 1 January of the target year is within bounds.
        /// </summary>
        private void Refresh(int x, AnimeType type)
        {
            if (IsInBounds(Date.AddYears(x)))
            {
                Date = Date.AddYears(x);
                this.Calendar.ShowCalendarView(CalendarType.Year, Date, type);
            }
        }
        public override System.Drawing.Point GetCoordinates(DateTime dateTime)
        {
            // Uses only the month number. May gives index 4, which is column 0, row 1.
            int values = dateTime.Month - First.Month;
            return new Point(values % Cols, values / Cols); ;
        }

        public override DateTime GetNewDate(int row, int col, int multiply = 0)
        {
            return First.AddMonths(row * Cols + col + multiply);
        }

        /// <summary>
        /// True for dates from First up to, but not including, twelve months later.
        /// </summary>
        public override bool IsInCurrentView(DateTime dateTime)
        {
            if (First <= dateTime)
                return dateTime < First.AddMonths(Rows * Cols);
            return false;
        }
        /// <summary>
        /// The lower bound compares only year and month. If MinDate is mid-March, 1 March still
        /// counts. The upper bound compares the full date.
        /// </summary>
        public override bool IsInBounds(DateTime dateTime)
        {
            if (MinDate.Year < dateTime.Year || (MinDate.Year == dateTime.Year && MinDate.Month <= dateTime.Month))
                return dateTime <= this.MaxDate;
            return false;
        }
    }
}
