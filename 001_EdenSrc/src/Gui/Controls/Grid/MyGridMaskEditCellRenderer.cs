/*
 * Edits grid cells through a single MaskedTextBox owned by the renderer. The box waits off-screen
 * until the current cell is drawn, then it is styled from the cell's style and laid over the cell.
 * On save, its text is written to the grid model without prompt and literal characters. On a
 * MyGridDataBoundGrid, validation runs the column's checks in order (not-null, regex, min/max, a
 * database command, uniqueness), and a check runs only if the earlier ones passed. A failure is
 * recorded per cell in CellErrors and shown as a tooltip. ValType 2 or 3 can make validation
 * return false; any other value only warns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridMaskEditCellRenderer : GridStaticCellRenderer, IMyGridRenderer
    {
        /// <summary>
        /// One box serves every cell this renderer edits; OnInitialize restyles it and OnDraw moves
        /// it for each current cell.
        /// </summary>
        private readonly MaskedTextBox maskedTextBox;

        public MyGridMaskEditCellRenderer(GridControlBase grid, GridCellModelBase cellModel) :
            base(grid, cellModel)
        {
            // Wstaw dodatkowy obiekt do edycji
            SupportsFocusControl = true;

            // Utwórz obiekt edycyjny
            this.maskedTextBox = new MaskedTextBox() { AutoSize = false };
            // Parked off-screen but visible and parented to the grid window, so it can take focus
            // and keys before OnDraw places it over a cell.
            this.maskedTextBox.Location = new Point(-1000, -1000);
            this.maskedTextBox.Parent = grid.GetWindow();
            this.maskedTextBox.Visible = true;

            // Wstaw obiekt do komorki
            SetControl(maskedTextBox);
        }

        protected override void OnInitialize(int rowIndex, int colIndex)
        {
            GridStyleInfo style = this.Grid.GetViewStyleInfo(rowIndex, colIndex, false);

            maskedTextBox.Size = this.GetCellClientRectangle(rowIndex, colIndex, style, true).Size;

            // Zastosuj formatowanie dla komórki do pola edycyjnego
            maskedTextBox.BorderStyle = BorderStyle.None;
            maskedTextBox.ForeColor = style.TextColor;
            maskedTextBox.Font = style.GdipFont;

            // Only Left, Right and Center are mapped; any other alignment keeps the previous
            // TextAlign.
            switch (style.HorizontalAlignment)
            {
                case GridHorizontalAlignment.Left:
                    maskedTextBox.TextAlign = HorizontalAlignment.Left;
                    break;
                case GridHorizontalAlignment.Right:
                    maskedTextBox.TextAlign = HorizontalAlignment.Right;
                    break;

                case GridHorizontalAlignment.Center:
                    maskedTextBox.TextAlign = HorizontalAlignment.Center;
                    break;
            }

            GridMaskEditInfo editInfo = style.MaskEdit;

            maskedTextBox.ReadOnly = style.ReadOnly;
            // The mask comes from each cell style's MaskEdit settings, so cells with different
            // masks share this one box.
            maskedTextBox.Mask = editInfo.Mask;
            maskedTextBox.MaxLength = style.MaxLength;

            /// Podstawowy kod
            base.OnInitialize(rowIndex, colIndex);


            /// Handlowanie zdarzeń związanych z kontrolka do edycji
            maskedTextBox.TextChanged += new EventHandler(MaskedTextBoxTextChanged);

            // On a MyGridDataBoundGrid, editing starts only while the panel is in edit mode; on
            // other grids it starts at once.
            if (Grid is MyGridDataBoundGrid)
            {
                if (((MyGridDataBoundGrid)Grid).Panel.ControlPanelController.IsEdit)
                    Grid.CurrentCell.BeginEdit();
            }
            else
                Grid.CurrentCell.BeginEdit();
        }

        /// <summary>
        /// Any text change while subscribed, whether from typing or from OnSetControlText, marks
        /// the cell modified so OnSaveChanges writes it.
        /// </summary>
        private void MaskedTextBoxTextChanged(object sender, EventArgs e)
        {
            // Mozna CurrentCell zmienic na this.CurrentCell
            CurrentCell.IsModified = true;
        }

        /// <summary>
        /// Ta metoda jest wywoływana przed wyjściem z trybu do edycji Wpisuje wartość z kontrolki (Textbox) do Grida.
        /// </summary>
        protected override bool OnSaveChanges()
        {
            // Nie trzeba wykonywąć kroków jesli komórka nie była modyfikowna
            if (!CurrentCell.IsModified)
                return false;

            //Zabieg dla wywołania poprawnego zapisania stanu kontrolki
            Grid.Focus();
            
            /// Zapisz tekst z maskedTextBox do stylu komórki
            MaskFormat maskFormat = maskedTextBox.TextMaskFormat;
            // Read with prompts and literals removed; for example, mask "00-00" showing "12-34"
            // stores "1234". The previous format is restored right after.
            maskedTextBox.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // An empty box stores null rather than an empty string.
            Grid.Model[this.RowIndex, this.ColIndex].CellValue = (string.IsNullOrEmpty(maskedTextBox.Text)) ? null : maskedTextBox.Text;
            maskedTextBox.TextMaskFormat = maskFormat;
            return true;
        }

        protected override void OnDeactived(int rowIndex, int colIndex)
        {
            //Kontrolka jest niewidoczna gdyż zmieniono pole CurrentCell (CurrentCell)
            if (maskedTextBox.Visible) maskedTextBox.Hide();

            // Pairs with the subscription made in each OnInitialize. A newly created delegate for
            // the same method and target compares equal, so this removes that subscription.
            maskedTextBox.TextChanged -= new EventHandler(MaskedTextBoxTextChanged);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (CurrentCell.IsEditing)
            {

                // Left and Right move the caret one position inside the box and are marked
                // handled. At either end of the text, or when the whole text is selected, they are
                // left unhandled for the base handler.
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (maskedTextBox.SelectionStart == 0 && maskedTextBox.SelectionLength > 0 && maskedTextBox.SelectionLength == maskedTextBox.TextLength)
                    {
                        base.OnKeyDown(e);
                        return;
                    }

                    //przy kursorze z lewej strony tekstu
                    if (e.KeyCode == Keys.Left && maskedTextBox.SelectionStart > 0)
                    {
                        maskedTextBox.SelectionStart = maskedTextBox.SelectionStart - 1;
                        e.Handled = true;
                    }

                    //prz kursorze z prawej strony tekstu
                    if (e.KeyCode == Keys.Right && maskedTextBox.SelectionStart < maskedTextBox.TextLength)
                    {
                        maskedTextBox.SelectionStart = maskedTextBox.SelectionStart + 1;
                        e.Handled = true;
                    }
                }

            }

            // Reached in every case except the full-selection return above, after the caret was
            // moved and Handled set where that applied.
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // A key typed while the box lacks focus is replayed into it: the box is focused, then
            // the character is sent again.
            if (!maskedTextBox.Focused)
            {
                maskedTextBox.Focus();
                string keys = e.KeyChar.ToString();
                // These characters have meanings in SendKeys syntax, so they are wrapped in braces
                // to be sent literally, e.g. "+" becomes "{+}".
                if ("+^%~(){}[]".IndexOf(e.KeyChar) >= 0)
                    keys = "{" + keys + "}";
                SendKeys.Send(keys);
            }

            base.OnKeyPress(e);
        }

        protected override void OnSetControlText(string text)
        {
            maskedTextBox.Text = text;
        }


        protected override void OnBeginEdit()
        {
            base.OnBeginEdit();

            // Selecting all on entry lets the first typed character replace the old value.
            if (maskedTextBox.Text.Length > 0)
                maskedTextBox.SelectAll();
        }

        protected override bool OnValidate()
        {
            // Grids other than MyGridDataBoundGrid always pass; every rule comes from the panel's
            // column settings.
            MyGridDataBoundGrid grid = Grid as MyGridDataBoundGrid;
            if (grid == null)
                return true;

            // Validates the same raw characters that OnSaveChanges stores, then restores the box's
            // format.
            MaskFormat maskFormat = maskedTextBox.TextMaskFormat;
            maskedTextBox.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            string text = maskedTextBox.Text;
            maskedTextBox.TextMaskFormat = maskFormat;

            ColumnParams columnParams = grid.Panel.PanelParams.Columns[
                grid.GridBoundColumns[ColIndex - 1].MappingName];

            // Error key for this cell; for example, row 4, column 2 gives "4,2". Every failing
            // check removes the key before adding it again.
            string key = RowIndex + "," + ColIndex;

            // adding validation for column params
            bool isValid = true;
            string msg = string.Empty;
            if (isValid && columnParams.ValNotNull && string.IsNullOrEmpty(text))
            {
                isValid = false;
                // The message inserts the column caption, with line breaks turned into spaces,
                // after the word "Pole" of the shared not-null text; CellErrors stores the shared
                // text unchanged.
                msg = MyGridDataBoundGrid.VAL_NOT_NULL_ERROR.Replace("Pole", "Pole \"" + columnParams.Tekst.Replace("\n", " ") + "\"");

                grid.CellErrors.Remove(key);
                grid.CellErrors.Add(key, MyGridDataBoundGrid.VAL_NOT_NULL_ERROR);
            }

            //regex validation
            if (isValid && !string.IsNullOrEmpty(columnParams.ValRegex))
            {
                // IsMatch succeeds on a match anywhere in the text unless the pattern has its own
                // anchors; an empty text is tested too.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(columnParams.ValRegex);

                if (!regex.IsMatch(text))
                {
                    isValid = false;
                    msg = "\"" + text + "\" nie jest poprawną wartością dla pola \"" + columnParams.Tekst.Replace("\n", " ") + "\"";

                    grid.CellErrors.Remove(key);
                    grid.CellErrors.Add(key, MyGridDataBoundGrid.VAL_REGEX_ERROR);
                }
            }

            //min max validation
            if (isValid && !string.IsNullOrEmpty(columnParams.ValMinMax))
            {
                // Split on "|": one part is a minimum; two parts are a minimum and a maximum,
                // either of which may be empty; with three parts the first two form a range. Text
                // that does not parse as a decimal skips this check.
                string[] validations = columnParams.ValMinMax.Split('|');
                decimal val1, val2, value;
                if (decimal.TryParse(text, out value))
                {
                    switch (validations.Length)
                    {
                        case 1:
                            // For example, "10" with value 5 fails with the minimum message. A
                            // minimum that does not parse is ignored.
                            if (decimal.TryParse(validations[0], out val1) && val1 > value)
                            {
                                isValid = false;
                                msg = "Podaj wartość większą lub równą " + val1.ToString();

                                grid.CellErrors.Remove(key);
                                grid.CellErrors.Add(key, "Podaj poprawną wartość");
                            }

                            break;
                        case 2:
                            // For example, with "10|20" and value 25, the range check sets its
                            // message, the minimum check passes, and the maximum check replaces
                            // the message with the upper-bound text. With "|20" only the maximum
                            // is tested.
                            if (!string.IsNullOrEmpty(validations[0])
                                && !string.IsNullOrEmpty(validations[1])
                                && decimal.TryParse(validations[0], out val1)
                                && decimal.TryParse(validations[1], out val2))
                            {
                                if (value < val1 || value > val2)
                                {
                                    isValid = false;
                                    msg = "Podaj wartość z zakresu od " + val1.ToString() + " do " + val2.ToString();

                                    grid.CellErrors.Remove(key);
                                    grid.CellErrors.Add(key, "Podaj poprawną wartość");
                                }
                            }

                            if (!string.IsNullOrEmpty(validations[0])
                                 && decimal.TryParse(validations[0], out val1)
                                 && val1 > value)
                            {
                                isValid = false;
                                msg = "Podaj wartość większą lub równą " + val1.ToString();

                                grid.CellErrors.Remove(key);
                                grid.CellErrors.Add(key, "Podaj poprawną wartość");
                            }

                            if (!string.IsNullOrEmpty(validations[1])
                                 && decimal.TryParse(validations[1], out val2)
                                 && value > val2)
                            {
                                isValid = false;
                                msg = "Podaj wartość mniejszą lub równą " + val2.ToString();

                                grid.CellErrors.Remove(key);
                                grid.CellErrors.Add(key, "Podaj poprawną wartość");
                            }

                            break;
                        case 3:
                            // Only the first two parts are read.
                            if (decimal.TryParse(validations[0], out val1)
                                && decimal.TryParse(validations[1], out val2))
                            {
                                if (value < val1 || value > val2)
                                {
                                    isValid = false;
                                    msg = "Podaj wartość z zakresu od " + val1.ToString() + " do " + val2.ToString();

                                    grid.CellErrors.Remove(key);
                                    grid.CellErrors.Add(key, "Podaj poprawną wartość");
                                }
                            }

                            break;
                    }
                }
            }

            //pg validation
            if (isValid && !string.IsNullOrEmpty(columnParams.ValPg))
            {
                // The ValPg command runs through ExecuteScalar. A non-empty result becomes the
                // error text shown to the user; a null or empty result passes.
                string pgCmd = columnParams.ValPg;

                // The form's RegexSaveField and RegexReplace run first, and the text returned by
                // RegexReplace is what gets scanned for parameters and executed.
                grid.Panel.MyForm.RegexSaveField(grid.Panel, pgCmd, ":");
                pgCmd = grid.Panel.MyForm.RegexReplace(pgCmd);
                
                using (var cmd = DbFactory.GetCommand(pgCmd))
                {
                    try
                    {
                        // Each ":name" token becomes a parameter whose value is this row's cell
                        // value for "name". A token is skipped when the command contains it with a
                        // second colon in front, such as "::text".
                        foreach (System.Text.RegularExpressions.Match match in
                            new System.Text.RegularExpressions.Regex(":([a-z]|[A-Z]|_|\\d)+").Matches(pgCmd))
                        {
                            if (!pgCmd.Contains(":" + match.Value))
                            {
                                object value1 = grid.Panel.ControlPanelController.GetCellValue(match.Value.Substring(1));

                                // The parameter name keeps its leading colon, while the cell
                                // lookup uses the name without it.
                                IDbDataParameter parameter = DbFactory.GetDataParameter(match.Value, value1);
                                cmd.Parameters.Add(parameter);
                            }
                        }

                        object result = cmd.ExecuteScalar();
                        if (result != null)
                        {
                            string errorMsg = result.ToString();
                            if (!string.IsNullOrEmpty(errorMsg))
                            {
                                isValid = false;
                                msg = errorMsg;

                                grid.CellErrors.Remove(key);
                                grid.CellErrors.Add(key, "Podaj poprawną wartość");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A database error only shows a message; isValid stays true, so validation
                        // goes on.
                        Messages.ShowError("Błąd przy validacji pola " + columnParams.MappingName + " funckją PG", ex, true);
                    }
                }
            }

            //unique validation
            if (isValid && !string.IsNullOrEmpty(columnParams.ValUnique))
            {
                // Comma-separated group names; each group gets its own query, and the loop stops
                // at the first group that fails.
                string[] validations = columnParams.ValUnique.Split(',');
                foreach (string validation in validations)
                {
                    StringBuilder where = new StringBuilder();
                    int editableColumns = 0;
                    StringBuilder editableFields = new StringBuilder();

                    PanelParams panelParams = grid.Panel.PanelParams;

                    using (IDbCommand cmd = DbFactory.GetCommand())
                    {

                    // For example, a group shared by columns "kod" and "rok", with rok empty and
                    // this row's id 7, gives WHERE (kod)=:kod AND rok IS NULL AND id <> :id, with
                    // 7 bound to :id.
                    foreach (KeyValuePair<string, ColumnParams> columnParams2 in panelParams.Columns)
                    {
                        // Columns whose ValUnique contains this group form the
                        // key together; null values are matched with IS NULL because "= null"
                        // never matches.
                        if (columnParams2.Value.ValUnique.Contains(validation))
                        {
                            // Values are read from the row through the panel controller by column
                            // name; strings are trimmed before comparison.
                            object value = ((MyGridDataBoundGrid)Grid).Panel.ControlPanelController.GetCellValue(columnParams2.Key);

                            if (value == null)
                                value = System.DBNull.Value;

                            if (value is string)
                                value = value.ToString().Trim();

                            if (value != System.DBNull.Value)
                            {
                                cmd.Parameters.Add(DbFactory.GetDataParameter(columnParams2.Key, value));

                                if (where.Length == 0)
                                    where.Append("(").Append(columnParams2.Key).Append(")=:").Append(columnParams2.Key);
                                else
                                    where.Append(" AND ").Append(columnParams2.Key).Append("=:").Append(columnParams2.Key);
                            }
                            else
                            {
                                if (where.Length == 0)
                                    where.Append(columnParams2.Key).Append(" IS NULL");
                                else
                                    where.Append(" AND ").Append(columnParams2.Key).Append(" IS NULL");
                            }

                            // Columns whose GridEdit is "G" or "E" are named in the message; with
                            // more than one, the plural text is used.
                            if (((columnParams2.Value.GridEdit == "G") || (columnParams2.Value.GridEdit == "E")))
                            {
                                editableColumns++;

                                if (editableFields.Length == 0)
                                    editableFields.Append("\"").Append(columnParams2.Value.Tekst).Append("\"");
                                else
                                    editableFields.Append(", ").Append("\"").Append(columnParams2.Value.Tekst).Append("\"");
                            }
                        }
                    }

                    object objects = ((MyGridDataBoundGrid)Grid).Panel.ControlPanelController.GetCellValue("id");
                    // The current row's id is excluded, so the row never counts as its own
                    // duplicate.
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id", objects));

                    cmd.CommandText = "SELECT EXISTS (SELECT 1 FROM " + panelParams.From + " WHERE " + where + " AND id <> :id)";

                    try
                    {
                        var exists = cmd.ExecuteScalar();
                        // A result that is not a bool, such as null, also fails the check.
                        if (!(exists is bool))
                            isValid = false;

                        else if ((bool)exists)
                            isValid = false;

                        if (!isValid)
                        {
                            if (editableColumns > 1)
                                msg = "Wartości w polach " + editableFields + " nie mogą się powtarzać";
                            else
                                msg = "Wartość w polu " + editableFields + " nie może się powtarzać";

                            grid.CellErrors.Remove(key);
                            grid.CellErrors.Add(key, "Wartość nie może sie powtarzać");
                        }
                    }
                    catch (Exception ex)
                    {
                        // As with ValPg, a database error only shows a message and the group
                        // counts as passed.
                        Messages.ShowError("Błąd przy validacji pola " + columnParams.MappingName + " funckją PG", ex, true);
                    }
                    }

                    if (!isValid)
                        break;
                }
            }

            // On success the cell's error entry is removed, and the tooltip is cleared by
            // deactivating it, emptying it and activating it again.
            if (isValid)
            {
                ((MyGridDataBoundGrid)Grid).CellErrors.Remove(key);
                ((MyGridDataBoundGrid)Grid).ToolTip.Active = false;
                ((MyGridDataBoundGrid)Grid).ToolTip.RemoveAll();
                ((MyGridDataBoundGrid)Grid).ToolTip.Active = true;
            }

            // Set on every path that passes the grid check, before the result is returned.
            grid.CurrentCellValidatingProcessed = true;
            switch (columnParams.ValType)
            {
                case 3:
                case 2:
                    // While the form's NoValidMyControl is set, as it is while
                    // MyGridKropkiCellRenderer opens a picker, a failure returns true and no tip
                    // is shown.
                    if (!isValid && ((MyForm)((Control)Grid).FindForm()).NoValidMyControl)
                        return true;

                    if (!isValid)
                        grid.ShowValidatingTip(msg, "Nie można kontynuować wprowadzania danych", ToolTipIcon.Error, maskedTextBox);

                    // Only ValType 2 and 3 can make this method return false.
                    return isValid;
                default:
                    
                    if (!isValid)
                        grid.ShowValidatingTip(msg, "Nie zapomnij poprawić pola przed zapisem", ToolTipIcon.Warning, maskedTextBox);

                    // Any other ValType accepts the cell; on failure a warning tip is shown
                    // instead.
                    return true;
            }
        }

        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            // The current cell shows the live box laid over it; all other cells paint their
            // formatted text directly.
            if (this.ShouldDrawFocused(rowIndex, colIndex))
            {
                if (maskedTextBox == null) return;
                maskedTextBox.Size = clientRectangle.Size;
                maskedTextBox.Location = clientRectangle.Location;
                maskedTextBox.Show();

                // Unika ciągłego focusowania na kontrolce, gdyż trzeba wszystko narysować
                if (maskedTextBox.ContainsFocus) return;

                // Runs only when the box does not already hold focus, so repeated paints do not
                // reset the caret or the selection.
                maskedTextBox.Focus();
                maskedTextBox.SelectAll();
            }
            else
            {
                if (!string.IsNullOrEmpty(style.FormattedText))
                {
                    // Text is painted inside the cell's margins.
                    Rectangle noMarginRect = RemoveMargins(clientRectangle, style);
                    DrawText(g, style.FormattedText, style.GdipFont, noMarginRect, style, style.TextColor, false, false);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // The handler is removed and the box disposed only on explicit disposal.
            if (!disposing || maskedTextBox == null) return;

            maskedTextBox.TextChanged -= MaskedTextBoxTextChanged;
            maskedTextBox.Dispose();
        }

        #region IMyGridRenderer

        public void SendText(string s)
        {
        }

        public void SelectAll()
        {
            // Lets callers of IMyGridRenderer select the box's whole text.
            maskedTextBox.SelectAll();
        }

        #endregion
    }
}
