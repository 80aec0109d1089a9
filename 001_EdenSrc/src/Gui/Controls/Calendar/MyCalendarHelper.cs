/*
 * Supplies Polish month names and weekday abbreviations by zero-based index, and ISO 8601 week
 * numbers for the month view's week column.
 */
using System;

namespace Eden.Src.Gui.Controls.Calendar
{
    public static class MyCalendarHelper
    {
        static string[] months = { "Styczeń", "Luty", "Marzec", "Kwiecień", "Maj", "Czerwiec", "Lipiec", "Sierpień", "Wrzesień", "Październik", "Listopad", "Grudzień" };
        static string[] days = { "Pn", "Wt", "Śr", "Cz", "Pt", "So", "Nd" };
        /// <summary>
        /// m is zero-based, so 0 gives January. Values outside 0..11 throw.
        /// </summary>
        public static string GetMonthName(int m)
        {
            return months[m];
        }
        /// <summary>
        /// d is zero-based from Monday, which matches the Monday-first columns of the month view.
        /// </summary>
        public static string GetDayOfWeekName(int d)
        {
            return days[d];
        }

        /// <summary>
        /// Monday to Wednesday are moved forward three days, so the week is counted by a later day
        /// of that same week. For example, a Monday on 29 December becomes 1 January and gets week
        /// 1 instead of the old year's last week.
        /// </summary>
        public static int GetIso8601WeekOfYear(DateTime time)
        {
            var day = System.Globalization.CultureInfo.InvariantCulture.Calendar.GetDayOfWeek(time);
            if (day >= DayOfWeek.Monday && day <= DayOfWeek.Wednesday)
            {
                time = time.AddDays(3);
            }

            return System.Globalization.CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(time, System.Globalization.CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }
    }
}
