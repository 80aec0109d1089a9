/*
 * Singleton IGridValidator for text columns. When kodSlLit names a dictionary, the value must be
 * found in myDictionary and length limits are skipped; otherwise min and max are lengths. A
 * non-empty regex must match the whole value.
 */
using System;
using System.Text.RegularExpressions;
using Eden.Src.Gui.Dict;

namespace Eden.Src.Gui.Controls.Grid.Validators
{
    public class StringValidator: IGridValidator
    {
        public static readonly IGridValidator Instance = new StringValidator();

        private StringValidator()
        {
        }

        #region validators

        public bool ValidatePartialString(string text, string min, string max, string regex, string kodSlLit, string prec, string scale, IMyDictionary myDictionary)
        {
            if (string.IsNullOrEmpty(text))
                return true;
            // While typing, any non-empty result of FindString counts as a match; the text is
            // first uppercased and trimmed of spaces and backspace characters.
            if (!string.IsNullOrEmpty(kodSlLit))
                return !string.IsNullOrEmpty(myDictionary.FindString(text.ToUpper().Trim(new[] { ' ', '\b' }), false));
            int maxVal;
            if (Int32.TryParse(max, out maxVal) && text.Length > maxVal)
                return false;
            return true;
        }

        public bool ValidateString(string text, string min, string max, string regex, string kodSlLit, string prec, string scale, IMyDictionary myDictionary, out string errorText)
        {
            if (string.IsNullOrEmpty(kodSlLit))
            {
                int minVal;
                if (Int32.TryParse(min, out minVal) && text.Length < minVal)
                {
                    errorText = string.Format("Minimalna dlugość pola to {0} {1}.", minVal, GetZnak(minVal));
                    return false;
                }
                int maxVal;
                if (Int32.TryParse(max, out maxVal) && text.Length > maxVal)
                {
                    errorText = string.Format("Maksymalna dlugość pola to {0} {1}.", maxVal, GetZnak(maxVal));
                    return false;
                }
            }
            // The finished value must match a dictionary entry exactly after uppercasing.
            if (!string.IsNullOrEmpty(kodSlLit) && string.IsNullOrEmpty(myDictionary.FindStringExact(text.ToUpper(), false)))
            {
                errorText = string.Format("Brak wartości \"{0}\" w słowniku {1}.", text, kodSlLit);
                return false;
            }
            if (!string.IsNullOrEmpty(regex))
            {
                string tmp = text;
                if (!string.IsNullOrEmpty(kodSlLit))
                    tmp = myDictionary.FindStringExact(text.ToUpper(), false);
                // The pattern is grouped and anchored, so an alternation such as A|B must match
                // the whole value. With a dictionary, the entry found is tested, and the check
                // above ensures it is not empty.
                if (!Regex.IsMatch(tmp, string.Format(@"^({0})$", regex)))
                {
                    errorText = string.Format("Wartość \"{0}\" jest nieprawidłowa.", text);
                    return false;
                }
            }
            errorText = string.Empty;
            return true;
        }
        #endregion
        /// <summary>
        /// Picks the Polish plural of the word for character: 1 gives znak, 2 to 4 give znaki, and
        /// every other count, including 22, gives znaków.
        /// </summary>
        private string  GetZnak(int length)
        {
            switch (length)
            {
                case 1:
                    return "znak";
                case 2:
                case 3:
                case 4:
                    return "znaki";

                default:
                return "znaków";
            }
        }
    }
}
