/*
 * Singleton IGridValidator for date columns that ignores the regex, dictionary, precision and
 * scale arguments. ValidatePartialString judges text while it is typed, and ValidateString judges
 * the finished value against optional min and max dates.
 */
using System;
using Eden.Src.Gui.Dict;

namespace Eden.Src.Gui.Controls.Grid.Validators
{
    public class DateValidator: IGridValidator
    {
        public static readonly IGridValidator Instance = new DateValidator();

        private DateValidator()
        {
        }

        #region validators

        public bool ValidatePartialString(string text, string min, string max, string regex, string kodSlLit, string prec, string scale, IMyDictionary myDictionary)
        {
            if (string.IsNullOrEmpty(text))
                return true;
            DateTime value;
            // Hyphens are removed so that yyyy-mm-dd and yyyymmdd both reach 8 characters and are
            // split the same way. For example, 12345678 becomes 1234-56-78 and fails.
            string tmp = text.Replace("-", string.Empty);
            if (tmp.Length == 8)
            {
                if (DateTime.TryParse(string.Format("{0}-{1}-{2}", tmp.Substring(0, 4), tmp.Substring(4, 2), tmp.Substring(6, 2)), out value))
                    return true;
                return false;
            }
            // Past 8 characters without hyphens, no date can still be completed.
            if (tmp.Length > 8)
                return false;
            if (DateTime.TryParse(text, out value))
                return true;
            int number;
            // A shorter all-digit string such as 202 is accepted as a date still being typed.
            if (Int32.TryParse(tmp, out number))
                if (tmp.Length < 8)
                    return true;
                else if (tmp.Length == 8 && DateTime.TryParse(string.Format("{0}-{1}-{2}", tmp.Substring(0, 4), tmp.Substring(4, 2), tmp.Substring(6, 2)), out value))
                    return true;
            return false;
        }

        public bool ValidateString(string text, string min, string max, string regex, string kodSlLit, string prec, string scale, IMyDictionary myDictionary, out string errorText)
        {
            // The text must not be null; an 8-character value is read as yyyymmdd and hyphenated
            // before parsing.
            if (text.Length == 8)
                text = string.Format("{0}-{1}-{2}", text.Substring(0, 4), text.Substring(4, 2), text.Substring(6, 2));
            DateTime value;
            if (!DateTime.TryParse(text, out value))
            {
                errorText = string.Format("Wartosć \"{0}\" nie jest poprawną datą.", text);
                return false;
            }
            DateTime minVal;
            // Each bound applies only when it parses as a date, so an empty or null min or max
            // sets no limit.
            if (DateTime.TryParse(min, out minVal) && value < minVal)
            {
                errorText = string.Format("Minimalna wartość pola to {0}", minVal);
                return false;
            }
            DateTime maxVal;
            if (DateTime.TryParse(max, out maxVal) && value > maxVal)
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
