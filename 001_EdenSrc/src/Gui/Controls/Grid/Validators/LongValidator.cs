/*
 * Singleton IGridValidator for integer columns, parsed as Int64. While typing, the partial check
 * allows empty text or a lone minus sign and enforces only max; min is checked only in
 * ValidateString.
 */
using System;
using System.Globalization;
using Eden.Src.Gui.Dict;

namespace Eden.Src.Gui.Controls.Grid.Validators
{
    public class LongValidator: IGridValidator
    {
        public static readonly IGridValidator Instance = new LongValidator();

        private LongValidator()
        {
        }

        #region validators

        public bool ValidatePartialString(string text, string min, string max, string regex, string kodSlLit, string prec, string scale, IMyDictionary myDictionary)
        {
            if (string.IsNullOrEmpty(text) || text == "-")
                return true;
            long value;
            // Digits beyond the Int64 range fail to parse, so an overflowing entry is rejected
            // rather than wrapped.
            if (!Int64.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value))
                return false;
            long number;
            // With max 100, typing 1000 is refused at the fourth digit.
            if (Int64.TryParse(max, out number) && value > number)
                return false;
            return true;
        }

        public bool ValidateString(string text, string min, string max, string regex, string kodSlLit, string prec, string scale, IMyDictionary myDictionary, out string errorText)
        {
            long val;
            // This parse uses the default integer style and the current culture, as the partial
            // check does, so leading and trailing spaces and a sign are accepted.
            if (!Int64.TryParse(text, out val))
            {
                errorText = string.Format("Wartosć \"{0}\" nie jest liczbą całkowitą.", text);
                return false;
            }
            long minVal;
            if (Int64.TryParse(min, out minVal) && val < minVal)
            {
                errorText = string.Format("Minimalna wartość pola to {0}", minVal);
                return false;
            }
            long maxVal;
            if (Int64.TryParse(max, out maxVal) && val > maxVal)
            {
                errorText = string.Format("Maksymalna wartość pola to {0}", maxVal);
                return false;
            }
            errorText = string.Empty;
            return true;
        }

        #endregion
    }
}
