/*
 * A Syncfusion grid cell renderer that edits an account value through a drop-down hosting a
 * KontoBase control and validates the typed text. The constructor wires the KontoBase save and
 * cancel events to close the popup as Done or Canceled. Before the popup opens, the control is
 * filled using the year and the row's id_kontr_perso. On close, its value string is written back
 * into the cell. OnValidate runs three checks on MyGridDataBoundGrid cells in order: not-null, a
 * database check function, then uniqueness groups. It records failures in the grid's CellErrors
 * under a "row,col" key and shows a tooltip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Npgsql;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms;
using Eden.Src.Sql;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.Gui.Controls.Grid
{
    public class KontoCellRenderer : GridDropDownCellRenderer
    {
        /// <summary>
        /// Popup content, created once per renderer, placed into the container by
        /// InitializeDropDownContainer and disposed with the renderer.
        /// </summary>
        KontoBase ddUser = null;
        public KontoCellRenderer(GridControlBase grid, GridCellModelBase cellModel)
          : base(grid, cellModel)
        {
            // The constructor subscribes UserSave and UserCancel here, so closing the popup from
            // inside KontoBase goes through DropDownContainerCloseDropDown.
            ddUser = new KontoBase() { GridMaster = Grid};
            this.DropDownPart = new GridDropDownCellImp(this);

            this.DropDownButton = new MyGridCellButton(this);
            ddUser.DropDownBaseSave += new EventHandler(UserSave);
            ddUser.DropDownBaseCancel += new EventHandler(UserCancel);
        }

        protected override void OnBeginEdit()
        {
            base.OnBeginEdit();

            // Selecting all text on entry means the first keystroke replaces the old value.
            this.TextBox.SelectAll();
        }

        protected override bool OnValidate()
        {
            if (Grid is MyGridDataBoundGrid)
            {
                MyGridDataBoundGrid gridMaster = Grid as MyGridDataBoundGrid;
                if (gridMaster.Panel.Grid == null)
                    return false;
                // The grid column index is treated as one greater than the bound column list
                // index, so grid column 1 maps to GridBoundColumns[0].
                ColumnParams col = gridMaster.Panel.PanelParams.Columns[gridMaster.GridBoundColumns[ColIndex - 1].MappingName];

                // Error key for CellErrors, e.g. row 3, column 2 gives "3,2"; Remove before Add
                // keeps a single entry per cell.
                string key = RowIndex.ToString() + "," + ColIndex.ToString();
                bool valid = true;
                string message = string.Empty;

                // Whitespace-only text counts as empty here, matching OnSaveChanges, which stores
                // null for it.
                if (col.ValNotNull && string.IsNullOrEmpty(TextBoxText.Trim()))
                {
                    valid = false;
                    message = MyGridDataBoundGrid.VAL_NOT_NULL_ERROR.Replace("Pole", "Pole \"" + col.Tekst.Replace("\n", " ") + "\"");
                    gridMaster.CellErrors.Remove(key);
                    gridMaster.CellErrors.Add(key, MyGridDataBoundGrid.VAL_NOT_NULL_ERROR);
                }

                // Each later check runs only while the value is still valid, so at most one error
                // message is kept.
                if(valid && !string.IsNullOrEmpty(col.ValPg))
                {
                    string cmdText = col.ValPg;
                    gridMaster.Panel.MyForm.RegexSaveField(gridMaster.Panel, cmdText, ":");
                    cmdText = gridMaster.Panel.MyForm.RegexReplace(cmdText);
                    using(IDbCommand command = DbFactory.GetCommand(cmdText))
                        try
                        {
                            Regex reg = new Regex(@":([a-z]|[A-Z]|_|\d)+");
                            // A name that also appears preceded by a second colon, as in a
                            // "::type" cast, is not bound as a parameter; every other ":name" gets
                            // the current row's value of that column.
                            foreach (Match m in reg.Matches(cmdText))
                                if (!cmdText.Contains(":" + m.Value))
                                {
                                    object val = gridMaster.Panel.ControlPanelController.GetCellValue(m.Value.Substring(1));
                                    IDbDataParameter param = DbFactory.GetDataParameter(m.Value, val);
                                    command.Parameters.Add(param);
                                }
                            
                            object result = command.ExecuteScalar();
                            // The scalar result is read as an error text: null or an empty string
                            // passes, any other text becomes the tooltip message.
                            if(result != null)
                            {
                                string resMessage = result.ToString();
                                if(!string.IsNullOrEmpty(resMessage))
                                {
                                    valid = false;
                                    message = resMessage;
                                    gridMaster.CellErrors.Remove(key);
                                    gridMaster.CellErrors.Add(key, "Podaj poprawną wartość");
                                }
                            }
                        }
                        catch(Exception ex)
                        {
                            // A failing query only reports the error; valid stays true, so the
                            // field is not blocked by it.
                            Messages.ShowError("Błąd przy validacji pola " + col.MappingName + " funckją PG", ex, true);
                        }
                }
                if(valid && !string.IsNullOrEmpty(col.ValUnique))
                {
                    // ValUnique is a comma list of group names; each group is checked separately
                    // and the loop stops at the first duplicate.
                    foreach(string valUnique in col.ValUnique.Split(','))
                    {
                        StringBuilder where = new StringBuilder();
                        int numberOfFieldsInAlert = 0;
                        StringBuilder fieldsInAlert = new StringBuilder();
                        PanelParams pp = gridMaster.Panel.PanelParams;
                        IDbCommand cmd = DbFactory.GetCommand();
                        foreach(KeyValuePair<string, ColumnParams> col1 in pp.Columns)
                        {
                            // Membership is a substring test on the other column's ValUnique text,
                            // so a column joins every group whose name occurs in its list.
                            if(col1.Value.ValUnique.Contains(valUnique))
                            {
                                object val = gridMaster.Panel.ControlPanelController.GetCellValue(col1.Key) ?? DBNull.Value;
                                // Nulls are written as IS NULL rather than bound, because "= null"
                                // never matches in SQL. E.g. a=5 and b null in one group gives
                                // "a=:a AND b IS NULL".
                                if(val != DBNull.Value)
                                {
                                    cmd.Parameters.Add(DbFactory.GetDataParameter(col1.Key, val));
                                    if(where.Length == 0)
                                        where.Append(col1.Key).Append("=:").Append(col1.Key);
                                    else
                                        where.Append(" AND ").Append(col1.Key).Append("=:").Append(col1.Key);
                                }
                                else
                                {
                                    if(where.Length == 0)
                                        where.Append(col1.Key).Append(" IS NULL");
                                    else
                                        where.Append(" AND ").Append(col1.Key).Append(" IS NULL");
                                }
                                // Only columns with GridEdit "G" or "E" are named in the message,
                                // and their count picks the singular or plural wording.
                                if(col1.Value.GridEdit == "G" || col1.Value.GridEdit == "E")
                                {
                                    numberOfFieldsInAlert = numberOfFieldsInAlert + 1;
                                    if(fieldsInAlert.Length == 0)
                                        fieldsInAlert.Append('"').Append(col1.Value.Tekst).Append('"');
                                    else
                                        fieldsInAlert.Append(", ").Append('"').Append(col1.Value.Tekst).Append('"');
                                }
                            }
                        }
                        object id = gridMaster.Panel.ControlPanelController.GetCellValue("id");
                        cmd.Parameters.Add(DbFactory.GetDataParameter("id", id));
                        // Excluding the row's own id keeps the row from matching itself; EXISTS
                        // yields a boolean, and true means another row has the same values.
                        cmd.CommandText = "SELECT EXISTS (SELECT 1 FROM " + pp.From + " WHERE " + where + " AND id <> :id)";
                        try 
                        {
                            object count = cmd.ExecuteScalar();
                            // A result that is not a bool is also treated as a duplicate.
                            if(!(count is bool))
                            {
                                valid = false;
                            }
                            else if ((bool)count == true)
                            {
                                valid = false;
                            }
                            if(!valid)
                            {
                                if(numberOfFieldsInAlert > 1)
                                    message = "Wartości w polach " + fieldsInAlert + " nie mogą się powtarzać";
                                else
                                    message = "Wartość w polu " + fieldsInAlert + " nie może się powtarzać";
                                gridMaster.CellErrors.Remove(key);
                                gridMaster.CellErrors.Add(key, "Wartość nie może sie powtarzać");

                            }
                        }
                        catch(Exception ex) 
                        {
                            Messages.ShowError("Błąd przy validacji pola " + col.MappingName + " funckją PG", ex, true);
                        }
                        cmd.Dispose();
                        if(!valid)
                            break;
                    }
                }

                // Setting Active to false, removing and re-enabling clears any tooltip left from
                // an earlier failure.
                if (valid)
                {
                    gridMaster.CellErrors.Remove(key);
                    gridMaster.ToolTip.Active = false;
                    gridMaster.ToolTip.RemoveAll();
                    gridMaster.ToolTip.Active = true;
                }

                gridMaster.CurrentCellValidatingProcessed = true;

                // ValType 2 and 3 block leaving the cell by returning false. Every other type only
                // warns and still returns true.
                switch (col.ValType)
                {
                    case 2:
                    case 3:
                        if (!valid)
                        {
                            MyForm form = (MyForm)Grid.FindForm();
                            if (form != null)
                            {
                                // Forms flagged NoValidMyControl or IsRaport accept the invalid
                                // value without blocking.
                                if (form.NoValidMyControl || form.IsRaport)
                                    return true;
                            }
                        }
                        if (!valid)
                        {
                            // On a blocking error the drop-down is opened so a correct account can
                            // be picked at once.
                            this.DropDownContainer.ShowPopup(Point.Empty);
                            gridMaster.ShowValidatingTip(message, "Nie można kontynuować wprowadzania danych", ToolTipIcon.Error, TextBox);
                        }
                        return valid;
                    default:
                        if (!valid)
                            gridMaster.ShowValidatingTip(message, "Nie zapomnij poprawić pola przed zapisem", ToolTipIcon.Warning, TextBox);
                        break;
                }
            }
            // Grids that are not MyGridDataBoundGrid skip all checks and always accept.
            return true;
        }

        protected override void OnInitialize(int rowIndex, int colIndex)
        {
            base.OnInitialize(rowIndex, colIndex);
            MyGridDataBoundGrid gridMaster = Grid as MyGridDataBoundGrid;
            // Editing starts right away unless the grid is data-bound and its panel is not in edit
            // mode.
            if (gridMaster == null || gridMaster.Panel.ControlPanelController.IsEdit)
                Grid.CurrentCell.BeginEdit();
        }

        protected override void OnSetControlText(string text)
        {

            // Outside edit mode the text is passed through with no casing applied.
            if (Grid is MyGridDataBoundGrid && !(Grid as MyGridDataBoundGrid).Panel.ControlPanelController.IsEdit)
            {
                base.OnSetControlText(text);
                return;
            }

            switch (StyleInfo.CharacterCasing)
            {
                case CharacterCasing.Upper:
                    {
                        base.OnSetControlText(text);
                        // Assigning Text resets the caret, so the selection is saved first and
                        // restored after the casing change.
                        int sStart = TextBox.SelectionStart;
                        int sLength = TextBox.SelectionLength;
                        TextBox.Text = text.ToUpper();
                        TextBox.SelectionStart = sStart;
                        TextBox.SelectionLength = sLength;
                    }
                    break;
                case CharacterCasing.Lower:
                    {
                        base.OnSetControlText(text);
                        int sStart = TextBox.SelectionStart;
                        int sLength = TextBox.SelectionLength;
                        TextBox.Text = text.ToLower();
                        TextBox.SelectionStart = sStart;
                        TextBox.SelectionLength = sLength;
                    }
                    break;
                default:
                    base.OnSetControlText(text); break;
            }
        }


        /// <summary>
        /// Exposes the base container through a public property, used here by OnValidate to open
        /// the popup.
        /// </summary>
        public GridDropDownContainer DropDownContainer
        {
            get
            {
                return base.DropDownContainer;
            }
        }

        protected override void InitializeDropDownContainer()
        {
            base.InitializeDropDownContainer();

            // The container can be null, in which case ddUser is never hosted.
            if (DropDownContainer != null)
                DropDownContainer.Controls.Add(ddUser);
        }

        public override void DropDownContainerShowingDropDown(object sender, CancelEventArgs e)
        {
            e.Cancel = false;

            // BuildControl runs before reading ddUser.Size, so the container takes the size of the
            // built control.
            ddUser.BuildControl();

            DropDownContainer.Size = ddUser.Size;

            try
            {
                // GetRok can throw, for example on a failed cast. The message is shown and opening
                // continues with the Rok value already held.
                ddUser.Rok = GetRok();
            }
            catch (Exception ex)
            {
                Eden.Src.Gui.Dialogs.Messages.ShowMessage(ex.Message, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, 0);
            }

            // The caret position passed on is the end of the current selection.
            ddUser.SelectionStart = TextBox.SelectionStart + TextBox.SelectionLength;
            ddUser.SetValuesFromString(ControlText);

            object idKontrPerso = GetIdKontrPerso();
            long idKontr;
            // The id arrives as an object. A long is used directly, anything else is parsed from
            // its text, and null or unparsable gives 0; e.g. the boxed int 0 from GetIdKontrPerso
            // parses to 0.
            if (idKontrPerso is long)
                idKontr = (long)idKontrPerso;
            else if (idKontrPerso == null || !long.TryParse(idKontrPerso.ToString(), out idKontr))
                idKontr = 0;

            if (Grid != null)
            {
                string s = ddUser.Rok.ToString();

                object returnedConto;
                  // When FillData returns false the popup is cancelled; any returned account is
                  // put into the cell text with the caret at its end.
                  if (!(ddUser.FillData(idKontr, int.Parse(s), out returnedConto)))
                  {
                      if (returnedConto != null)
                      {
                          this.Control.Text = returnedConto.ToString();
                          ((GridTextBoxControl)this.Control).SelectionStart = this.Control.Text.Length;
                      }
                      e.Cancel = true;
                  }

            }

        }

        /// <summary>
        /// Returns the row's id_kontr_perso only for data-bound grids that have that column,
        /// otherwise the boxed int 0.
        /// </summary>
        private object GetIdKontrPerso()
        {
            MyGridDataBoundGrid gridBoundGrid = Grid as MyGridDataBoundGrid;
            if (gridBoundGrid != null && gridBoundGrid.Panel.ControlPanelController.HasColumn("id_kontr_perso"))
                return gridBoundGrid.Panel.ControlPanelController.GetCellValue("id_kontr_perso");

            return 0;
        }

        private int GetRok()
        {
            MyGridDataBoundGrid gridBoundGrid = Grid as MyGridDataBoundGrid;
            // Data-bound grids read ":rok" from the form's Interview. Other grids are cast to
            // MySelectionGrid and read ":rokKala", falling back to ":rok" and then to the current
            // year.
            if (gridBoundGrid != null)
                return (int)gridBoundGrid.Panel.MyForm.Interview[":rok"];

            MyForm form = ((MySelectionGrid)Grid).MyForm;
            return (int)form.ReadView(":rokKala", form.ReadView(":rok", DateTime.Now.Year));
        }

        public override void DropDownContainerShowedDropDown(object sender, EventArgs e)
        {
            base.DropDownContainerShowedDropDown(sender, e);
            ddUser.ClearFilter();
            ddUser.Panel.SetGridFocus(false);
            // The size is set again once the popup is visible, after the filter has been cleared.
            DropDownContainer.Size = ddUser.Size;
        }

        public override void DropDownContainerCloseDropDown(object sender, PopupClosedEventArgs e)
        {
            // The value is written only for a Done close and only if NotifyCurrentCellChanging
            // allows the change; a cancel leaves the cell text as it was.
            if (e.PopupCloseType == PopupCloseType.Done && NotifyCurrentCellChanging())
            {
                ControlValue = ddUser.GetValuesToString();
                NotifyCurrentCellChanged();
            }
            // Repaint the cell, then clear the selection and put the caret after the text before
            // the base close logic runs.
            Grid.InvalidateRange(GridRangeInfo.Cell(RowIndex, ColIndex), GridRangeOptions.MergeCoveredCells);
            ((GridTextBoxControl)this.Control).SelectionLength = 0;
            ((GridTextBoxControl)this.Control).SelectionStart = this.Control.Text.Length;

            base.DropDownContainerCloseDropDown(sender, e);
        }

        /// <summary>
        /// Raised by ddUser on save; closing as Done makes DropDownContainerCloseDropDown copy its
        /// values into the cell.
        /// </summary>
        void UserSave(object sender, EventArgs e)
        {
            Grid.CurrentCell.CloseDropDown(PopupCloseType.Done);
        }
        void UserCancel(object sender, EventArgs e)
        {
            Grid.CurrentCell.CloseDropDown(PopupCloseType.Canceled);
        }

        protected override bool OnSaveChanges()
        {
            // Writes straight into the grid model's style for the current cell, always reporting
            // success.
            GridStyleInfo style = Grid.Model[RowIndex, ColIndex];
            // Blank or whitespace-only input is stored as null rather than an empty string.
            if (string.IsNullOrEmpty(TextBox.Text.Trim()))
            {
                style.CellValue = null;
                return true;
            }
            // Casing is applied again at save time, so the stored value matches the style's
            // CharacterCasing even if the text box held other casing.
            switch (style.CharacterCasing)
            {
                case CharacterCasing.Upper:
                    style.CellValue = TextBox.Text.ToUpper();
                    break;
                case CharacterCasing.Lower:
                    style.CellValue = TextBox.Text.ToLower();
                    break;
                default:
                    style.CellValue = TextBox.Text;
                    break;
            }

            return true;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // ddUser is set to null after disposal, so no later call uses the disposed
                // control.
                ddUser.Dispose();
                ddUser = null;
            }

            base.Dispose(disposing);
        }
    }
}
