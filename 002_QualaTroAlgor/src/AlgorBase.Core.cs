using System;
using System.Globalization;
using System.IO;
using QualaTro.Algor.Core;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        //--------------------------------
        // Core helpers that scripts call bare
        //--------------------------------

        /// <summary>
        /// A table of the given values; Tabl() is an empty table.
        /// </summary>
        public object[] Tabl(params object[] values)
        {
            return values;
        }

        public bool IsEmpty(object value) => value.IsEmpty();
        public int Length(object value) => StringExtensions.Length(value);
        public string ToString<T>(T value, string format = null) => StringExtensions.ToString(value, format);
        // A null (a dynamic holding none gives the generic helpers no T) goes through each helper
        // as the empty DBNull does.
        public string ToString(object value, string format = null) => ToString<object>(value ?? DBNull.Value, format);
        public string Replace(string s, string oldValue, string newValue) => StringExtensions.Replace(s, oldValue, newValue);
        /// <summary>A field value: an empty one (DBNull, as ReadSelect gives it) reads as "".</summary>
        public string Replace(object s, string oldValue, string newValue) => Replace(Convert.ToString(s), oldValue, newValue);
        public string ReplaceA(string s) => s.ReplaceA();
        public object[] SplitToTabl(string s, char separator = ',') => s.SplitToTabl(separator);
        public object[] SplitToTabl(string s, string separator) => s.SplitToTabl(separator);
        public object[] SplitToTabl(object s, string separator) => Convert.ToString(s).SplitToTabl(separator);
        public string Split(string s0, string s1, int n) => s0.Split(s1, n);
        public int SplitCount(string s0, string s1) => s0.SplitCount(s1);
        public string Substring(string s, int startIndex) => StringExtensions.Substring(s, startIndex);
        public string Substring(string s, int startIndex, int length) => StringExtensions.Substring(s, startIndex, length);
        public string PadLeft<T>(T value, int count) => value.PadLeft(count);
        public string PadLeft<T>(T value, int count, string s) => value.PadLeft(count, s);
        public string PadRight<T>(T value, int count) => value.PadRight(count);
        public string PadRight<T>(T value, int count, string s) => value.PadRight(count, s);
        public string PadLeft(object value, int count) => PadLeft<object>(value ?? DBNull.Value, count);
        public string PadLeft(object value, int count, string s) => PadLeft<object>(value ?? DBNull.Value, count, s);
        public string PadRight(object value, int count) => PadRight<object>(value ?? DBNull.Value, count);
        public string PadRight(object value, int count, string s) => PadRight<object>(value ?? DBNull.Value, count, s);
        public string Trim(string s) => StringExtensions.Trim(s ?? "");
        /// <summary>A cell or field value: an empty one (DBNull, as XlsRead gives it) reads as "".</summary>
        public string Trim(object s) => Convert.ToString(s).Trim();
        public bool Contains(string s, string c) => StringExtensions.Contains(s, c);
        public DateTime Now() => DateTimeExtensions.Now();
        public DateTime ToDateTime(string s) => s.ToDateTime();
        public string DataNowS(string format) => format.DataNowS();
        public string DataNowD() => DateTimeExtensions.DataNowD();
        public decimal Round(decimal value, int digits) => value.Round(digits);
        public decimal Round(double value, int digits) => value.Round(digits);
        public decimal Round(int value, int digits) => value.Round(digits);
        public decimal Mod(decimal value1, decimal value2) => value1.Mod(value2);

        /// <summary>
        /// The value in a message box with an OK button.
        /// </summary>
        public void Show<T>(T value)
        {
            algorEngine.ShowM(Convert.ToString(value), "", 0);
        }

        public void Show(object value) => Show<object>(value);

        public void ExceptionMessage(Exception e)
        {
            algorEngine.ShowM(e.Message, "", 0);
        }

        public bool ExistsDirectory(string path)
        {
            return Directory.Exists(path);
        }

        public void SqlSql(string command)
        {
            algorEngine.SqlSetCommand(command, 0);
        }

        /// <summary>
        /// The value as an SQL literal, for a command text that the script builds: null as null,
        /// text quoted with its quotes doubled, numbers and dates in the invariant culture.
        /// </summary>
        public string SqlQueryParam(int tab, object value)
        {
            if (value == null || value is DBNull) return "null";
            if (value is string s) return "'" + s.Replace("'", "''") + "'";
            if (value is DateTime d) return "'" + d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
