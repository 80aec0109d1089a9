/*
 * Singleton IGridValidator for decimal columns that accepts a comma or a dot as decimal separator
 * and parses with the invariant culture. The partial check enforces only max and scale, so a value
 * below min is rejected only by ValidateString.
 */
using System;
using System.Globalization;
using Eden.Src.Gui.Dict;

namespace Eden.Src.Gui.Controls.Grid.Validators
{
    public class DecimalValidator: IGridValidator
    {
        public static readonly IGridValidator Instance = new DecimalValidator();

        private DecimalValidator()
        {
        }

        #region validators

        public bool ValidatePartialString(string text, string min, string max, string regex, string kodSlLit, string prec, string scale, IMyDictionary myDictionary)
        {
            if (string.IsNullOrEmpty(text) || text == "-")
                return true;
            // Every comma becomes a dot, so commas never act as thousands separators: 1,000.5
            // becomes 1.000.5 and fails.
            text = text.Replace(",", ".");
            decimal value;
            // NumberStyles.Float admits exponents such as 1e5, while ValidateString uses
            // NumberStyles.Number, which rejects them.
            if (!Decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return false;
            decimal number;
            // The bounds are parsed with the current culture, not the invariant culture used for
            // the text.
            if (Decimal.TryParse(max, out number) && value > number)
                return false;
            int scalei;
            int prec_point_position;
            // Scale counts the characters after the first dot. For example, 12,345 with scale 2
            // gives .345, whose length 4 minus 1 is 3, so it is rejected.
            if (Int32.TryParse(scale, out scalei) && (prec_point_position = text.IndexOf(".", StringComparison.Ordinal)) >= 0)
                if (text.Substring(prec_point_position).Length - 1 > scalei)
                    return false;
            return true;
        }

        public bool ValidateString(string text, string min, string max, string regex, string kodSlLit, string prec, string scale, IMyDictionary myDictionary, out string errorText)
        {
            text = text.Replace(",", ".");
            decimal val;
            if (!Decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out val))
            {
                errorText = string.Format("Wartosć \"{0}\" nie jest poprawną liczbą.", text);
                return false;
            }
            decimal minVal;
            if (Decimal.TryParse(min, out minVal) && val < minVal)
            {
                errorText = string.Format("Minimalna wartość pola to {0}", minVal);
                return false;
            }
            decimal maxVal;
            if (Decimal.TryParse(max, out maxVal) && val > maxVal)
            {
                errorText = string.Format("Maksymalna wartość pola to {0}", maxVal);
                return false;
            }
            int scalei;
            int prec_point_position;
            if (Int32.TryParse(scale, out scalei) && (prec_point_position = text.IndexOf(".", StringComparison.Ordinal)) >= 0)
                if (text.Substring(prec_point_position).Length - 1 > scalei)
                {
                    errorText = string.Format("'Maksymalna liczba cyfr po przecinku to {0}.", scalei);
                    return false;
                }
            errorText = string.Empty;
            return true;
        }

        #endregion
    }
}
