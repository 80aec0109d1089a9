/*
 * Gathers static and extension helpers for dates, times and time spans: parsing strings into
 * DateTime or TimeSpan, reading or adding one part picked by a one-letter unit code, converting
 * between minutes and hour.minute decimals, and naming months. The methods share no state.
 * String-taking variants parse first and then reuse the DateTime ones, as Year, Month, Day and
 * Days do through ToDate. Several read the system clock or the current culture, so their results
 * vary with the machine and the moment.
 */
using System;
using System.Globalization;

namespace QualaTro.Algor.Core
{
   public static class DateTimeExtensions
   {
      public static DateTime Now()
      {
         return DateTime.Now;
      }

      /// <summary>
      /// Drops the time of day; the three-argument constructor yields Kind Unspecified, so the
      /// input's Kind is not carried over.
      /// </summary>
      public static DateTime ToDate(this DateTime dt)
      {
         return new DateTime(dt.Year, dt.Month, dt.Day);
      }

      public static DateTime ToDate(this string s)
      {
         // DateTime.Parse uses the current culture and throws on unreadable text instead of
         // returning a default.
         return DateTimeExtensions.ToDateTime(s).Date;
      }

      public static int Year(this DateTime dateTime)
      {
         return dateTime.Year;
      }

      public static int Month(this DateTime dateTime)
      {
         return dateTime.Month;
      }

      public static int Day(this DateTime date)
      {
         return date.Day;
      }

      public static int DaysInMonth(this int year, int month)
      {
         return DateTime.DaysInMonth(year, month);
      }

      public static int Days(this DateTime dateTime1, DateTime dateTime2)
      {
         // Receiver minus argument, whole days only: a gap of 1 day 23 hours gives 1, and a later
         // argument gives a negative count.
         return (dateTime1 - dateTime2).Days;
      }

      public static int Days(this string s1, string s2)
      {
         // Both strings are cut to midnight first, so times of day do not affect the count.
         return (DateTimeExtensions.ToDate(s1) - DateTimeExtensions.ToDate(s2)).Days;
      }

      public static int Year(this string s)
      {
         return DateTimeExtensions.ToDate(s).Year;
      }

      public static int Month(this string s)
      {
         return DateTimeExtensions.ToDate(s).Month;
      }

      public static int Day(this string s)
      {
         return DateTimeExtensions.ToDate(s).Day;
      }

      public static DateTime ToDateTime(this string s)
      {
         return DateTime.Parse(s);
      }

      public static int SpanTo(this TimeSpan timeSpan, string s)
      {
         // Returns one component, not the total: for 1 day 2 hours, "h" gives 2 here while
         // SpanTotal gives 26. An unknown code gives 0.
         switch (s)
         {
            case "d": return timeSpan.Days;
            case "h": return timeSpan.Hours;
            case "m": return timeSpan.Minutes;
            case "s": return timeSpan.Seconds;
         }
         return 0;
      }

      public static decimal SpanTotal(this TimeSpan timeSpan, string s)
      {
         switch (s)
         {
            case "d": return (decimal)timeSpan.TotalDays;
            case "h": return (decimal)timeSpan.TotalHours;
            case "m": return (decimal)timeSpan.TotalMinutes;
            case "s": return (decimal)timeSpan.TotalSeconds;
         }
         return decimal.Zero;
      }

      public static int SpanToX(this string s1, string s2)
      {
         try
         {
            TimeSpan ts1 = TimeSpan.Parse(s1);
            switch (s2)
            {
               // Hours are the whole total, while minutes and seconds are components. A parse
               // failure or an unknown unit gives 0.
               case "h": return (int)ts1.TotalHours;
               case "m": return ts1.Minutes;
               case "s": return ts1.Seconds;
            }
         }
         catch (Exception) { }
         return 0;
      }

      public static string MiesiacRok(this int m, int r)
      {
         string ret = Miesiac(m);
         // A year of 0 leaves only the month name; otherwise the year follows with " r." appended.
         return r == 0 ? ret : string.Format("{0} {1} r.", ret, r);
      }

      public static string Miesiac(this int m)
      {
         // Months 1 to 12 come from the current culture's MonthNames, indexed from zero. The
         // listed codes 13, 14, -101 to -104 and 101 to 104 map to fixed labels, and any other
         // value gives an empty string.
         if (m > 0 && m < 13)
            return CultureInfo.CurrentCulture.DateTimeFormat.MonthNames[m - 1];
         switch (m)
         {
            case 13: return "trzynasty";
            case 14: return "czternasty";
            case -101: return "zamk_obr.1";
            case -102: return "zamk_obr.2";
            case -103: return "zamk_obr.3";
            case -104: return "zamk_obr.4";
            case 101: return "zamk_kal.1";
            case 102: return "zamk_kal.2";
            case 103: return "zamk_kal.3";
            case 104: return "zamk_kal.4";

         }
         return string.Empty;
      }

      public static string DataNowS(this string format)
      {
         return DateTime.Now.ToString(format);
      }

      public static string DataNowD()
      {
         // Keeps the first ten characters of the culture-formatted date and time, so the result
         // depends on the current culture's date pattern.
         return DateTime.Today.ToString().Substring(0, 10);
      }

      public static TimeSpan Data2Span(this DateTime dt1, DateTime dt2)
      {
         // The result is the argument minus the receiver, the reverse order of Days.
         return dt2 - dt1;
      }

