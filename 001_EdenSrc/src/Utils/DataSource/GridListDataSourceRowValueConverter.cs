/*
 * Converts values set on grid rows to a column's type, keeping one converter per type in a shared
 * cache. Null and DBNull give DBNull, a value already of the type passes through, and strings are
 * trimmed and parsed with the invariant culture.
 */
namespace Eden.Src.Utils.DataSource
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>Turns a value set on a row into the column's type; null and blank become DBNull.</summary>
    public interface IGridListDataSourceRowValueConverter
    {
        object Convert(object value);
    }

    public static class GridListDataSourceRowValueConverterHelper
    {
        private static readonly Dictionary<Type, IGridListDataSourceRowValueConverter> converters = new Dictionary<Type, IGridListDataSourceRowValueConverter>();

        public static IGridListDataSourceRowValueConverter Get(Type type)
        {
            // The lock makes lookup and insert one step, so each type gets a single converter even
            // with concurrent callers.
            lock (converters)
            {
                IGridListDataSourceRowValueConverter converter;
                if (!converters.TryGetValue(type, out converter))
                {
                    converter = new TypeConverter(type);
                    converters[type] = converter;
                }
                return converter;
            }
        }

        private class TypeConverter : IGridListDataSourceRowValueConverter
        {
            private readonly Type type;

            public TypeConverter(Type type)
            {
                this.type = type;
            }

            public object Convert(object value)
            {
                if (value == null || value == DBNull.Value)
                {
                    return DBNull.Value;
                }
                if (this.type.IsInstanceOfType(value))
                {
                    return value;
                }
                var text = value as string;
                if (text != null)
                {
                    if (this.type == typeof(string))
                    {
                        return text;
                    }
                    // For a non-string column a blank text means no value: "  " for an int column
                    // gives DBNull rather than a parse error.
                    if (text.Trim().Length == 0)
                    {
                        return DBNull.Value;
                    }
                    // Convert.ChangeType cannot make a TimeSpan from a string, so it is parsed
                    // directly.
                    if (this.type == typeof(TimeSpan))
                    {
                        return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
                    }
                    if (this.type == typeof(decimal) || this.type == typeof(double))
                    {
                        // A comma decimal mark and spaces are accepted for decimal and double
                        // only: "1 234,5" becomes "1234.5" and parses to 1234.5.
                        text = text.Replace(',', '.').Replace(" ", string.Empty);
                    }
                    // Text that does not parse throws from ChangeType; nothing here catches it, so
                    // the caller gets the exception.
                    return System.Convert.ChangeType(text.Trim(), this.type, CultureInfo.InvariantCulture);
                }
                if (this.type == typeof(string))
                {
                    // Non-string values for a string column are formatted invariantly, so 1.5
                    // becomes "1.5" whatever the user's culture.
                    return System.Convert.ToString(value, CultureInfo.InvariantCulture);
                }
                return System.Convert.ChangeType(value, this.type, CultureInfo.InvariantCulture);
            }
        }
    }
}
