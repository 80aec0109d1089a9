/*
 * Shows and edits a grid drop-down cell whose list is an IMyDictionary: the cell stores a key, and
 * the text box and painted cell show the dictionary's display text for it. OnInitialize starts
 * editing, and OnBeginEdit, the ControlValue setter and OnSetControlText fill the TextBox with
 * display text. ValidateString runs on each candidate text to autocomplete against the list or to
 * enforce decimal limits. OnValidate applies the column's required, database-function and
 * uniqueness rules and records failures in CellErrors. OnSaveChanges turns the text back into a
 * typed key in CellValue. The fields myControlValue and valid carry state between these steps, and
 * each dictionary lookup sets the dictionary's Rowindex to the row and then resets it to 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Gui.Dict;
using Eden.Src.Sql;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls.Grid
{
    /// <summary>
    /// Adds list-to-text translation, per-keystroke validation and column rules from PanelParams to
    /// the Syncfusion drop-down renderer. Many branches behave differently on a MyGridDataBoundGrid
    /// (panel edit mode) than on a MySelectionGrid or another grid.
    /// </summary>
    public class MyGridDropDownCellRenderer : GridDropDownCellRenderer, IMyGridRenderer
    {
        #region Fields

        /// <summary>
        /// Last value assigned through the ControlValue setter. ValidateString clears it, and so
        /// does OnSetControlText on empty text in edit mode. OnSaveChanges writes it straight into
        /// CellValue, without parsing the text, when this renderer is a MyGridKropkiCellRenderer.
        /// </summary>
        protected object myControlValue;
        /// <summary>
        /// Becomes false when ValidateString finds no list entry for a non-editable list. Any key
        /// but Enter sets it back to true. OnValidate reads it once and then resets it to true.
        /// </summary>
        bool valid=true;
        #endregion

        #region Constructors

        public MyGridDropDownCellRenderer(GridControlBase grid, GridCellModelBase cellModel)
            : base(grid, cellModel)
        {
        }

        #endregion

        #region Override_Methods

        /// <summary>
        /// Last text that OnDraw copied into the TextBox for the current cell.
        /// </summary>
        string textRows="";
        protected override void OnSetControlText(string text)
        {
            // A list to pick from shows its entry's text for the key the cell holds, as OnBeginEdit does (a cell entered in
            // edit mode gets its text after it: its key, saved on leaving as no entry, emptied the cell).
            if (StyleInfo.DropDownStyle != GridDropDownStyle.Editable && StyleInfo.DataSource is IMyDictionary list
                && !string.IsNullOrEmpty(text) && list.GetValue(text, out string shown))
                text = shown;
            // On a bound grid whose panel is not in edit mode, the text passes to the base
            // unchanged, with no casing and no myControlValue handling.
            if (Grid is MyGridDataBoundGrid && !(Grid as MyGridDataBoundGrid).Panel.ControlPanelController.IsEdit)
            { 
                    base.OnSetControlText(text);
                    return;
            }
            // Empty text in edit mode drops the stored ControlValue, so OnSaveChanges does not
            // write a stale value for a Kropki cell.
            if (Grid is MyGridDataBoundGrid && (Grid as MyGridDataBoundGrid).Panel.ControlPanelController.IsEdit && string.IsNullOrEmpty(text))
                this.myControlValue = null;
            int selectionstart;
            int selectionlength;
            switch (StyleInfo.CharacterCasing)
            {
                // The base sets the text first. The caret and selection are then saved, the text
                // is rewritten in upper case, and the selection is restored, because assigning
                // Text moves the caret. Example: "ab" with the caret at 2 becomes "AB" with the
                // caret still at 2.
                case CharacterCasing.Upper:
                    base.OnSetControlText(text);
                    selectionstart = this.TextBox.SelectionStart;
                    selectionlength = this.TextBox.SelectionLength;
                    if (text != null)
                    {
                        this.TextBox.Text = text.ToUpper();
                    }
                    this.TextBox.SelectionStart = selectionstart;
                    this.TextBox.SelectionLength = selectionlength;
                    break;
                // Same sequence as the Upper case, with lower-case conversion.
                case CharacterCasing.Lower:
                    base.OnSetControlText(text);
                    selectionstart = this.TextBox.SelectionStart;
                    selectionlength = this.TextBox.SelectionLength;
                    if (text != null)
                    {
                        this.TextBox.Text = text.ToLower();
                    }
                    this.TextBox.SelectionStart = selectionstart;
                    this.TextBox.SelectionLength = selectionlength;
                    break;
                default:
                    // For panel "PKPS09OSRO", when the grid's MyText begins with the incoming
                    // text, the longer MyText is shown instead and then emptied, so it is used
                    // only once. Example: MyText "ABC12" with text "ABC" shows "ABC12".
                    if (text.Length > 0 && Grid is MyGridDataBoundGrid && (Grid as MyGridDataBoundGrid).Panel.Name == "PKPS09OSRO" && (Grid as MyGridDataBoundGrid).MyText.StartsWith(text))
                    {
                        base.OnSetControlText((Grid as MyGridDataBoundGrid).MyText);
                        (Grid as MyGridDataBoundGrid).MyText = "";
                        break;
                    }
                    else
                    {
                        base.OnSetControlText(text);
                        break;
                    }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Any key except Enter resets the failed-lookup flag; Enter keeps it so that
            // OnValidate can report the failure.
            if (e.KeyValue != (int)Keys.Enter)
            {
                valid = true;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// On a bound grid, editing starts only while the panel is in edit mode. OnBeginEdit is
        /// called explicitly after BeginEdit so that the TextBox gets display text. Any other grid
        /// always enters edit mode.
        /// </summary>
        protected override void OnInitialize(int rowIndex, int colIndex)
        {
            base.OnInitialize(rowIndex, colIndex);
            if (Grid is MyGridDataBoundGrid)
            {
                if ((Grid as MyGridDataBoundGrid).Panel.ControlPanelController.IsEdit)
                {
                    Grid.CurrentCell.BeginEdit();
                    this.OnBeginEdit();
                }
            }
            else
            {
                Grid.CurrentCell.BeginEdit();
            }
        }

        /// <summary>
        /// The getter is the base value. The setter also converts a key into display text for the
        /// edited cell.
        /// </summary>
        public override object ControlValue
        {
            get
            {
                return base.ControlValue;
            }
            set
            {
                // Stored before the base assignment so that OnSaveChanges can use the value as
                // given, not as reconstructed from text.
                this.myControlValue = value;
                base.ControlValue = value;
                if (Grid is MyGridDataBoundGrid && (Grid as MyGridDataBoundGrid).Panel.ControlPanelController.IsEdit)
                {
                    // The TextBox is rewritten only when this renderer's cell is the grid's
                    // current cell.
                    if (Grid.CurrentCell.ColIndex == this.ColIndex && Grid.CurrentCell.RowIndex == this.RowIndex)
                    {
                        if ((value != null) && (value != DBNull.Value))
                        {
                            string s = value.ToString();
                            // The list is read from the cell's style through IMyEdenGrid. Rowindex
                            // is set to this row for the lookup and restored to 0 afterwards.
                            IMyDictionary cellDictionary = (this.Grid as IMyEdenGrid)[this.RowIndex, this.ColIndex].DataSource as IMyDictionary;
                            if (cellDictionary != null)
                            {
                                cellDictionary.Rowindex = this.RowIndex;
                                string formattedValue;
                                // A key found in the list is replaced by its entry text. Example:
                                // a stored value 5 shows the text GetValue returns for "5". An
                                // unknown key is shown as its raw string.
                                if (!string.IsNullOrEmpty(s) && cellDictionary.GetValue(s, out formattedValue))
                                    s = formattedValue;
                                cellDictionary.Rowindex = 0;
                            }
                            this.TextBox.Text = s;
                            // Selecting all lets the first keystroke replace the whole shown text.
                            this.TextBox.SelectAll();
                        }
                    }
                    (Grid as MyGridDataBoundGrid).Panel.ControlPanelController.Algor.DodajZmienna("insertKropki", false);
                }
            }
        }

        /// <summary>
        /// For a non-editable list, the TextBox gets the display text for the cell's stored key. A
        /// key that is not in the list, an empty value or a missing dictionary all leave the
        /// TextBox empty. Editable cells keep the base text.
        /// </summary>
        protected override void OnBeginEdit()
        {
            base.OnBeginEdit();
            var cell = Grid.CurrentCell;
            if ((this.Grid as IMyEdenGrid)[cell.RowIndex, cell.ColIndex].DropDownStyle != GridDropDownStyle.Editable)
            {
                string controlText = string.Empty;
                IMyDictionary validDictionary = (this.Grid as IMyEdenGrid)[cell.RowIndex, cell.ColIndex].DataSource as IMyDictionary;
                if (validDictionary != null)
                {
                    string value = "";
                    if ((this.Grid as IMyEdenGrid)[cell.RowIndex, cell.ColIndex].CellValue != null)
                        value = (this.Grid as IMyEdenGrid)[cell.RowIndex, cell.ColIndex].CellValue.ToString();
                    if (!string.IsNullOrEmpty(value))
                    {
                        string formattedValue;
                        if (validDictionary.GetValue(value, out formattedValue))
                            controlText = formattedValue;
                        else if (this.StyleInfo.DropDownStyle==GridDropDownStyle.Editable && !string.IsNullOrEmpty(value))
                            controlText = value;
                        else
                            controlText = string.Empty;
                    }
                }
                this.TextBox.Text = controlText;
            }
            // Whatever text results is selected so that typing overwrites it.
            if (this.TextBox.Text.Length > 0)
                this.TextBox.SelectAll();
        }

        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            // Editable drop-downs are painted by the base with no translation.
            if (style.DropDownStyle == GridDropDownStyle.Editable)
            {
                base.OnDraw(g, clientRectangle, rowIndex, colIndex, style);
                return;
            }
            var cell = Grid.CurrentCell;
            // Forces string as the value type so that the base paints the translated text, not a
            // typed key.
            style.CellValueType = typeof(string);
            // Live branch: the current cell of a bound grid in edit mode that is not ending its
            // edit, or the current cell of any MySelectionGrid.
            if ((((Grid is MyGridDataBoundGrid) && (Grid as MyGridDataBoundGrid).Panel.ControlPanelController.IsEdit && !(Grid as MyGridDataBoundGrid).IsOnEndEdit) || Grid is MySelectionGrid)
                && (cell.RowIndex == rowIndex && cell.ColIndex == colIndex))
            {
                // While the TextBox has focus, its contents are left alone so that painting never
                // overwrites what the user is typing.
                if (!this.TextBox.Focused)
                {
                    string cellText = "";
                    if (style.CellValue != null)
                        cellText = style.CellValue.ToString();
                    if ((this.Grid as IMyEdenGrid)[rowIndex, colIndex].DataSource is IMyDictionary)
                    {
                        IMyDictionary cellDictionary = (this.Grid as IMyEdenGrid)[rowIndex, colIndex].DataSource as IMyDictionary;
                        if (cellDictionary != null)
                        {
                            cellDictionary.Rowindex = rowIndex;
                            if (!string.IsNullOrEmpty(cellText))
                            {
                                string formattedValue;
                                if (cellDictionary.GetValue(cellText, out formattedValue))
                                    cellText = formattedValue;
                            }
                            cellDictionary.Rowindex = 0;
                        }
                    }

                    // On a selection grid, an empty value is painted by the base with the style
                    // untouched.
                    if (Grid is MySelectionGrid && string.IsNullOrEmpty(cellText))
                    {
                        base.OnDraw(g, clientRectangle, rowIndex, colIndex, style);
                        return;
                    }

                    // TextBox and ControlText are assigned only when they differ, so repeated
                    // paints do not reset the text or the caret.
                    if (this.TextBox.Text != cellText)
                    {
                        this.TextBox.Text = cellText;
                        textRows = cellText;
                    }
                    if (this.ControlText != cellText)
                        this.ControlText = cellText;

                    style.Text = cellText;
                    style.FormattedText = cellText;
                }
                base.OnDraw(g, clientRectangle, rowIndex, colIndex, style);
                return;
            }
            // Non-current or non-edit cells: the stored key goes through GetFormattedValue and
            // then the FormatValue hook. Example: key "7" becomes that entry's formatted text.
            string value = "";
            if(style.CellValue != null)
                value = style.CellValue.ToString();
            IMyDictionary validDictionary = (this.Grid as IMyEdenGrid)[rowIndex, colIndex].DataSource as IMyDictionary;
            if (validDictionary != null)
            {
                validDictionary.Rowindex = rowIndex;
                if (!string.IsNullOrEmpty(value))
                {
                    string formattedValue1;
                    // With a filtered dictionary, the current non-editable cell in edit mode whose
                    // key is not in the list has its CellValue cleared to null and is painted
                    // empty.
                    if (validDictionary.GetFormattedValue(value, out formattedValue1))
                        value = this.FormatValue(formattedValue1, colIndex);
                    else if (Grid is MyGridDataBoundGrid && (Grid as MyGridDataBoundGrid).Panel.ControlPanelController.IsEdit
                        && (cell.RowIndex == rowIndex && cell.ColIndex == colIndex)
                        && validDictionary.Filtered
                        && ((Grid as IMyEdenGrid)[rowIndex, colIndex].DropDownStyle != GridDropDownStyle.Editable))
                    {
                        (Grid as IMyEdenGrid)[rowIndex, colIndex].CellValue = null;
                        value = string.Empty;
                    }
                }
                validDictionary.Rowindex = 0;
            }
            // A key with no matching entry and no clearing is painted as its raw string.
            style.Text = value;
            base.OnDraw(g, clientRectangle, rowIndex, colIndex, style);
        }

        /// <summary>
        /// Hook for derived renderers to adjust the dictionary's formatted text per column. Here it
        /// returns the text unchanged.
        /// </summary>
        protected virtual string FormatValue(string s, int colIndex)
        {
            return s;
        }

        /// <summary>
        /// Called with the candidate text. Returning false rejects it; some branches also rewrite
        /// the TextBox themselves and return false so that their own text stays. With Upper or
        /// Lower casing, the check reruns on the converted text.
        /// </summary>
        public override bool ValidateString(string text)
        {
            if (this.StyleInfo.CharacterCasing == CharacterCasing.Upper && text != text.ToUpper())
                return ValidateString(text.ToUpper());
            if (this.StyleInfo.CharacterCasing == CharacterCasing.Lower && text != text.ToLower())
                return ValidateString(text.ToLower());

            GridStyleInfo style = this.Grid.Model[this.RowIndex, this.ColIndex];

            // Each call starts from a clean state: no stored ControlValue and no failed lookup.
            myControlValue = null;
            this.valid = true;
            if (this.Grid != null && style.DataSource is IMyDictionary)
            {
                IMyDictionary validDictionary = style.DataSource as IMyDictionary;
                // An exact list match is tried first. The second argument tells the dictionary
                // whether the grid is a MySelectionGrid.
                string matchValue = validDictionary.FindStringExact(text,this.Grid is MySelectionGrid);

                if (string.IsNullOrEmpty(matchValue))
                {
                    // A prefix match autocompletes: the TextBox gets the full entry, with the
                    // typed part before the caret and the rest selected. Example: typed "Ko"
                    // matching "Kowal" gives SelectionStart 2 and SelectionLength 3.
                    matchValue = validDictionary.FindString(text,this.Grid is MySelectionGrid);
                    if (!string.IsNullOrEmpty(matchValue))
                    {
                        this.TextBoxText = matchValue;
                        this.TextBox.SelectionStart = text.Length;
                        this.TextBox.SelectionLength = matchValue.Length - text.Length;
                        return false;
                    }
                    else // nie wyszukano takiego dopasowania
                    {
                        // A non-editable list with no match at all beeps, shows a tip on a bound
                        // grid and sets valid to false. The failure stays pending for OnValidate
                        // unless a non-Enter key comes first.
                        if (this.StyleInfo.DropDownStyle != GridDropDownStyle.Editable)
                        {
                            Console.Beep(0xa1, 70);
                            Console.Beep(0xe5, 50);
                            Console.Beep(0x13b, 50);
                            Console.Beep(0xd3, 70);
                            if (this.Grid is MyGridDataBoundGrid)
                                (this.Grid as MyGridDataBoundGrid).ShowValidatingTip("Tekst nie znaleziony >> " + text, "Walidacja pola", ToolTipIcon.Warning, this.TextBox);

                            this.valid = false;
                            return false;
                        }
                        else if (this.StyleInfo.MaxLength > 0 && text.Length > this.StyleInfo.MaxLength)
                            return false;
                        else if (this.StyleInfo.CellValueType != null && this.StyleInfo.CellValueType.Name == "Decimal")
                        {
                            // Only '.' is accepted as the decimal separator, so any comma rejects
                            // the text.
                            if (text.Contains(","))
                                return false;
                            else if (text == ".")
                            {
                                // A lone "." becomes "0." with the caret after both characters.
                                this.ControlText = "0.";
                                this.TextBox.SelectionLength = 0;
                                this.TextBox.SelectionStart = 2;
                                return false;
                            }
                            else if (text == "-.")
                            {
                                // A lone "-." becomes "-0." with the caret at the end.
                                this.ControlText = "-0.";
                                this.TextBox.SelectionLength = 0;
                                this.TextBox.SelectionStart = 3;
                                return false;
                            }
                            else
                            {
                                decimal result;
                                //start minus part
                                if (text.Contains("-"))
                                {
                                    // Typing '-' toggles the sign. An odd count of minus signs
                                    // leaves one leading minus and moves the caret right by one;
                                    // an even count removes them all and moves it left. Example:
                                    // "12-" gives "-12", and "-12-" gives "12".
                                    this.TextBox.SuspendLayout();
                                    int index = this.TextBox.SelectionStart;
                                    if ((text.Split(new char[] { '-' }).Length - 1) % 2 != 0)
                                    {
                                        this.TextBoxText = "-" + this.TextBoxText.Replace("-", "");
                                        // For "-0.0", the "0.0" after the sign is selected so that
                                        // typing replaces it.
                                        if (this.TextBox.Text == "-0.0")
                                        {
                                            this.TextBox.SelectionLength = 3;
                                            this.TextBox.SelectionStart = 1;
                                        }
                                        else
                                        {
                                            this.TextBox.SelectionLength = 0;
                                            this.TextBox.SelectionStart = index + 1;
                                        }
                                    }
                                    else
                                    {
                                        this.TextBoxText = text.Replace("-", "");
                                        this.TextBox.SelectionLength = 0;
                                        if (index > 1)
                                        {
                                            this.TextBox.SelectionStart = index - 1;
                                        }
                                    }
                                    // Returns false because the TextBox already holds the
                                    // corrected text.
                                    this.TextBox.ResumeLayout();
                                    return false;
                                }
                                //end minus part
                                else if (text.EndsWith(".") && (this.StyleInfo.CurrencyEdit.CurrencyDecimalDigits == 0))
                                {
                                    // A trailing dot is rejected when the currency format allows
                                    // no decimals.
                                    return false;
                                }
                                else if (decimal.TryParse(text, out result))
                                {
                                    string stext = text;
                                    // Digit limits start from the CurrencyEdit format and are
                                    // overridden by a column type "numeric(p,s)". Example:
                                    // "numeric(10,2)" gives pre 10, post 2 and specScale 2;
                                    // "numeric(10)" sets only pre.
                                    int pre = this.StyleInfo.CurrencyEdit.CurrencyNumberDigits;
                                    int post = this.StyleInfo.CurrencyEdit.CurrencyDecimalDigits;
                                    int specScale = 0;
                                    // Grid column indexes start at 1 for bound columns, so column
                                    // ColIndex maps to bound column ColIndex-1. On other grids no
                                    // column type is used.
                                    ColumnParams columParams = (this.Grid is MyGridDataBoundGrid) ? (this.Grid as MyGridDataBoundGrid).Panel.PanelParams.Columns[(this.Grid as MyGridDataBoundGrid).GridBoundColumns[this.ColIndex - 1].MappingName] : null;
                                    if (columParams != null && columParams.DataType.Contains("numeric("))
                                    {
                                        string intSpec = columParams.DataType.Replace("numeric(", "").Replace(")", "");
                                        int preIntSpec;
                                        if (int.TryParse(intSpec.Split(new char[] { ',' })[0], out preIntSpec))
                                        {
                                            pre = preIntSpec;
                                        }

                                        int postIntSpec;
                                        // Index [1] is read only when the type has a comma;
                                        // "numeric(10)" with no scale keeps the current post.
                                        string[] specParts = intSpec.Split(new char[] { ',' });
                                        if (specParts.Length > 1 && int.TryParse(specParts[1], out postIntSpec))
                                        {
                                            post = postIntSpec;
                                            specScale = postIntSpec;
                                        }
                                    }

                                    bool overflow;


                                    int dotIndex = stext.IndexOf('.');
                                    int minusDifference = stext.Contains("-") ? 1 : 0;
                                    // Without a dot, the integer part may have pre minus specScale
                                    // digits, plus one character for a minus. Example:
                                    // numeric(10,2) allows "12345678" but not "123456789".
                                    if (dotIndex == -1)
                                    {
                                        // pre == 5 with no scale is read as a short column, checked by
                                        // value rather than by length; 32767 is the upper bound.
                                        if(pre == 5 && specScale == 0) // to jest short (-32768 do 32767)
                                        {
                                            // Example: "32767" passes and "32768" overflows,
                                            // whatever their length.
                                            overflow = result < new decimal(-32768) || result > new decimal(32767);
                                        }
                                        else // numeric/decimal
                                        {
                                            overflow = (stext.Length > pre - specScale + minusDifference);
                                        }
                                    }
                                    else
                                    {
                                        // dotIndex counts the characters before the dot.
                                        // stext.Length minus dotIndex counts the dot plus the
                                        // decimals, so it may be at most post+1. Example: with
                                        // post 2, "123.456" gives 7-3=4, which exceeds 3 and
                                        // overflows.
                                        overflow = ((dotIndex > (pre - specScale + minusDifference)) || ((stext.Length - dotIndex) > (post + 1)));
                                    }
                                    // overflow marks an exceeded limit, so the string is valid only when no
                                    // limit is exceeded.
                                    return !overflow;
                                }
                                else
                                {
                                    // Text that does not parse as a decimal is rejected.
                                    return false;
                                }
                            }
                        }
                        // An editable list with a non-decimal column accepts any text within
                        // MaxLength.
                        return true;
                    }
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Runs on leaving the cell, and only on bound grids; other grids always pass. Checks run
        /// in order: pending lookup failure, required, database function, uniqueness. Each later
        /// check runs only while the cell is still valid.
        /// </summary>
        protected override bool OnValidate()
        {
            if (Grid is MyGridDataBoundGrid)
            {
                // Columns beyond the bound column list have no ColumnParams and pass.
                if ((Grid as MyGridDataBoundGrid).GridBoundColumns.Count < this.ColIndex)
                    return true;
                ColumnParams columParams = (Grid as MyGridDataBoundGrid).Panel.PanelParams.Columns[(Grid as MyGridDataBoundGrid).GridBoundColumns[this.ColIndex - 1].MappingName];
                // Errors are kept per cell under a "row,col" key, such as "3,2".
                string errorCellKey = this.RowIndex + "," + this.ColIndex;
                bool valid = true;
                string error = string.Empty;
                // A failed lookup from ValidateString is taken over here and the field is reset,
                // so that failure is reported once.
                if (!this.valid)
                {
                    valid = this.valid;
                    this.valid = true;
                }
                if (valid && columParams.ValNotNull)
                {
                    //pole wymagane
                    string text = this.TextBoxText.Trim();
                    // Surrounding spaces are trimmed, so text of only spaces counts as empty.
                    if (string.IsNullOrEmpty(text))
                    {
                        valid = false;
                        // The column header, with newlines turned into spaces, is put into the
                        // message shown to the user. CellErrors gets the standard message without
                        // it.
                        error = MyGridDataBoundGrid.VAL_NOT_NULL_ERROR.Replace("Pole", "Pole \"" + columParams.Tekst.Replace("\n", " ") + "\"");
                        (Grid as MyGridDataBoundGrid).CellErrors.Remove(errorCellKey);
                        (Grid as MyGridDataBoundGrid).CellErrors.Add(errorCellKey, MyGridDataBoundGrid.VAL_NOT_NULL_ERROR);
                    }
                    else
                    {
                        //pole wymagane a wpisano niepoprawna wartosc
                        if (string.IsNullOrEmpty(((this.Grid.Model[this.RowIndex, this.ColIndex].DataSource) as IMyDictionary).FindStringExact(text, false))
                            && this.StyleInfo.DropDownStyle != GridDropDownStyle.Editable)
                        {
                            // For a required non-editable list, text that is not an exact list
                            // entry also fails.
                            valid = false;
                            error = "\"" + text + "\" nie jest poprawną wartością dla pola \"" + columParams.Tekst.Replace("\n", " ") + "\"";
                            (Grid as MyGridDataBoundGrid).CellErrors.Remove(errorCellKey);
                            (Grid as MyGridDataBoundGrid).CellErrors.Add(errorCellKey, MyGridDataBoundGrid.VAL_NOT_NULL_ERROR);
                        }
                    }
                }

                // ValPg holds SQL that is passed through the form's RegexSaveField and
                // RegexReplace before it runs.
                if (valid && !string.IsNullOrEmpty(columParams.ValPg))
                {
                    //pole posiada walidacje za pomoca ValPg
                    string dbFunction = columParams.ValPg;
                    (Grid as MyGridDataBoundGrid).Panel.MyForm.RegexSaveField((Grid as MyGridDataBoundGrid).Panel, dbFunction, ":");
                    dbFunction = (Grid as MyGridDataBoundGrid).Panel.MyForm.RegexReplace(dbFunction);
                    using (IDbCommand command = DbFactory.GetCommand(dbFunction))
                    {
                        try
                        {
                            // Each ":name" token becomes a parameter whose value is read from the
                            // panel's cell "name". A token is skipped when the text also contains
                            // it preceded by another colon, such as a double-colon type cast.
                            Regex r = new Regex(@":([a-z]|[A-Z]|_|\d)+");
                            foreach (Match item in r.Matches(dbFunction))
                            {
                                if (!dbFunction.Contains(":" + item.Value))
                                {
                                    object value = (Grid as MyGridDataBoundGrid).Panel.ControlPanelController.GetCellValue(item.Value.Substring(1));
                                    IDbDataParameter par = DbFactory.GetDataParameter(item.Value, value);
                                    command.Parameters.Add(par);
                                }
                            }
                            // A non-empty scalar result is the error message; null or empty means
                            // the value passed.
                            object validationResult = command.ExecuteScalar();
                            if (validationResult != null)
                            {
                                string msg = validationResult.ToString();
                                if (!string.IsNullOrEmpty(msg))
                                {
                                    valid = false;
                                    error = msg;
                                    (Grid as MyGridDataBoundGrid).CellErrors.Remove(errorCellKey);
                                    (Grid as MyGridDataBoundGrid).CellErrors.Add(errorCellKey, "Podaj poprawną wartość");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing query is reported to the user but leaves valid unchanged,
                            // so the cell still passes.
                            Messages.ShowError("Błąd przy validacji pola " + columParams.MappingName + " funckją PG", ex, true);
                        }
                    }
                }

                if (valid && !string.IsNullOrEmpty(columParams.ValUnique))
                {
                    // ValUnique is a comma-separated list of group tags. Each group runs its own
                    // query, and the loop stops at the first group that fails.
                    string[] fields = columParams.ValUnique.Split(new char[] { ',' });

                    foreach (string field in fields)
                    {
                        StringBuilder where = new StringBuilder();
                        int fieldsToValidate = 0;
                        StringBuilder fieldNameList = new StringBuilder();
                        PanelParams panelParams = (Grid as MyGridDataBoundGrid).Panel.PanelParams;
                        IDbCommand command = DbFactory.GetCommand();
                        foreach (KeyValuePair<string, ColumnParams> column in panelParams.Columns)
                        {
                            // A column joins the check when its ValUnique contains this group's
                            // tag, so columns sharing the group tag are
                            // compared together.
                            if (column.Value.ValUnique.Contains(field))
                            {
                                //warunki dodajemy niezaleznie czy GridEdit == 'G', lub 'E' ponieważ używamy tylko pola id w zapytaniu
                                //SELECT * FROM B001KLO WHERE ksiegow_k='2007' and ksiegow_m='TEST' and ewidencja='TEST' and id <> 7
                                //tylko wartości pól sprawdzających pobieramy od użytktownika
                                object o = (Grid as MyGridDataBoundGrid).Panel.ControlPanelController.GetCellValue(column.Key);
                                // A null value is compared with IS NULL, because "= :param" never
                                // matches a NULL in SQL.
                                o = o == null ? DBNull.Value : o;
                                if (o != DBNull.Value)
                                {
                                    // Character and text columns are sent as strings; other types
                                    // keep their value type.
                                    if (column.Value.DataType.StartsWith("character") || column.Value.DataType.StartsWith("text"))
                                        command.Parameters.Add(DbFactory.GetDataParameter(column.Key, o.ToString()));
                                    else
                                        command.Parameters.Add(DbFactory.GetDataParameter(column.Key, o));

                                    if (where.Length == 0)
                                        where.Append(column.Key).Append('=').Append(':').Append(column.Key);
                                    else
                                        where.Append(" AND ").Append(column.Key).Append('=').Append(':').Append(column.Key);
                                }
                                else
                                {
                                    if (where.Length == 0)
                                        where.Append(column.Key).Append(" IS NULL");
                                    else
                                        where.Append(" AND ").Append(column.Key).Append(" IS NULL");
                                }
                                // Only columns with GridEdit "G" or "E" are named in the message
                                // and counted for its singular or plural form.
                                if (column.Value.GridEdit == "G" || column.Value.GridEdit == "E")
                                {
                                    fieldsToValidate++;
                                    if (fieldNameList.Length == 0)
                                    {
                                        fieldNameList.Append('\"').Append(column.Value.Tekst).Append('\"');
                                    }
                                    else
                                    {
                                        fieldNameList.Append(", ").Append('\"').Append(column.Value.Tekst).Append('\"');
                                    }
                                }
                            }
                            
                        }

                        // warunek do obecnie edytowanego wiersza
                        object id = (Grid as MyGridDataBoundGrid).Panel.ControlPanelController.GetCellValue("id");
                        command.Parameters.Add(DbFactory.GetDataParameter("id", id));
                        // Example: "SELECT EXISTS (SELECT 1 FROM t WHERE a=:a AND b IS NULL AND id
                        // <> :id)" looks for another row, excluding the edited one by its id.
                        command.CommandText = "SELECT EXISTS (SELECT 1 FROM " + panelParams.From + " WHERE " + where + " AND id <> :id)";
                        try
                        {
                            object resultObj = command.ExecuteScalar();
                            // Any non-boolean result, including null, counts as a duplicate.
                            if (!(resultObj is bool))
                            {
                                valid = false;
                            }
                            else
                            {
                                bool result = (bool)resultObj;
                                if (result)
                                {
                                    valid = false;
                                }
                            }
                            if (!valid)
                            {
                                if (fieldsToValidate > 1)
                                {
                                    error = "Wartości w polach " + fieldNameList + " nie mogą się powtarzać";
                                }
                                else
                                {
                                    error = "Wartość w polu " + fieldNameList + " nie może się powtarzać";
                                }
                                (Grid as MyGridDataBoundGrid).CellErrors.Remove(errorCellKey);
                                (Grid as MyGridDataBoundGrid).CellErrors.Add(errorCellKey, "Wartość nie może sie powtarzać");
                            }
                        }
                        catch (Exception ex)
                        {
                            Messages.ShowError("Błąd przy validacji pola " + columParams.MappingName + " funckją PG", ex, true);
                        }
                        // Disposed explicitly because this command is not in a using block.
                        command.Dispose();

                        if (!valid)
                        {
                            break;
                        }
                    }
                }
                
                // A passing cell drops its CellErrors entry and all tooltips.
                if (valid)
                {
                    //mozna kontynuowac
                    (Grid as MyGridDataBoundGrid).CellErrors.Remove(errorCellKey);
                    (Grid as MyGridDataBoundGrid).ToolTip.Active = false;
                    (Grid as MyGridDataBoundGrid).ToolTip.RemoveAll();
                    (Grid as MyGridDataBoundGrid).ToolTip.Active = true;
                }
                (Grid as MyGridDataBoundGrid).CurrentCellValidatingProcessed = true;
                // ValType 2 and 3 block leaving the cell on failure, unless the form has
                // NoValidMyControl set or is a report. Other values only warn and let the edit
                // continue.
                switch (columParams.ValType)
                {
                    case 2:
                    case 3:
                        if (!valid)
                        {
                            MyForm parent = (MyForm)this.Grid.FindForm();
                            if (parent != null)
                            {
                                if (parent.NoValidMyControl || parent.IsRaport)
                                    return true;
                            }
                        }

                        if (!valid)
                        {
                            // The drop-down is opened, and for a combo-box renderer the tip is
                            // anchored to its list box instead of the TextBox.
                            this.DropDownContainer.ShowPopup(Point.Empty);
                            if (this is MyGridComboBoxCellRenderer)
                                (Grid as MyGridDataBoundGrid).ShowValidatingTip(error, "Nie można kontynuować wprowadzania danych", ToolTipIcon.Error, (this as MyGridComboBoxCellRenderer).Lb);
                            else
                                (Grid as MyGridDataBoundGrid).ShowValidatingTip(error, "Nie można kontynuować wprowadzania danych", ToolTipIcon.Error, this.TextBox);
                        }
                        return valid;
                    // Non-blocking types only warn and fall through to return true.
                    default:
                        if (!valid)
                        {
                            (Grid as MyGridDataBoundGrid).ShowValidatingTip(error, "Nie zapomnij poprawić pola przed zapisem", ToolTipIcon.Warning, this.TextBox);
                        }
                        break;
                }
            }
            return true;
        }
    
        /// <summary>
        /// Writes only when the current cell is modified. Every path returns true.
        /// </summary>
        protected override bool OnSaveChanges()
        {
            if (this.Grid.CurrentCell.IsModified)
            {
                GridStyleInfo style = this.Grid.Model[this.RowIndex, this.ColIndex];
                // A Kropki cell saves the exact value set through ControlValue once and then
                // clears it.
                if (this is MyGridKropkiCellRenderer && myControlValue != null)
                {
                    style.CellValue = myControlValue;
                    myControlValue = null;
                    return true;
                }

                string cellText = (this.TextBoxText).Trim();
                // Editable text is stored as typed. Empty text becomes null for string cells and
                // DBNull.Value otherwise.
                if (style.DropDownStyle == GridDropDownStyle.Editable)
                {
                    if (string.IsNullOrEmpty(cellText))
                        style.CellValue = (style.CellValueType == typeof(string)) ? null : DBNull.Value;
                    else
                        style.CellValue = cellText;
                    return true;
                }
                // A style whose Tag is a GridDropDownStyle is saved the same way as an editable
                // one.
                if (style.Tag is GridDropDownStyle)
                {
                    if (string.IsNullOrEmpty(cellText))
                        style.CellValue = (style.CellValueType == typeof(string)) ? null : DBNull.Value;
                    else
                        style.CellValue = cellText;
                    return true;
                }

                // A cell with no list (a Kropki cell, whose picker is a panel) takes the text as typed.
                string validListItem = style.DataSource is IMyDictionary dictionary ? dictionary.FindStringExact(cellText, false) : cellText;
                // Text that matches no list entry is kept as typed for an editable list, becomes
                // DBNull.Value on a bound grid, and is kept raw on a selection grid.
                if (string.IsNullOrEmpty(validListItem))
                {
                    if (this.StyleInfo.DropDownStyle == GridDropDownStyle.Editable && !string.IsNullOrEmpty(cellText))
                        style.CellValue = cellText;
                    //with the next 2 lines, there is possibility for a record with null in primary key (if we select ComboBox and delete everything)
                    else if (this.Grid is MyGridDataBoundGrid)
                        style.CellValue = DBNull.Value;
                    else if (this.Grid is MySelectionGrid)
                        style.CellValue = cellText;
                }
                else
                {
                    object resultValue;
                    // SprawdzKpr answers first for its one panel and column; otherwise the list
                    // key is stored.
                    if (SprawdzKpr(out resultValue))
                        style.CellValue = resultValue;
                    else
                    {
                        //data source is dictionary - store strongly typed value
                        if (this.Grid is MyGridDataBoundGrid)
                        {

                            // The panel's column type decides the stored type: a string is kept,
                            // Int16 is parsed to short, and anything else to long. Text that fails
                            // to parse is stored as a string. Example: "42" in an Int16 column
                            // becomes (short)42.
                            Type type = (this.Grid as MyGridDataBoundGrid).Panel.GetCellType(this.ColIndex);
                            if (type == typeof(string))
                                style.CellValue = validListItem;
                            else if (type == typeof(Int16))
                            {
                                short convertedValue;
                                if (short.TryParse(validListItem, out convertedValue))
                                    style.CellValue = convertedValue;
                                else
                                    style.CellValue = validListItem;
                            }
                            else
                            {
                                long convertedValue;
                                if (long.TryParse(validListItem, out convertedValue))
                                    style.CellValue = convertedValue;
                                else
                                    style.CellValue = validListItem;
                            }
                        }
                        else
                        {
                            long convertedValue;
                            if (long.TryParse(validListItem, out convertedValue))
                                style.CellValue = convertedValue;
                            else
                                style.CellValue = validListItem;
                        }

                        // A change in the "zlepr" column redraws the whole grid.
                        if (Grid is MyGridDataBoundGrid && (Grid as MyGridDataBoundGrid).GridBoundColumns[Grid.CurrentCell.ColIndex - 1].MappingName == "zlepr")
                            (Grid as MyGridDataBoundGrid).Refresh();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Applies only to the "id_mg_kpr" column of panel "SR01POZ" on a bound grid. It queries
        /// the "SKPRKROPKI" panel's select for rows whose indek equals the trimmed TextBox text,
        /// ordered by id. It returns the id of the first row with stan above 0, or else the id of
        /// the last row read. With no rows it returns false and value stays null.
        /// </summary>
        private bool SprawdzKpr(out object value)
        {
            value = null;
            if (!(Grid is MyGridDataBoundGrid))
                return false;
            if ((Grid as MyGridDataBoundGrid).Panel.Name != "SR01POZ") // jedyna tabela, gdzie mozemy przyjmowac obcy towar
                return false;
            if ((Grid as MyGridDataBoundGrid).GridBoundColumns[this.ColIndex - 1].MappingName != "id_mg_kpr")
                return false;
            PanelParams pp;
            if (DalvofenBuilder.GetInstance.A1.TryGetValue("SKPRKROPKI", out pp))
            {
                StringBuilder where = new StringBuilder("SELECT ").Append(pp.Select).Append(" FROM ").Append(pp.From).Append(" WHERE ").Append(pp.Where);
                // ":MASTER" is renamed to ":SR01POZ" before the form's RegexReplace fills in the
                // parameters.
                string sql = (Grid as MyGridDataBoundGrid).Panel.MyForm.RegexReplace(where.ToString().Replace(":MASTER", ":SR01POZ"));
                // The indek condition is appended directly when there is no WHERE text, and joined
                // with AND otherwise.
                if (string.IsNullOrEmpty(pp.Where))
                    sql += " indek=:indek order by id";
                else
                    sql += " AND indek=:indek order by id";
                using (IDbCommand command = DbFactory.GetCommand(sql))
                {
                    try
                    {
                        command.Parameters.Add(DbFactory.GetDataParameter("indek", this.TextBox.Text.Trim()));
                        using (IDataReader reader = command.ExecuteReader())
                        {
                            bool tylkoSystem = true;
                            while (reader.Read())
                            {
                                tylkoSystem = false;
                                value = reader["id"];
                                // stan is read as a decimal. Reading stops at the first row with
                                // positive stock.
                                if ((decimal)reader["stan"] > 0)
                                    return true;
                            }
                            // With rows present but none in stock, the last row's id is still
                            // returned.
                            if (!tylkoSystem)
                                return true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A query error is shown to the user, and the method falls through to
                        // return false.
                        Messages.ShowError("Błąd przy zapisiez v_kpr", ex, true);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Types s at the caret, or in place of the current selection. The caret always advances by
        /// one position, which fits a single-character s. Example: "abc" with the caret at 1 and s
        /// "x" gives "axbc" with the caret at 2.
        /// </summary>
        public void SendText(string s)
        {
            int selectionStart = this.TextBox.SelectionStart;
            int selectionLength = this.TextBox.SelectionLength;

            if (selectionLength == 0)
            {
                if (selectionStart == 0)
                {
                    // Caret at the start: s is prepended.
                    this.TextBox.Text = s + this.TextBox.Text;
                    this.TextBox.SelectionStart = selectionStart + 1;
                }
                else if (selectionStart == this.TextBox.Text.Length)
                {
                    // Caret at the end: s is appended.
                    this.TextBox.Text = this.TextBox.Text + s;
                    this.TextBox.SelectionStart = selectionStart + 1;
                }
                else
                {
                    // Caret inside the text: s is spliced in at the caret.
                    string text = this.TextBox.Text.Substring(0, selectionStart);
                    text += s;
                    text += this.TextBox.Text.Substring(selectionStart);
                    this.TextBox.Text = text;
                    this.TextBox.SelectionStart = selectionStart + 1;
                }
            }
            else
            {
                if (selectionStart == 0)
                {
                    // A selection starting at 0 is replaced by dropping its first selectionLength
                    // characters.
                    this.TextBox.Text = s + this.TextBox.Text.Substring(selectionLength);
                }
                else
                {
                    string text = this.TextBox.Text.Substring(0, selectionStart);
                    text += s;
                    // Example: "abcd" with start 1, length 2 and s "x" gives "axd" with the caret
                    // at 2.
                    text += this.TextBox.Text.Substring(selectionStart + selectionLength);
                    this.TextBox.Text = text;
                }
                this.TextBox.SelectionStart = selectionStart + 1;
            }


        }

        /// <summary>
        /// Selects the whole TextBox so that the next typed text replaces it.
        /// </summary>
        public void SelectAll()
        {
            this.TextBox.SelectAll();
        }

        #endregion
    }
}
