/*
 * Edits and draws currency cells using '.' as the decimal separator. Key handlers turn ',' and the
 * numpad decimal key into '.'. The minus key is not typed; it sets a flag, and ValidateString then
 * toggles the sign. ValidateString checks candidate text against the style's integer and decimal
 * digit counts, and OnSetControlText pads incoming text to the decimal count. Draw formats the
 * value with grouping and colours negatives red, and OnSaveChanges parses the text into a decimal
 * or Int32 depending on the decimal count.
 */
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridCurrencyCellRenderer : MyGridTextBoxCellRenderer
    {
        public MyGridCurrencyCellRenderer(GridControlBase grid, GridCellModelBase cellModel)
            : base(grid, cellModel)
        {
            TextBox.KeyDown += TextBoxKeyDown;
            TextBox.KeyUp += TextBoxKeyUp;
            TextBox.KeyPress += TextBox_KeyPress;
        }

        /// <summary>
        /// A typed comma also queues a '.' keystroke; the comma itself is not suppressed here.
        /// </summary>
        void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ',')
            {
                SendKeys.Send(".");
            }
        }

        /// <summary>
        /// Only when the style has decimals, text is parsed and padded. In a culture using '.',
        /// "3,5" with 2 decimals becomes "3.50", and a lone "-" becomes "-0" and then "-0.00".
        /// </summary>
        protected override void OnSetControlText(string text)
        {
            if (!String.IsNullOrEmpty(text))
            {
                int decimals = this.StyleInfo.CurrencyEdit.CurrencyDecimalDigits;
                if (decimals > 0)
                {
                    if (text == "-")
                    {
                        text = "-0";
                    }
                    text = Decimal.Parse(text.Replace(",", ".")).ToString("0." + new String('0', decimals));
                }
            }
            base.OnSetControlText(text);
        }

        /// <summary>
        /// Rewrites every comma as '.', then restores the caret and selection, which the text
        /// assignment would otherwise reset.
        /// </summary>
        private void TextBoxKeyUp(object sender, KeyEventArgs e)
        {
            int start = TextBox.SelectionStart;
            int length = TextBox.SelectionLength;
            TextBoxText = TextBoxText.Replace(',', '.');
            TextBox.SelectionStart = start;
            TextBox.SelectionLength = length;
        }

        /// <summary>
        /// Set on every key-down, and true only for the two minus keys; the next ValidateString
        /// call reads it.
        /// </summary>
        bool minus = false;
        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            minus = (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus) ? true : false;
            // The numpad decimal key is swallowed and a '.' is sent instead.
            if (e.KeyCode == Keys.Decimal)
            {
                SendKeys.Send(".");
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Returning false rejects the candidate. Several false branches first put their own text
        /// into the box.
        /// </summary>
        public override bool ValidateString(string text)
        {
            text = text.Replace(',', '.');
            // A bare point is completed to "0." or "-0.", with the caret placed after the point.
            if (text == ".")
            {
                ControlText = "0.";
                TextBox.SelectionLength = 0;
                TextBox.SelectionStart = 2;
                return false;
            }
            if (text == "-.")
            {
                ControlText = "-0.";
                TextBox.SelectionLength = 0;
                TextBox.SelectionStart = 3;
                return false;
            }

            // After a minus key the sign toggles. An odd count of '-' in the candidate puts one
            // sign before the current text and moves the caret right; an even count strips every
            // sign and moves the caret left. Example: "12" plus '-' gives "-12", and "-12" plus
            // '-' gives "12". For "-0.0" the digits after the sign are selected.
            if (minus)
            {
                TextBox.SuspendLayout();
                int start = TextBox.SelectionStart;
                if ((text.Split('-').Length - 1) % 2 != 0)
                {
                    TextBoxText = "-" + TextBoxText.Replace("-", "");
                    if (TextBox.Text == "-0.0")
                    {
                        TextBox.SelectionLength = 3;
                        TextBox.SelectionStart = 1;
                    }
                    else
                    {
                        TextBox.SelectionLength = 0;
                        TextBox.SelectionStart = start + 1;
                    }
                }
                else
                {
                    TextBoxText = text.Replace("-", "");
                    TextBox.SelectionLength = 0;
                    if (start > 1)
                    {
                        TextBox.SelectionStart = start - 1;
                    }
                }
                TextBox.ResumeLayout();
                return false;
            }

            // A trailing point is refused when the style allows no decimals.
            if (text.EndsWith(".") && StyleInfo.CurrencyEdit.CurrencyDecimalDigits == 0)
            {
                return false;
            }

            // Without a point, a 5-digit field is limited by value to -32768..32768; other widths
            // count characters against the digit count plus one for a sign. With a point, the
            // integer part and the decimal part are checked separately. Example: 6 digits and 2
            // decimals accept "-123456.78" (point at index 7, within 6+1) but reject "123.456" (3
            // decimals).
            Decimal value;
            if (Decimal.TryParse(text, out value))
            {
                String num = text;
                Int32 intDigitsLength = StyleInfo.CurrencyEdit.CurrencyNumberDigits;
                Int32 decimalDigitsLength = StyleInfo.CurrencyEdit.CurrencyDecimalDigits;
                Boolean invalid;
                int idxDecimalPlaces = num.IndexOf('.');
                int signLength = num.Contains("-") ? 1 : 0;
                if (idxDecimalPlaces == -1)
                {
                    if (intDigitsLength == 5)
                        invalid = value < -32768 || value > 32768;
                    else
                        invalid = num.Length > intDigitsLength + signLength;
                }
                else
                {
                    invalid = idxDecimalPlaces > intDigitsLength + signLength || num.Length - idxDecimalPlaces - 1 > decimalDigitsLength;
                }
                return !invalid;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The edited cell turns red when its edit text holds a '-', and any cell turns red when
        /// its value text does.
        /// </summary>
        public override void Draw(Graphics g, Rectangle cellRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            if (Grid.CurrentCell.RowIndex == rowIndex && Grid.CurrentCell.ColIndex == colIndex &&
                        Grid.CurrentCell.IsEditing && Grid.CurrentCell.Renderer.ControlText.IndexOf('-') > -1)
            {
                style.TextColor = Color.Red;
            }

            if (style.CellValue != null && style.CellValue.ToString().IndexOf('-') > -1)
            {
                style.TextColor = Color.Red;
            }

            Decimal currValue;
            // Reformatting happens only when the digit count is non-negative and the text parses
            // as a decimal. The pattern groups thousands; the style's decimal count adds that many
            // fixed places, 0 adds none, and -1 allows up to 12 optional places.
            if (style.CurrencyEdit.CurrencyNumberDigits >= 0 && Decimal.TryParse(style.Text, out currValue))
            {
                System.Text.StringBuilder formatting = new System.Text.StringBuilder("###,###,###,###,###,###,##0");

                MyControlPanel panel;
                bool wholeNumbersWithoutDecimals = false;
                if (Grid is MyGridDataBoundGrid)
                {
                    panel = (Grid as MyGridDataBoundGrid).Panel;
                    // Panels named PRR01SPEC or PRR02SPEC, whose controller's From contains
                    // "kraty", get no decimal places added for whole values.
                    if (panel != null && panel.ControlPanelController.From.Contains("kraty"))
                    {
                        if (panel.Name == "PRR01SPEC" || panel.Name == "PRR02SPEC")
                            wholeNumbersWithoutDecimals = true;
                    }
                }

                if (wholeNumbersWithoutDecimals && Math.Truncate(currValue) == currValue)
                {
                    style.Text = Math.Truncate(currValue).ToString();
                }
                else
                {
                    if (style.CurrencyEdit.CurrencyDecimalDigits != -1)
                    {
                        if (style.CurrencyEdit.CurrencyDecimalDigits != 0)
                            formatting.Append("." + string.Empty.PadRight(style.CurrencyEdit.CurrencyDecimalDigits, '0'));
                    }
                    else
                        formatting.Append(".############");
                }

                style.CellValueType = typeof(string);

                bool useGridPanelVarViewForSuffixes = true;

                // The field name comes from the bound column's mapping in a data-bound grid, and
                // from column 6 of the row in a selection grid.
                String fieldName;
                if (Grid is MyGridDataBoundGrid)
                {
                    panel = (Grid as MyGridDataBoundGrid).Panel;
                    int col = (Grid as MyGridDataBoundGrid).Binder.ColIndexToField(colIndex);
                    fieldName = (Grid as MyGridDataBoundGrid).GridBoundColumns[col].MappingName;
                }
                else
                {
                    panel = (Grid as MySelectionGrid).MyControlPanel;
                    fieldName = ((Grid as MySelectionGrid)[rowIndex, 6].CellValue).ToString();
                }

                ColumnParams columnParams;
                // When the column's params have VarView 1, the pattern is skipped and the plain
                // decimal text is shown.
                if (panel != null && fieldName != null && panel.PanelParams.Columns.TryGetValue(fieldName, out columnParams) &&
                    columnParams.VarView == 1)
                {
                    useGridPanelVarViewForSuffixes = false;
                }
                
                // Example with 2 decimals in a culture using '.' and ',': 1234567.5 shows as
                // "1,234,567.50".
                style.Text = useGridPanelVarViewForSuffixes ? currValue.ToString(formatting.ToString()) : Convert.ToString(currValue);
            }
            base.Draw(g, cellRectangle, rowIndex, colIndex, style);
        }

        /// <summary>
        /// A lone "-" cannot be saved, and unmodified cells go to the base. Modified blank text
        /// saves DBNull. Otherwise the text is parsed as a decimal (commas read as points) when the
        /// style has decimals, or as Int32 when it has none, so "12.5" fails there. A failed parse
        /// returns false and nothing is stored.
        /// </summary>
        protected override bool OnSaveChanges()
        {
            if (TextBoxText == "-")
                return false;
            if (Grid.CurrentCell.IsModified)
            {
                GridStyleInfo gsi = Grid.Model[RowIndex, ColIndex];
                if (!String.IsNullOrEmpty(TextBoxText.Trim()))
                {
                    if (gsi.CurrencyEdit.CurrencyDecimalDigits > 0)
                    {
                        Decimal tmp;
                        if (Decimal.TryParse(TextBoxText.Replace(",", "."), out tmp))
                        {
                            gsi.CellValue = tmp;
                            return true;
                        }
                        return false;
                    }
                    else
                    {
                        Int32 tmp;
                        if (Int32.TryParse(TextBoxText, out tmp))
                        {
                            gsi.CellValue = tmp;
                            return true;
                        }
                        return false;
                    }
                }
                else
                {
                    gsi.CellValue = DBNull.Value;
                    return true;
                }
            }
            return base.OnSaveChanges();
        }
    }
}