      public static DateTime Data(this int year, int month, int day)
      {
         return new DateTime(year, month, day);
      }

      public static DateTime Data(this int year, int month, int day, int hour, int minute, int second)
      {
         return new DateTime(year, month, day, hour, minute, second);
      }

      public static int GodzToMin(this string g)
      {
         if (string.IsNullOrEmpty(g)) return 0;

         decimal hoursMinutes;
         // The number holds hours before the culture's decimal separator and minutes after it:
         // 1.30 times 100 is 130, minus the whole hour 1 times 40, gives 90 minutes. Null, empty
         // or unparseable text gives 0.
         return decimal.TryParse(g.Trim(), out hoursMinutes) ? (int)(hoursMinutes * 100 - decimal.Truncate(hoursMinutes) * 40) : 0;
      }

      public static string MinToGodz(this int m)
      {
         if (m == 0) return string.Empty;
         int v = m % 60;
         // Reverses GodzToMin; m / 60 is already integer division. 90 gives v = 30 and "1.30". For
         // 65, the value 105 loses its first digit, which pads the minutes to "1.05". Whole hours
         // drop the fraction, so 120 gives "2".
         return decimal.Truncate(m / 60) + (v == 0 ? "" : ("." + (v + 100).ToString().Substring(1)));
      }

      public static string Span2AddX(this string s1, string s2)
      {
         TimeSpan ts1;
         TimeSpan ts2;
         // If either string fails to parse, the result is the text of a zero span, "00:00:00", not
         // an error.
         return (TimeSpan.TryParse(s1, out ts1) && TimeSpan.TryParse(s2, out ts2)) ? (ts1 + ts2).ToString() : new TimeSpan(0).ToString();
      }

      public static DateTime DataAdd(this DateTime dt, string type, int delta)
      {
         // Codes are case-sensitive: "M" is months and "m" is minutes. An unknown code returns the
         // date unchanged, and in DataTo it gives 0.
         switch (type)
         {
            case "y": return dt.AddYears(delta);
            case "M": return dt.AddMonths(delta);
            case "d": return dt.AddDays(delta);
            case "h": return dt.AddHours(delta);
            case "m": return dt.AddMinutes(delta);
            case "s": return dt.AddSeconds(delta);
         }
         return dt;
      }

      public static int DataTo(this DateTime dt, string type)
      {
         switch (type)
         {
            case "y": return dt.Year;
            case "M": return dt.Month;
            case "d": return dt.Day;
            case "h": return dt.Hour;
            case "m": return dt.Minute;
            case "s": return dt.Second;
         }
         return 0;
      }

      public static TimeSpan Span2Add(this TimeSpan ts1, TimeSpan ts2)
      {
         return ts1 + ts2;
      }

      public static TimeSpan Span(this string sp)
      {
         TimeSpan ret;
         // Standard TimeSpan syntax is tried first. The fallback handles text it rejects, such as
         // hours of 24 or more. Any '-' anywhere makes the whole result negative and is removed
         // before splitting.
         if (TimeSpan.TryParse(sp, out ret)) return ret;

         bool isMinus = sp.Contains("-");
         sp = sp.Replace("-", "");

         string[] tt = sp.Split(':');
         int d = 0;
         int h = 0;
         int m = 0;
         int s = 0;

         // Parts are read by count: one part is hours, two is hours:minutes, three adds seconds,
         // and four starts with days. Unparseable parts stay 0, and more than four parts gives a
         // zero span. "-30:15" fails the standard parse, becomes 30 hours 15 minutes, and returns
         // minus 1 day 6 hours 15 minutes.
         switch (tt.Length)
         {
            case 1: int.TryParse(tt[0], out h); break;
            case 2: int.TryParse(tt[0], out h); int.TryParse(tt[1], out m); break;
            case 3: int.TryParse(tt[0], out h); int.TryParse(tt[1], out m); int.TryParse(tt[2], out s); break;
            case 4: int.TryParse(tt[0], out d); int.TryParse(tt[1], out h); int.TryParse(tt[2], out m); int.TryParse(tt[3], out s); break;
         }

         ret = new TimeSpan(d, h, m, s);

         return !isMinus ? ret : -ret;
      }

      public static TimeSpan Time2Span(this string cd1, string cd2)
      {
         DateTime ii = DateTime.Now;
         DateTime dt1, dt2;
         DateTime dd1, dd2;
         // Only the time of day of each value is kept, and both are placed on today's date.
         // "08:00" to "17:30" gives 9:30, and an earlier cd2 gives a negative span. If either
         // value fails to parse, the result is a zero span.
         if (DateTime.TryParse(cd1, out dt1) && DateTime.TryParse(cd2, out dt2))
         {
            dd1 = new DateTime(ii.Year, ii.Month, ii.Day, dt1.Hour, dt1.Minute, dt1.Second);
            dd2 = new DateTime(ii.Year, ii.Month, ii.Day, dt2.Hour, dt2.Minute, dt2.Second);

            return dd2 - dd1;
         }
         return new TimeSpan(0);
      }

      public static Boolean ValidateTime(this string value)
      {
         DateTime dt;
         return DateTime.TryParse(value, out dt);
      }

      public static Boolean ValidateSpan(this string value)
      {
         TimeSpan ts;
         return TimeSpan.TryParse(value, out ts);
      }
   }
}
