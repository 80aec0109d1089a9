/*
 * Builds one selection line (LiniaSelekcji) from the raw values a script supplies, checking each
 * value and reporting every bad one through Messages.ShowMessage instead of throwing. Create fills
 * the object step by step, and most checks depend on fields set by earlier steps. The cell type is
 * resolved first, so combo box, mask and currency rules can look at it. The operator is set before
 * the equal value is checked. A value that fails its check is usually left at the object's
 * default, or passed through unchanged, and building goes on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using Eden.Src.Gui.Dialogs;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls
{
    public static class LiniaSelekcjiFactory
    {
        /// <summary>
        /// There is only a start anchor and no end anchor, so the value passes when it merely
        /// begins with a letter followed by letters or digits; "a1-b" matches on its "a1" prefix.
        /// </summary>
        private static readonly Regex VarNameRegex = new Regex("^[a-zA-Z][a-zA-Z0-9]*");

        private static readonly ColorConverter ColorConverter = new ColorConverter();

        /// <summary>
        /// The empty string is in the set, so an empty operator is accepted. A null operator is not
        /// in the set and is reported.
        /// </summary>
        private static readonly HashSet<string> Operators = new HashSet<string>
        {
            string.Empty,
            "~*^",
            "~*",
            MySelectionGrid.BETWEEN_OPERATOR_VALUE,
            "=",
            "<>",
            "<",
            ">",
            "<=",
            ">=",
            "~^",
            "~",
            "!~*^",
            "!~^",
            "!~*",
            "!~"
        };

        /// <summary>
        /// Maps the cell type names the script uses to the control class names stored in CellType.
        /// Later checks compare against the mapped names, such as "MyCurrency" and "MyComboBox".
        /// </summary>
        private static readonly IDictionary<string, string> CellToClassMap = new Dictionary<string, string>
        {
            {"TextBox", "MyTextBox"},
            {"CheckBox", "MyCheckBox"},
            {"ComboBox", "MyComboBox"},
            {"Currency", "MyCurrency"},
            {"MonthCalendar", "MyDateTimePicker"},
            {"MonthCalendarBetween", "MyBetweenDateTimePicker"},
            {"MaskedEdit", "MyMaskEdit"},
            {"KontrPerso", "MyKontrPerso"},
            {"Konto", "MyKonto"}
        };

        #region string constants

        private const string MyComboBox = "MyComboBox";

        #endregion

        /// <summary>
        /// CellType must be resolved before the choice list, drop-down style, mask, visibility and
        /// value checks, because each of those reads it. GetOperator must run before GetEqual,
        /// which reads Oper. Every check only reports a problem, so a LiniaSelekcji is always
        /// returned, even when some fields are invalid or left at their defaults.
        /// </summary>
        public static LiniaSelekcji Create(string cellType,
            int maxLength, int numLength, int dotLength,
            string choiceList, int dropDownStyle, string maskEdit,
            string varName, string fieldName, string parName,
            int widocznoscType,
            string tytul, string foreColor, string backColor1, string backColor2, string gradientStyle,
            string op, object equal, object lessThen, object greaterThen, string availableOperators)
        {
            var result = new LiniaSelekcji();
            result.CellType = GetCellType(cellType);
            result.MaxLength = maxLength;
            result.NumLength = numLength;
            result.DotLength = dotLength;

            GetChoiceList(choiceList, result);
            GetDropDownStyle(dropDownStyle, result);
            GetMaskEdit(maskEdit, result);

            result.VarName = ValidateVar(varName, "varName") ? varName : null;
            result.FieldName = ValidateVar(fieldName, "fieldName") ? fieldName : null;
            result.ParName = ValidateVar(parName, "parName") ? parName : null;

            GetWidocznosc(widocznoscType, result);
            GetTytul(tytul, result);

            result.ForeColor = GetColor(foreColor, "foreColor");
            result.BackColor1 = GetColor(backColor1, "backColor1");
            result.BackColor2 = GetColor(backColor2, "backColor2");

            GetGradientStyle(gradientStyle, result);
            GetOperator(op, result);
            GetEqual(equal, result);
            result.LessThen = GetNonEqual(lessThen, result, "lessThen");
            result.GreaterThen = GetNonEqual(greaterThen, result, "greaterThen");
            result.AvailableOperators = availableOperators;

            return result;
        }

        /// <summary>
        /// Only currency cells are checked. An empty or null bound becomes DBNull.Value. A bound
        /// that is not a valid decimal is reported and then still returned unchanged. Other cell
        /// types get the value back as it was given.
        /// </summary>
        private static object GetNonEqual(object value, LiniaSelekcji result, string paName)
        {
            if (result.CellType == "MyCurrency")
            {
                if (value == null || string.IsNullOrEmpty(value.ToString()))
                {
                    return DBNull.Value;
                }
                else
                {
                    decimal i;
                    if (!decimal.TryParse(value.ToString(), out i))
                    {
                        Messages.ShowMessage(string.Format("{0}do seleckji {1} jest błędny. ", paName, value));
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Equal is assigned first, so the later branches can read it back through result.Equal.
        /// </summary>
        private static void GetEqual(object equal, LiniaSelekcji result)
        {
            result.Equal = equal;

            if (result.CellType == "MyCurrency")
            {
                if (equal == null || string.IsNullOrEmpty(equal.ToString()))
                {
                    result.Equal = DBNull.Value;
                }
                else
                {

                    decimal i;
                    // A between-style value such as "10|20" is split on '|', and the first two
                    // parts are each parsed as decimals. Any further parts, as in "10|20|30", are
                    // not checked. Oper is only set when GetOperator accepted the operator, so
                    // this branch needs that earlier step.
                    if (result.Oper == "<=>" &&
                        equal.ToString().Contains("|"))
                    {
                        if (!decimal.TryParse(equal.ToString().Split('|')[0], out i) ||
                            !decimal.TryParse(result.Equal.ToString().Split('|')[1], out i))
                        {
                            Messages.ShowMessage("Wartość do seleckji " + result.Equal + " jest błędna. ");
                        }
                    }
                    else if (!decimal.TryParse(result.Equal.ToString(), out i))
                    {
                        Messages.ShowMessage("Wartość do seleckji " + result.Equal + " jest błędna. ");
                    }
                }
            }
        }

        private static void GetOperator(string op, LiniaSelekcji result)
        {
            if (Operators.Contains(op))
            {
                result.Oper = op;
            }
            else
            {
                Messages.ShowMessage(string.Format("operator do seleckji {0} jest błędny.", op));
            }

        }

        private static void GetGradientStyle(string value, LiniaSelekcji result)
        {
            GradientStyle gs;
            // The parse ignores case. On failure the GradientStyle property keeps whatever value
            // it already had.
            if (Enum.TryParse<GradientStyle>(value, true, out gs))
            {
                result.GradientStyle = gs;
            }
            else
            {
                Messages.ShowMessage(string.Format("gradientStyle {0} jest błędny.", value));
            }
        }


        /// <summary>
        /// Any exception from the converter is caught and reported, and Color.Empty is returned.
        /// Color.Empty is also returned when the converter yields null, but in that case nothing is
        /// reported.
        /// </summary>
        private static Color GetColor(string color, string paramName)
        {
            try
            {
                var result = ColorConverter.ConvertFromString(color);
                if (result != null)
                {
                    return (Color) result;
                }
            }
            catch
            {
                Messages.ShowMessage(string.Format("{0} {1} jest błędny.", paramName, color));
            }
            return Color.Empty;
        }

        /// <summary>
        /// A missing title is reported and replaced with the placeholder "AAA", so Tytul is never
        /// left null or empty.
        /// </summary>
        private static void GetTytul(string tytul, LiniaSelekcji result)
        {
            if (!string.IsNullOrEmpty(tytul))
            {
                result.Tytul = tytul;
            }
            else
            {
                Messages.ShowMessage("tytul : brak ->  AAA");
                result.Tytul = "AAA";
            }
        }

        private static void GetWidocznosc(int widocznoscType, LiniaSelekcji result)
        {
            // An undefined visibility number is reported only for combo box cells. For any other
            // cell type, Widocznosc silently keeps its default.
            if (Enum.IsDefined(typeof (WidocznoscType), widocznoscType))
            {
                result.Widocznosc = (WidocznoscType) widocznoscType;
            }
            else
            {
                if (result.CellType == MyComboBox)
                {
                    Messages.ShowMessage(string.Format("widocznosc {0} jest błędna.", widocznoscType));
                }
            }
        }

        /// <summary>
        /// A missing mask is an error only for masked edit cells. For any other cell type, MaskEdit
        /// is simply left unset.
        /// </summary>
        private static void GetMaskEdit(string maskEdit, LiniaSelekcji result)
        {
            if (!string.IsNullOrEmpty(maskEdit))
            {
                result.MaskEdit = maskEdit;
            }
            else
            {
                if (result.CellType == "MyMaskEdit")
                {
                    Messages.ShowMessage("maskEdit : brak ");
                }
            }
        }

        /// <summary>
        /// The script gives the style as 002's ListDropDownStyle: 0 DropDown (a list one may also type
        /// into), 1 DropDownList (a list to pick from); both hand the picked entry's key on.
        /// An undefined style value is reported only for combo box cells. Other cell types keep the
        /// default silently.
        /// </summary>
        private static void GetDropDownStyle(int dropDownStyle, LiniaSelekcji result)
        {
            if (dropDownStyle == 0 || dropDownStyle == 1)
            {
                result.DropDownStyle = dropDownStyle == 0 ? GridDropDownStyle.DropDown : GridDropDownStyle.Exclusive;
            }
            else
            {
                if (result.CellType == MyComboBox)
                {
                    Messages.ShowMessage(string.Format("dropDownStyle {0} jest błędny.", dropDownStyle));
                }
            }
        }

        /// <summary>
        /// A missing choice list is reported only for combo box cells, because only those need one.
        /// </summary>
        private static void GetChoiceList(string choiceList, LiniaSelekcji result)
        {
            if (!string.IsNullOrEmpty(choiceList))
            {
                result.ChoiceList = choiceList;
            }
            else
            {
                if (result.CellType == MyComboBox)
                {
                    Messages.ShowMessage("choiceList : brak ");
                }
            }
        }

        /// <summary>
        /// An unknown or null type is reported and yields null. A null CellType then matches none
        /// of the later per-type checks, so the combo box, mask and currency rules are all skipped
        /// for that line.
        /// </summary>
        private static string GetCellType(string cellType)
        {
            if (cellType != null && CellToClassMap.ContainsKey(cellType))
            {
                return CellToClassMap[cellType];
            }
            else
            {
                Messages.ShowMessage(string.Format("cellType do seleckji {0} jest błędny. ", cellType));
                return null;
            }
        }

        /// <summary>
        /// An empty or null name counts as valid, so Create stores it as given. A name that fails
        /// the pattern is reported, and Create stores null in its place.
        /// </summary>
        private static bool ValidateVar(string value, string paramName)
        {
            if (string.IsNullOrEmpty(value) || VarNameRegex.IsMatch(value))
            {
                return true;
            }
            else
            {
                Messages.ShowMessage(string.Format("{0} do seleckji {1} jest błędny.", paramName, value));
            }
            return false;
        }
    }
}
