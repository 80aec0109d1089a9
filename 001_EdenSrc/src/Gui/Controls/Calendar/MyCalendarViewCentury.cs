/*
 * Shows one century as a grid of decades for the calendar control. The constructor moves Date back
 * to the start of its century and sets First ten years earlier, so cell index 0 holds the decade
 * before that century. GetText, GetTag, GetCoordinates and GetNewDate all convert between a cell
 * index (row * Cols + col) and a decade, counting from these two anchors. The arrow handlers move
 * Date by 100 years and ask Calendar to rebuild the view.
 */
using Eden.Src.Utils;
using System;
using System.Drawing;

namespace Eden.Src.Gui.Controls.Calendar
{
    public class MyCalendarViewCentury : MyCalendarView
    {
        public MyCalendarViewCentury(MyCalendarPictureBox layoutPanel, CalendarType type, DateTime date)
            : base(layoutPanel, type, date)
        {
            // For 2024, year % 100 is 24, so Date becomes 2000 and First becomes 1990; the month
            // and day are kept.
            this.Date = date.AddYears(-(date.Year % 100));
            this.First = this.Date.AddYears(-10);
        }

        public override string Title
        {
            get { return Date.Year.ToString() + " - " + (Date.Year + 99).ToString(); }
        }

        #region Buttons function
        public override string GetText(int row, int col)
        {
            // With Date in 2000, index 0 shows 1990-1999 and index 1 shows 2000-2009.
            int x = Date.Year + (row * Cols + col) * 10 - 10;
            return x.ToString() + "-\n" + (x + 9).ToString();
        }

        public override void Left_Click(object sender, EventArgs e)
        {
            if (IsInBounds(Date.AddDays(-1)))
                Refresh(-100, AnimeType.Right);
        }

        public override void Right_Click(object sender, EventArgs e)
        {
            Refresh(100, AnimeType.Left);
        }
        #endregion

        private void Refresh(int x, AnimeType type)
        {
            if (IsInBounds(Date.AddYears(x)))
            {
                Date = Date.AddYears(x);
                Calendar.ShowCalendarView(CalendarType.Century, Date, type);
            }
        }

        #region Events
        public override void Title_Click(object sender, EventArgs e)
        {
        }

        #endregion

        public override DateTime GetTag(int row, int col)
        {
            return Date.AddYears((row * Cols + col) * 10 - 10);
        }

        public override Point GetCoordinates(DateTime dateTime)
        {
            int x = (dateTime.Year - First.Year) / 10;
            return new Point(x % Cols, x / Cols);

        }

        public override DateTime GetNewDate(int row, int col, int multiply)
        {
            return First.AddYears((row * Cols + col + multiply) * 10);
        }

        public override bool IsInCurrentView(DateTime dateTime)
        {

            // The upper bound lies (cells - 3) decades after Date; with 12 cells and Date 2000, it
            // is 2090.
            return Date <= dateTime && dateTime <= Date.AddYears(((Rows * Cols) - 3) * 10);

        }

        public override bool IsInBounds(DateTime dateTime)
        {
            // Both years are cut back to the start of their decade, so a MinDate in 1995 still
            // allows 1990; the upper limit compares full dates.
            return MinDate.Year - MinDate.Year % 10 <= dateTime.Year - dateTime.Year % 10 && dateTime <= MaxDate;
        }
    }
}
