/*
 * Picks the MyCalendarView subclass for a CalendarType and builds it on the given picture box and
 * date.
 */
using System;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls.Calendar
{
    public static class MyCalendarViewFactory
    {
        public static MyCalendarView Create(MyCalendarPictureBox layoutPanel, CalendarType type, DateTime date)
        {
            switch (type)
            {
                case CalendarType.Month:
                    return new MyCalendarViewMonth(layoutPanel, type, date);
                case CalendarType.Year:
                    return new MyCalendarViewYear(layoutPanel, type, date);
                case CalendarType.Decade:
                    return new MyCalendarViewDecade(layoutPanel, type, date);
                case CalendarType.Century:
                    return new MyCalendarViewCentury(layoutPanel, type, date);
                // Any CalendarType not listed falls back to the month view.
                default:
                    return new MyCalendarViewMonth(layoutPanel, type, date);
            }
        }
    }
}
