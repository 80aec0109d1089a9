/*
 * Builds one Syncfusion grid column from a ColumnParams description. The constructor copies the
 * header text and mapping name, then switches on the control class name to pick a custom cell
 * type. Each branch sets its own style options, such as length limits, formats, alignment and
 * currency digits. Lookup-style columns pass their style to SetDataColHelper.SetDataCol together
 * with the panel name. The Currency and KontrPerso branches change Prec, Scale or VarView on
 * colPar itself. After the switch, the button, read-only, enabled and casing settings are applied
 * to every column.
 */
using System;
using System.Linq;
using Syncfusion.Windows.Forms.Grid;
using System.Windows.Forms;
using Eden.Src.Gui.Dict;

namespace Eden.Src.Gui.Controls
{
    public class MyGridBoundColumn : GridBoundColumn
    {
        #region "Konstruktor"
        /// <summary>
        /// Every setting is taken from colPar, and the panel is used only for its name and as an
        /// argument to SetDataCol; an unknown ClassName falls to the default branch, which gives a
        /// plain MyTextBox cell.
        /// </summary>
        public MyGridBoundColumn(ColumnParams colPar, MyControlPanel panel)
        {
            this.HeaderText = colPar.Tekst;
            this.MappingName = colPar.MappingName;   

            switch (colPar.ClassName)
            {
                case "TextBox":
                    // VarCtrl 1 turns a text column into a MyKropki lookup whose SetDataCol call
                    // gets null where other branches pass the panel; 99 keeps a text cell but lets
                    // Enter be typed into it.
                    switch (colPar.VarCtrl)
                    {
                        case 1:
                            this.StyleInfo.CellType = "MyKropki";
                            SetDataColHelper.SetDataCol(colPar.CbSelect, null, this.StyleInfo, colPar.MappingName, panel.Name, null);
                            break;
                        case 99:
                            this.StyleInfo.CellType = "MyTextBox";
                            this.StyleInfo.AllowEnter = true;
                            break;
                        default:
                            this.StyleInfo.CellType = "MyTextBox";
                            break;
                    }
                    // A Prec of -1 leaves MaxLength unset, so the length is not limited.
                    if (colPar.Prec > -1) this.StyleInfo.MaxLength = colPar.Prec;
                    if (colPar.VarView == 1)
                    {
                        this.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
                    }
                    break;
                case "Memo":
                    this.StyleInfo.CellType = "MyMemo";
                    this.StyleInfo.AllowEnter = true;
                    if (colPar.Prec > -1) this.StyleInfo.MaxLength = colPar.Prec;
                    break;
                case "CheckBox":
                    this.StyleInfo.CellType = "MyCheckBox";
                    // A column that may hold null gets a third, indeterminate state; a not-null
                    // column is a two-state box.
                    this.StyleInfo.TriState = !colPar.ValNotNull;
                    break;
                case "DateTimePicker":
                    this.StyleInfo.CellType = "MyDateTimePicker";
                    // The yyyy-MM-dd format is set only when DataType is "date" or missing; any
                    // other data type keeps the default format.
                    if (colPar.DataType == "date" || colPar.DataType == null)
                    {
                        this.StyleInfo.Format = "yyyy-MM-dd";
                    }
                    break;
                case "MaskEdit":
                    // A mask made only of spaces counts as empty and gives a plain TextBox cell
                    // instead of MyMaskEdit.
                    if (!(string.IsNullOrEmpty(colPar.Mask.Trim())))
                    {
                        this.StyleInfo.CellType = "MyMaskEdit";
                        this.StyleInfo.MaskEdit.Mask = colPar.Mask.Trim();
                    }
                    else
                        this.StyleInfo.CellType = "TextBox";
                    break;
                case "Currency":
                    this.StyleInfo.CellType = "MyCurrency";

                    // Precision and scale are read from Other when VarCtrl is above 100 or neither
                    // was given. The text is split on '.', so "10.2" gives Prec 10 and Scale 2.
                    if (colPar.VarCtrl > 100 || (colPar.Prec==-1 && colPar.Scale==-1))
                    {
                        if (colPar.Other.Contains("."))
                        {
                            colPar.Prec = -1;
                            short.TryParse(colPar.Other.Split('.')[0], out colPar.Prec);

                            colPar.Scale = -1;
                            short.TryParse(colPar.Other.Split('.')[1], out colPar.Scale);
                        }
                    }
                    
                    if (colPar.MappingName == "nr_oferty" && colPar.Prec == 4) colPar.Prec = 5; //nr_oferty wymusza wywalanie się warstwy bazodanowej kontrolą precisji

                    // With no precision known, the editor allows 15 digits.
                    this.StyleInfo.CurrencyEdit.CurrencyNumberDigits = colPar.Prec==-1 ? 15 : colPar.Prec;
                                        
                    // Decimal digits come from the first rule that matches: a LengthLabel from 1
                    // to 6 (Scale if set, else LengthLabel), then integer data types (0), then the
                    // mask, and finally Scale or 4 by default.
                    if (colPar.LengthLabel > 0 && colPar.LengthLabel <= 6) //było small-int i numeric(3,0)
                    {
                        this.StyleInfo.CurrencyEdit.CurrencyDecimalDigits = colPar.Scale!=-1 ? colPar.Scale : colPar.LengthLabel;
                    }
                    else if (colPar.DataType == "integer" || colPar.DataType == "smallint" || colPar.DataType == "bigint") //sama definicja
                    {
                        this.StyleInfo.CurrencyEdit.CurrencyDecimalDigits = 0;
                    }
                    else if (!(string.IsNullOrEmpty(colPar.Mask)))
                    {
                        // Digits after the dot in the mask give the scale, for example "999.99":
                        // Length 6 - 1 - IndexOf 3 = 2.
                        if (colPar.Mask.IndexOf('.')==-1) this.StyleInfo.CurrencyEdit.CurrencyDecimalDigits = 0;
                        else this.StyleInfo.CurrencyEdit.CurrencyDecimalDigits = colPar.Mask.Length - 1 - colPar.Mask.IndexOf('.');
                    }
                    else
                    {
                        this.StyleInfo.CurrencyEdit.CurrencyDecimalDigits = colPar.Scale==-1 ? 4 : colPar.Scale;
                    }

                    this.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
                    break;
                case "ComboBox":
                    this.StyleInfo.CellType = "MyComboBox";
                    SetDataColHelper.SetDataCol(colPar.CbSelect, panel, this.StyleInfo, colPar.MappingName, panel.Name, null);
                    // A non-editable list gets an auto-complete suggest-list dropdown; an editable
                    // one instead limits typed text to Prec characters.
                    if (!colPar.CbEditable)
                    {
                        this.StyleInfo.DropDownStyle = GridDropDownStyle.AutoCompleteSuggestList;
                    }
                    else
                        this.StyleInfo.MaxLength = colPar.Prec;

                    if (colPar.UpperLower == "U")
                    {
                        this.StyleInfo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
                    }
                    if (colPar.UpperLower == "L")
                    {
                        this.StyleInfo.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
                    }
                    break;
                case "Kropki":
                    this.StyleInfo.CellType = "MyKropki";
                    SetDataColHelper.SetDataCol(colPar.CbSelect, panel, this.StyleInfo, colPar.MappingName, panel.Name, null);
                    if (!colPar.CbEditable)
                    {
                        this.StyleInfo.DropDownStyle = GridDropDownStyle.AutoCompleteSuggestList;
                    }
                    else
                        this.StyleInfo.MaxLength = colPar.Prec;

                    break;
                case "KontrPerso":
                    // Only a VarView of 12 reaches this block. The header and VarView are then
                    // replaced by the KontrPersoHelper values whenever those values are set.
                    if (colPar.VarView != 10 && colPar.VarView != 11 && colPar.VarView == 12)
                    {
                        HeaderText = KontrPersoHelper.KontrPersoText ?? HeaderText;
                        colPar.VarView = KontrPersoHelper.KontrPersoVarView != null ? (short)KontrPersoHelper.KontrPersoVarView : colPar.VarView;
                    }
                    // A VarView of 0 takes the helper's header and view only when the helper's
                    // VarView is 10 or more.
                    if (colPar.VarView == 0)
                        if (KontrPersoHelper.KontrPersoVarView != null)
                            if (KontrPersoHelper.KontrPersoVarView >= 10)
                            {
                                HeaderText = KontrPersoHelper.KontrPersoText ?? HeaderText;
                                colPar.VarView = KontrPersoHelper.KontrPersoVarView != null ? (short)KontrPersoHelper.KontrPersoVarView : colPar.VarView;
                            }

                    this.StyleInfo.CellType = "MyKontrPerso";
                    SetDataColHelper.SetDataCol(colPar.CbSelect, panel, this.StyleInfo, colPar.MappingName, panel.Name, null);
                    if (!colPar.CbEditable)
                    {
                        this.StyleInfo.DropDownStyle = GridDropDownStyle.AutoCompleteSuggestList;
                    }
                    break;
                case "Konto":
                    this.StyleInfo.CellType = "MyKonto";
                    if (!colPar.CbEditable)
                    {
                        this.StyleInfo.DropDownStyle = GridDropDownStyle.AutoCompleteSuggestList;
                    }
                    else
                        this.StyleInfo.MaxLength = colPar.Prec;
                    break;

                case "Button":
                    this.StyleInfo.CellType = "MyButton";
                    break;


                case "Deklaracje":
                    this.StyleInfo.CellType = "MyDeklaracje";
                    this.StyleInfo.CharacterCasing = CharacterCasing.Upper;
                    SetDataColHelper.SetDataCol(colPar.CbSelect, panel, this.StyleInfo, colPar.MappingName, panel.Name, null);
                    break;

                case "Zegarek": //czas godzina:minuta:sekunda
                    // The Tag keeps the full HH:mm:ss pattern, and Format is then set again to
                    // hours and minutes, escaping the colon.
                    this.StyleInfo.CellType = "MyTimePicker";
                    this.StyleInfo.Format = "HH:mm:ss";
                    this.StyleInfo.Tag = "HH:mm:ss";

                    this.StyleInfo.Format = "hh\\:mm";


                    break;
                default:
                    this.StyleInfo.CellType = "MyTextBox";

                    if (colPar.Prec > -1) this.StyleInfo.MaxLength = colPar.Prec;
                    break;
            }
            // These settings run after every branch, so no cell type can override them.
            this.StyleInfo.ShowButtons = GridShowButtons.OnCellActivateAlways;
            this.StyleInfo.ReadOnly = colPar.ReadOnly;
            this.StyleInfo.Enabled = colPar.Enabled;
            // Casing is applied last, so a U or L here replaces the casing a branch set before,
            // such as the Upper set for Deklaracje.
            if (colPar.UpperLower == "U")
            {
                this.StyleInfo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            }
            if (colPar.UpperLower == "L")
            {
                this.StyleInfo.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            }
         }

      #endregion    
    }
}
