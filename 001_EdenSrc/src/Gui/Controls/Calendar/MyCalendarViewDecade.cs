/*
 * Shows one decade as a grid of single years for the calendar control, one level below the century
 * view. Date is moved back to the first year of its decade, and First is the year before it, so
 * cell index 0 holds the preceding year. Every conversion between a cell index (row * Cols + col)
 * and a year counts from these anchors. Arrow clicks shift Date by ten years and rebuild the view
 * through Calendar.
 */
using Eden.Src.Utils;
using System;
using System.Drawing;

namespace Eden.Src.Gui.Controls.Calendar
{
    public class MyCalendarViewDecade : MyCalendarView
    {
        public MyCalendarViewDecade(MyCalendarPictureBox layoutPanel, CalendarType type, DateTime date)
            : base(layoutPanel, type, date)
        {
            // For 2024, Date becomes 2020 and First becomes 2019, so GetTag gives 2019 for index 0
            // and 2020 for index 1.
            this.Date = date.AddYears(-(date.Year % 10));
            this.First = this.Date.AddYears(-1);
        }

        public override string Title
        {
            get { return Date.Year.ToString() + " - " + (Date.Year + 9).ToString(); }
        }

        public override DateTime GetTag(int row, int col)
        {
            return Date.AddYears(row * Cols + col - 1);
        }

        #region Buttons function
        public override string GetText(int row, int col)
        {
            return GetTag(row, col).Year.ToString();
        }

        public override void Left_Click(object sender, EventArgs e)
        {
            if (IsInBounds(Date.AddDays(-1)))
                Refresh(-10, AnimeType.Right);
        }

        public override void Right_Click(object sender, EventArgs e)
        {
            Refresh(10, AnimeType.Left);
        }

        #endregion

        private void Refresh(int x, AnimeType type)
        {
            if (IsInBounds(Date.AddYears(x)))
            {
                Date = Date.AddYears(x);
                Calendar.ShowCalendarView(CalendarType.Decade, Date, type);
            }
        }

        public override Point GetCoordinates(DateTime dateTime)
        {
            int x = dateTime.Year - First.Year;
            // A year's index is its distance from First. For example, 2023 - 2019 = 4, which
            // splits into column index % Cols and row index / Cols.
            return new Point(x % Cols, x / Cols);

        }

        public override DateTime GetNewDate(int row, int col, int multiply)
        {
            return First.AddYears(row * Cols + col + multiply);
        }

        public override bool IsInCurrentView(DateTime dateTime)
        {

            return Date <= dateTime && dateTime <= Date.AddYears((Rows * Cols) - 3);

        }
        public override bool IsInBounds(DateTime dateTime)
        {
            return MinDate.Year <= dateTime.Year && dateTime <= MaxDate;
        }
    }
}
