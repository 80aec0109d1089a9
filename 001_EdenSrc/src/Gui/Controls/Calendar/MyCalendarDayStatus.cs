/*
 * Loads day statuses (optional year, month, day, status) from the ka_statd table into a static
 * list and reloads it only when the company or branch reported by CompanyDataProvider changes.
 * PrepareDayStatus must run before GetNonStandardDates, which reads that list to list the dated
 * statuses inside a range. GetBrushFromStatus turns a status into the fill colour the month view
 * paints.
 */
using Eden.Src.Sql;
using Eden.Src.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace Eden.Src.Gui.Controls.Calendar
{
    public static class MyCalendarDayStatus
    {
        /// <summary>
        /// Each tuple holds year, month, day and status; the year is null when its column does not
        /// parse, and such an entry repeats every year.
        /// </summary>
        private static List<Tuple<int?, int, int, int>> dayStatus = new List<Tuple<int?, int, int, int>>();
        /// <summary>
        /// Company and branch the cached list was built for; CompanyChanged compares them with the
        /// provider's current values.
        /// </summary>
        private static string IdFirm = string.Empty;
        private static string Oddzial = string.Empty;
        public static void PrepareDayStatus()
        {
            if (!CompanyChanged)
                return;
            // The new keys are stored before the query runs, so after a failed query no reload
            // happens until the company changes again.
            IdFirm = CompanyDataProvider.IdFirm;
            Oddzial = CompanyDataProvider.Oddzial;

            dayStatus = new List<Tuple<int?, int, int, int>>();
            try
            {
                int year, month, day, status;
                using (IDbCommand command = DbFactory.GetCommand(@"SELECT rok, mc, dzien, status FROM ka_statd"))
                using (IDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        if (Int32.TryParse(reader[1].ToString(), out month) && Int32.TryParse(reader[2].ToString(), out day) && Int32.TryParse(reader[3].ToString(), out status))
                            if (Int32.TryParse(reader[0].ToString(), out year))
                                dayStatus.Add(Tuple.Create((int?)year, month, day, status));
                            else
                                dayStatus.Add(Tuple.Create((int?)null, month, day, status));
            }
            catch { }
        }
        private static bool CompanyChanged
        {
            get { return IdFirm != CompanyDataProvider.IdFirm || Oddzial != CompanyDataProvider.Oddzial; }
        }

        /// <summary>
        /// Status 2 is light blue and 3 is light pink; 1 and any other value give AliceBlue.
        /// </summary>
        public static Brush GetBrushFromStatus(int status)
        {
            switch(status)
            {
                case 1:
                    return Brushes.AliceBlue;
                case 2:
                    return Brushes.LightBlue;
                case 3:
                    return Brushes.LightPink;
                default:
                    return Brushes.AliceBlue;
            }
        }

        /// <summary>
        /// Lazily yields each stored date inside start..end, both inclusive. A yearless entry is
        /// tried in start's year and, when the range crosses a year boundary, in end's year too.
        /// For example, with start 25 December and end 4 February of the next year, an entry for 15
        /// January yields only the later year's date. The DaysInMonth test skips 29 February in
        /// non-leap years.
        /// </summary>
        public static IEnumerable<Tuple<DateTime, int>> GetNonStandardDates(DateTime start, DateTime end)
        {
            foreach (var el in dayStatus)
            {
                if (!el.Item1.HasValue)
                {
                    DateTime current;
                    if (el.Item3 <= DateTime.DaysInMonth(start.Year, el.Item2) && start <= (current = new DateTime(start.Year, el.Item2, el.Item3)) && current <= end)
                        yield return Tuple.Create(current, el.Item4);
                    if (start.Year != end.Year)
                    {
                        if (el.Item3 <= DateTime.DaysInMonth(end.Year, el.Item2) && start <= (current = new DateTime(end.Year, el.Item2, el.Item3)) && current <= end)
                            yield return Tuple.Create(current, el.Item4);
                    }
                }
                else
                {
                    DateTime current = new DateTime(el.Item1.Value, el.Item2, el.Item3);
                    if (start <= current && current <= end)
                        yield return Tuple.Create(current, el.Item4);
                }
            }
        }
    }
}
