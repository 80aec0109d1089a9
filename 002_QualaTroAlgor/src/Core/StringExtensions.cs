/*
 * Provides null- and range-tolerant helpers for strings and objects: clamped substrings, padding
 * that also truncates, picking fields by a one-character separator, and filtering text joined by
 * newline-AND. Several methods share a name and parameters with string instance methods
 * (Substring, Replace, Trim, IndexOf, Insert, Remove, Contains). C# binds s.Method(...) to the
 * instance method first, so these versions run only when called as StringExtensions.Method(s,
 * ...). Their bodies call the instance methods, not themselves.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace QualaTro.Algor.Core
{
   public static class StringExtensions
   {
      public static int Length(this Object value)
      {
         if (value == null) return 0;

         // Goes through the generic ToString below, so a DateTime counts the length of its short
         // date form.
         return ToString(value).Length;
      }

      public static string Chr(this int i)
      {
         return ((char)i).ToString(CultureInfo.InvariantCulture);
      }

      public static bool IsEmpty(this object value)
      {
         return value == null || string.IsNullOrEmpty(value.ToString());
      }

      public static string ToString<T>(this T value, string format = null)
      {
         // A DateTime with no format becomes its short date, and an IFormattable with a format
         // uses the current culture. Every other case falls back to plain ToString.
         if (value is DateTime && string.IsNullOrEmpty(format))
            return ((DateTime)(object)value).ToShortDateString();
         var fvalue = value as IFormattable;
         if (fvalue != null && !string.IsNullOrEmpty(format))
            return fvalue.ToString(format, CultureInfo.CurrentCulture);
         return value.ToString();
      }

      public static bool StartsWith<T>(this T value, string s)
      {
         return value.ToString().StartsWith(s);
      }

      public static int ToInt(this string s)
      {
         int tryInt;
         return int.TryParse(s, out tryInt) ? tryInt : 0;
      }

      public static string Replace(this string s, string oldValue, string newValue)
      {
         return s.Replace(oldValue, newValue);
      }

      public static object[] SplitToTabl(this string s, char separator = ',')
      {
         // Null input gives an empty array; each piece is boxed as object.
         return s == null ? new object[] { } : s.Split(separator).Cast<object>().ToArray();
      }

      public static object[] SplitToTabl(this string s, string separator)
      {
         // A one-character separator is used as given. A longer one splits on its second character
         // only, so "[;]" splits on ';'.
         return SplitToTabl(s, separator.Length == 1 ? separator[0] : separator[1]);
      }

      public static string Substring(this string s, int startIndex)
      {
         return (!string.IsNullOrEmpty(s) && s.Length >= startIndex) ? s.Substring(startIndex) : string.Empty;
      }

      public static string Substring(this string s, int startIndex, int length)
      {
         // A start past the end yields an empty string instead of throwing, and the length is
         // clamped: ("abc", 1, 10) gives "bc".
         return (!string.IsNullOrEmpty(s) && s.Length >= startIndex) ? s.Substring(startIndex, Math.Min(length, s.Length - startIndex)) : string.Empty;
      }

      public static string Remove(this string s, int startIndex, int count)
      {
         return !string.IsNullOrEmpty(s) ? s.Remove(startIndex, count) : string.Empty;
      }

      public static string Insert(this string s, int startIndex, string value)
      {
         // Null becomes empty and the text is space-padded up to startIndex, so ("ab", 4, "X")
         // gives "ab  X".
         return (s ?? string.Empty).PadRight(startIndex).Insert(startIndex, value);
      }

      public static int IndexOf(this string s, string value)
      {
         // Uses ordinal comparison; null or empty text gives -1.
         return !string.IsNullOrEmpty(s) ? s.IndexOf(value, StringComparison.Ordinal) : -1;
      }

      public static string PadLeft<T>(this T value, int count)
      {
         return PadLeft(value, count, " ");
      }

      public static string PadLeft<T>(this T value, int count, string s)
      {
         string display = value.ToString();

         // The result has exactly count characters. Shorter text is padded with the first
         // character of s, and longer text is cut to its first count characters, so 12345 with
         // count 3 gives "123" here and in PadRight.
         if (display.Length <= count)
            return display.PadLeft(count, s[0]);
         else
            return display.Substring(0, count);
      }

      public static string PadRight<T>(this T value, int count)
      {
         return PadRight(value, count, " ");
      }

      public static string PadRight<T>(this T value, int count, string s)
      {
         string display = value.ToString();

         if (display.Length <= count)
            return display.PadRight(count, s[0]);
         else
            return display.Substring(0, count);
      }

      public static string Trim(this string s)
      {
         return s.Trim();
      }

      public static string ReplaceA(this string s)
      {
         return s.Replace("{", "").Replace("}", "");
      }

      public static string Split(this string s0, string s1, int n)
      {
         int c = 0;
         char sep = s1[0];

         // Returns field n, counted from 0, split on the first character of s1: ("a;b;c", ";", 1)
         // gives "b". Blank input, or n past the last field, gives an empty string.
         if (s0.Trim().Length > 0)
         {
            foreach (string s in s0.Split(sep))
            {
               if (c == n) return s;
               c++;
            }
         }
         return string.Empty;
      }

      public static int SplitCount(this string s0, string s1)
      {
         // Blank or whitespace-only text counts as one field.
         return s0.Trim().Length == 0 ? 1 : s0.Split(s1[0]).Length;
      }

      public static Boolean Contains(this String s, String c)
      {
         return s.Contains(c);
      }

      public static Boolean Empty<T>(this T value)
      {
         return string.IsNullOrEmpty(value.ToString());
      }

      public static String SubWarSelekt(this string ss, string zz)
      {
         var sep = new string[] { "\nAND" };
         var i = 0;
         var r = "";

         // Keeps the parts of ss, split on "\nAND", whose trimmed text starts with a
         // comma-separated prefix from zz, or with that prefix after "(". It rejoins them with
         // "\nAND ". The outer loop runs over prefixes, so results follow zz's order and a part
         // matching two prefixes is kept twice. ("a=1\nAND b=2\nAND c=3", "c,a") gives " c=3\nAND
         // a=1"; the kept part retains its leading space.
         foreach (string z in zz.Split(','))
         {
            foreach (var s in ss.Split(sep, StringSplitOptions.None))
            {
               if (s.Trim().StartsWith(z) || s.Trim().StartsWith("(" + z))
               {
                  if (i == 0)
                     r = s;
                  else
                     r = r + "\nAND " + s;
                  i++;
               }
            }
         }
         return r;
      }

      public static String Upper(this object o)
      {
         // Null gives an empty string; casing follows the current culture.
         return o == null ? string.Empty : o.ToString().ToUpper();
      }

      public static String Lower(this object o)
      {
         return o == null ? string.Empty : o.ToString().ToLower();
      }

      public static string ReplaceAsci(this string ss, int oldAsci, int newAsci)
      {
         string o = Chr(oldAsci);
         // A replacement code below 32 deletes the old character instead of substituting a control
         // character.
         string n = newAsci < 32 ? string.Empty : Chr(newAsci);

         return ss.Replace(o, n);
      }

   }
}
