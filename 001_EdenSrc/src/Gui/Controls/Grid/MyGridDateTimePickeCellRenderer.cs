/*
 * Edits a grid cell as a date, using a MyCalendar hosted in the cell's dropdown container and a
 * text box that accepts shorthand input. The constructor builds the calendar and wires its events.
 * Opening the dropdown loads the cell text into the calendar, and picking a date writes it back as
 * a short date string. On validation, ProcessTextBoxText first rewrites shorthand text into a
 * date. For data-bound grids, column parameters then drive not-null, SQL-function and uniqueness
 * checks, which record errors in the grid's CellErrors under a "row,col" key. OnSaveChanges stores
 * the parsed DateTime as the cell value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;
using Eden.Src.Gui.Controls.Calendar;
using System.Globalization;
using Eden.Src.Gui.Dialogs;
using System.Data;
using System.Text;
using Eden.Src.Sql;
using System.Text.RegularExpressions;

namespace Eden.Src.Gui.Controls.Grid
{
    /// <summary>
    /// Renderer for date cells; other methods reach the calendar as DropDownContainer.Controls[0],
    /// so the calendar must stay the container's first control.
    /// </summary>
    public class MyGridDateTimePickeCellRenderer : GridDropDownCellRenderer, IMyGridRenderer
    {
        /// <summary>
        /// Builds the calendar popup, subscribes its select, cancel and mouse-down handlers, and
        /// sizes the dropdown container to match the calendar.
        /// </summary>
        public MyGridDateTimePickeCellRenderer(Syncfusion.Windows.Forms.Grid.GridControlBase grid, GridCellModelBase model)
            : base(grid, model)
        {
            MyCalendar monthCalendar = new MyCalendar();
            monthCalendar.BackColor = Color.WhiteSmoke;
            monthCalendar.ForeColor = Color.Black;
            monthCalendar.DateSelected += MonthCalendar_DateSelected;
            monthCalendar.DateCanceled += MonthCalendar_DateCanceled;
            monthCalendar.MouseDown += MonthCalendar_MouseDown;

            // Sizing comes before adding the control, so the popup opens exactly as large as the
            // calendar.
            DropDownContainer.Size = monthCalendar.Size;
            DropDownContainer.Controls.Add(monthCalendar);

            // Replaces the default dropdown button with the project's own cell button, which
            // receives this renderer.
            DropDownButton = new MyGridCellButton(this);            
        }       

        /// <summary>
        /// Cancelling in the calendar closes the popup with the Canceled close type, leaving the
        /// text box unchanged.
        /// </summary>
        private void MonthCalendar_DateCanceled(object sender, EventArgs e)
        {
            this.DropDownContainer.HidePopup(PopupCloseType.Canceled);
        }

        /// <summary>
        /// Writes the picked start date in the current culture's short format; OnSaveChanges and
        /// ProcessTextBoxText later parse this text back with DateTime.TryParse.
        /// </summary>
        private void MonthCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            this.TextBox.Text = e.Start.ToShortDateString();
            this.DropDownContainer.HidePopup();
        }

        /// <summary>
        /// Handles clicks below the calendar's top 60 pixels by reading the calendar's current
        /// selection and closing the popup in most cases.
        /// </summary>
        private void MonthCalendar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Y > 60)
            {
                MyCalendar c = (MyCalendar)DropDownContainer.Controls[0];
                // Stores the selection as culture-formatted text and cuts it to its first 10
                // characters, which drops the time part when the culture's date part is 10
                // characters long.
                TextBoxText = c.SelectionStart.ToString(CultureInfo.CurrentCulture);
                if (TextBoxText.Length > 10)
                {
                    TextBoxText = TextBoxText.Substring(0, 10);
                }

                DateTime d, d2;
                if (DateTime.TryParse(TextBoxText, out d))
                {
                    // d2 is the first day of the selected month; adding one month and subtracting
                    // one day gives that month's last day.
                    d2 = new DateTime(d.Year, d.Month, 1);
                    // The popup closes unless the selection is the last day of its month; picking
                    // the 15th closes it, while picking the 31st of a 31-day month leaves it open.
                    if (d2.AddMonths(1).AddDays(-1) != d)
                    {
                        DropDownContainer.HidePopup();
                    }
                }
            }
        }

        /// <summary>
        /// After the base shows the dropdown, this pushes the cell text into the calendar so it
        /// opens on the current value.
        /// </summary>
        public override void DropDownContainerShowedDropDown(object sender, EventArgs e)
        {
            base.DropDownContainerShowedDropDown(sender, e);
            // Set the selected date on the MonthCalendar via the SetDate method.
            (DropDownContainer.Controls[0] as MyCalendar).SetDate(this.TextBox.Text);
            // Focus moves to the calendar so keyboard navigation works in the popup rather than in
            // the cell text box.
            DropDownContainer.Controls[0].Focus();
        }

        /// <summary>
        /// After the popup closes, long text is cut to its first 10 characters and the caret is
        /// placed at its end.
        /// </summary>
        public override void DropDownContainerCloseDropDown(object sender, PopupClosedEventArgs e)
        {
            base.DropDownContainerCloseDropDown(sender, e);
            if (EditPart.Text.Length > 10)
            {
                EditPart.Text = EditPart.Text.Substring(0, 10);
                EditPart.SelectionStart = EditPart.Text.Length;
            }
        }

        /// <summary>
        /// Decides whether typed text is allowed while editing; this is looser than OnValidate,
        /// since it also accepts short integers that ProcessTextBoxText later expands into dates.
        /// </summary>
        public override bool ValidateString(string text)
        {
            // Empty text is accepted. Text made only of whitespace is rejected when it contains a
            // space, but accepted when it holds only other whitespace such as a tab.
            if (String.IsNullOrEmpty(text.Trim()))
            {
                if (text.Contains(" "))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            // Cells of a data-bound grid whose panel is named "HS20" accept any text; OnValidate
            // skips that panel in the same way.
            if (this.Grid is MyGridDataBoundGrid && (this.Grid as MyGridDataBoundGrid).Panel.Name == "HS20")
            {
                return true;
            }

            DateTime d;
            int i;
            // Dashes are removed first, so "YYYY-MM-DD" and "YYYYMMDD" both become 8 characters
            // and are rebuilt as year-month-day before parsing.
            string tt = text.Replace("-", string.Empty);
            if (tt.Length == 8)
            {
                if (DateTime.TryParse(tt.Substring(0, 4) + "-" + tt.Substring(4, 2) + "-" + tt.Substring(6, 2), out d))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (tt.Length > 8)
            {
                return false;
            }
            else if (DateTime.TryParse(text, out d))
            {
                return true;
            }
            else if (int.TryParse(tt, out i)) // sam format dziennny
            {
                if (tt.Length < 8)
                {
                    return true;
                }
                else if (tt.Length == 8)
                {
                    if (DateTime.TryParse(tt.Substring(0, 4) + "-" + tt.Substring(4, 2) + "-" + tt.Substring(6, 2), out d))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Saves a parsable text as a real DateTime in the cell style; any other text is left to
        /// the base implementation.
        /// </summary>
        protected override bool OnSaveChanges()
        {
            GridStyleInfo myStyle = this.Grid.Model[this.RowIndex, this.ColIndex];

            DateTime d;
            if (DateTime.TryParse(TextBoxText, out d))
            {
                myStyle.CellValue = d;
                return true;
            }

            return base.OnSaveChanges();
        }

        /// <summary>
        /// Rewrites shorthand text into a date string in place. Empty text and text that already
        /// parses are left as they are. Otherwise the steps run in order: a 6-character form, a day
        /// offset, then an 8-character form. Text that none of these accept is replaced with
        /// today's date.
        /// </summary>
        private void ProcessTextBoxText()
        {
            if (TextBoxText.Trim().Length == 0)
            {
                return;
            }

            DateTime d;
            if (DateTime.TryParse(TextBoxText, out d))
            {
                return;
            }

            string tt = TextBoxText.Replace("-", string.Empty);
            string ttt;
            // Six characters after dashes are removed become "xx-xx-xx" and are kept only if the
            // current culture parses that.
            if (tt.Length == 6)
            {
                ttt = tt.Substring(0, 2) + "-"
                    + tt.Substring(2, 2) + "-"
                    + tt.Substring(4, 2);
                if (DateTime.TryParse(ttt, out d))
                {
                    TextBoxText = ttt;
                    return;
                }
            }
            int cv6;
            // One to four characters that parse as an integer are read as a day offset. The parse
            // uses the original text, so "-5" gives -5, fails the range check below and ends up as
            // today's date.
            if (tt.Length < 5 && tt.Length > 0 && int.TryParse(TextBoxText, out cv6)) // conversja cv 6
            {
                DateTime res_date = DateTime.Now;
                if (this.Grid is MyGridDataBoundGrid)
                {
                    MyGridDataBoundGrid comgrid = this.Grid as MyGridDataBoundGrid;
                    // On a data-bound grid the base date comes from CV algorithm 6. The variable
                    // result_date is preset to now, the algorithm runs with the column's mapping
                    // name, and the variable is read back afterwards.
                    comgrid.Panel.ControlPanelController.Algor.DodajZmienna("result_date", DateTime.Now);
                    string key_token = comgrid.GridBoundColumns[ColIndex - 1].MappingName;
                    comgrid.Panel.ControlPanelController.RunAlgorCv(6, key_token);
                    object res = comgrid.Panel.ControlPanelController.Algor.GetVariableValue("result_date");
                    object rdt = comgrid.Panel.ControlPanelController.Algor.GetVariableValue("result_date");

                    // If the algorithm leaves no value or one that does not parse, the base falls
                    // back to now and an error message shows the value it returned.
                    if (rdt == null || !DateTime.TryParse(res.ToString(), out res_date))
                    {
                        res_date = DateTime.Now;
                        Messages.ShowError(string.Format("CV algorytm 6 nie zwrócił poprawnej daty tylko: {0}", res));
                    }
                }

                // Offsets from 0 to 1827 days are added to the base date; for example "30" becomes
                // the base date plus 30 days, written in short date format.
                if (cv6 >= 0 && cv6 <= 1827)
                {
                    res_date = res_date.AddDays(cv6);
                    TextBoxText = res_date.ToShortDateString();
                    return;
                }
            }

            // Eight characters are read as year, month and day, the same as in ValidateString.
            if (tt.Length == 8)
            {
                ttt = tt.Substring(0, 4) + "-"
                    + tt.Substring(4, 2) + "-"
                    + tt.Substring(6, 2);
                if (DateTime.TryParse(ttt, out d))
                {
                    TextBoxText = ttt;
                    return;
                }
            }


            TextBoxText = DateTime.Now.ToShortDateString();
        }

        /// <summary>
        /// Runs when the user leaves the cell. It normalizes the text, then, for data-bound grids,
        /// applies the column's checks in order: not-null, SQL function, then uniqueness. Each
        /// later check runs only while the earlier ones passed, and the column's ValType decides
        /// whether a failure blocks leaving the cell or only warns.
        /// </summary>
        protected override bool OnValidate()
        {
            if (this.Grid is MyGridDataBoundGrid && (this.Grid as MyGridDataBoundGrid).Panel.Name == "HS20")
            {
                return true;
            }

            ProcessTextBoxText();

            if (this.Grid is MyGridDataBoundGrid)
            {
                // Column settings are looked up by the mapping name of the bound column at
                // ColIndex - 1.
                ColumnParams pc = (this.Grid as MyGridDataBoundGrid).Panel.PanelParams.Columns[(this.Grid as MyGridDataBoundGrid).GridBoundColumns[ColIndex - 1].MappingName];

                string key = RowIndex + "," + ColIndex;
                bool valResult = true;
                string valTxt = string.Empty;
                string txt = TextBoxText.Trim();

                // A required column with blank text fails. The tooltip text adds the column
                // caption, with line breaks turned into spaces, while CellErrors stores the
                // generic message.
                if (pc.ValNotNull && string.IsNullOrEmpty(txt))
                {
                    valResult = false;
                    valTxt = MyGridDataBoundGrid.VAL_NOT_NULL_ERROR.Replace("Pole", "Pole \"" + pc.Tekst.Replace("\n", " ") + "\"");
                    (this.Grid as MyGridDataBoundGrid).CellErrors.Remove(key);
                    (this.Grid as MyGridDataBoundGrid).CellErrors.Add(key, MyGridDataBoundGrid.VAL_NOT_NULL_ERROR);
                }

                // ValPg holds SQL whose single scalar result is an error message; a null or empty
                // result means the value is valid.
                if (valResult && !string.IsNullOrEmpty(pc.ValPg))
                {
                    string cmdText = pc.ValPg;
                    (this.Grid as MyGridDataBoundGrid).Panel.MyForm.RegexSaveField((this.Grid as MyGridDataBoundGrid).Panel, cmdText, ":");
                    cmdText = (this.Grid as MyGridDataBoundGrid).Panel.MyForm.RegexReplace(cmdText);
                    using (IDbCommand cmd = DbFactory.GetCommand(cmdText))
                    {
                        try
                        {
                            // Each :name placeholder is bound to the panel's current value of that
                            // column, with nulls sent as a string-typed DBNull. Names that also
                            // appear after a double colon, as in a ::text cast, are not bound.
                            Regex rx = new Regex(":([a-z]|[A-Z]|_|\\d)+");
                            foreach (Match m in rx.Matches(cmdText))
                            {
                                if (!cmdText.Contains(":" + m.Value))
                                {
                                    object val = (this.Grid as MyGridDataBoundGrid).Panel.ControlPanelController.GetCellValue(m.Value.Substring(1));
                                    IDbDataParameter p;
                                    if (val == null || val is DBNull)
                                    {
                                        p = DbFactory.GetDataParameter<DBNull>(m.Value, typeof(string), DBNull.Value);
                                    }
                                    else
                                    {
                                        p = DbFactory.GetDataParameter(m.Value, val);
                                    }

                                    // When a parameter of that name already exists it is replaced,
                                    // so a name repeated in the SQL is bound only once.
                                    if (cmd.Parameters.IndexOf(m.Value) == -1)
                                    {
                                        cmd.Parameters.Add(p);
                                    }
                                    else
                                    {
                                        cmd.Parameters[m.Value] = p;
                                    }
                                }
                            }

                            object err = cmd.ExecuteScalar();
                            if (err != null)
                            {
                                string stat = err.ToString();
                                if (!string.IsNullOrEmpty(stat))
                                {
                                    valResult = false;
                                    valTxt = stat;
                                    (this.Grid as MyGridDataBoundGrid).CellErrors.Remove(key);
                                    (this.Grid as MyGridDataBoundGrid).CellErrors.Add(key, "Podaj poprawną wartość");
                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // A failing query only shows an error; valResult stays true, so the
                            // cell is not blocked.
                            Messages.ShowError("Błąd przy validacji pola " + pc.MappingName + " funckją PG", ex, true);
                        }
                    }
                }

                // ValUnique is a comma-separated list of groups, and each group is checked on its
                // own.
                if (valResult && !string.IsNullOrEmpty(pc.ValUnique))
                {
                    // The query checks whether any other row (id <> :id) already has the same
                    // values in every column whose ValUnique contains the current group.
                    foreach (string d in pc.ValUnique.Split(','))
                    {
                        StringBuilder cmdWhere = new StringBuilder();
                        int colCountValUni = 0;
                        StringBuilder colNames = new StringBuilder();

                        PanelParams panel = (this.Grid as MyGridDataBoundGrid).Panel.PanelParams;
                        IDbCommand cmd = DbFactory.GetCommand();
                        foreach (var kv in panel.Columns)
                        {
                            // A column joins the group when its ValUnique text contains the group
                            // name. Its current value becomes an equality condition, or an IS NULL
                            // condition when the value is null.
                            if (kv.Value.ValUnique.Contains(d))
                            {
                                object tempValue = (this.Grid as MyGridDataBoundGrid).Panel.ControlPanelController.GetCellValue(kv.Key) ?? DBNull.Value;
                                if (tempValue != DBNull.Value)
                                {
                                    cmd.Parameters.Add(DbFactory.GetDataParameter(kv.Key, tempValue));
                                    if (cmdWhere.Length == 0)
                                    {
                                        cmdWhere.Append(kv.Key).Append("=:").Append(kv.Key);
                                    }
                                    else
                                    {
                                        cmdWhere.Append(" AND ").Append(kv.Key).Append("=:").Append(kv.Key);
                                    }
                                }
                                else if (cmdWhere.Length == 0)
                                {
                                    cmdWhere.Append(kv.Key).Append(" IS NULL"); ;
                                }
                                else
                                {
                                    cmdWhere.Append(" AND ").Append(kv.Key).Append(" IS NULL");
                                }

                                // Only columns whose GridEdit is "G" or "E" are named in the
                                // message; their count chooses the singular or plural wording.
                                if (kv.Value.GridEdit == "G" ||
                                        kv.Value.GridEdit == "E")
                                {
                                    colCountValUni++;
                                    if (colNames.Length == 0)
                                    {
                                        colNames.Append("\"").Append(kv.Value.Tekst).Append("\"");
                                    }
                                    else
                                    {
                                        colNames.Append(", ").Append("\"").Append(kv.Value.Tekst).Append("\"");
                                    }
                                }
                            }
                        }

                        object id = (this.Grid as MyGridDataBoundGrid).Panel.ControlPanelController.GetCellValue("id");
                        cmd.Parameters.Add(DbFactory.GetDataParameter("id", id));
                        // The current row is excluded through its id, so a row never conflicts
                        // with itself.
                        cmd.CommandText = "SELECT EXISTS (SELECT 1 FROM " + panel.From + " WHERE " + (cmdWhere == null ? (string)null : cmdWhere.ToString()) + " AND id <> :id)";

                        try
                        {
                            object o = cmd.ExecuteScalar();
                            // A result that is not a Boolean counts as a failure, just like true,
                            // which means a duplicate exists.
                            if (!(o is Boolean))
                            {
                                valResult = false;
                            }
                            else if ((Boolean)o == true)
                            {
                                valResult = false;
                            }

                            if (!valResult)
                            {
                                if (colCountValUni > 1)
                                {
                                    valTxt = "Wartości w polach " + (colNames == null ? (string)null : colNames.ToString()) + " nie mogą się powtarzać";
                                }
                                else
                                {
                                    valTxt = "Wartość w polu " + (colNames == null ? (string)null : colNames.ToString()) + " nie może się powtarzać";
                                }

                                (this.Grid as MyGridDataBoundGrid).CellErrors.Remove(key);
                                (this.Grid as MyGridDataBoundGrid).CellErrors.Add(key, "Wartość nie może sie powtarzać");
                            }
                        }
                        catch (System.Exception ex)
                        {
                            Messages.ShowError("Błąd przy validacji pola " + pc.MappingName + " funckją PG", ex, true);
                        }
                        finally
                        {
                            cmd.Dispose();
                        }

                        // Checking stops at the first group that fails, so valTxt describes that
                        // group.
                        if (!valResult)
                        {
                            break;
                        }
                    }
                }

                // On success the cell's error is cleared and the grid tooltip is reset by
                // deactivating it, removing all tips and reactivating it.
                if (valResult)
                {               
                    (this.Grid as MyGridDataBoundGrid).CellErrors.Remove(key);

                    (this.Grid as MyGridDataBoundGrid).ToolTip.Active = false;
                    (this.Grid as MyGridDataBoundGrid).ToolTip.RemoveAll();
                    (this.Grid as MyGridDataBoundGrid).ToolTip.Active = true;
                }

                (this.Grid as MyGridDataBoundGrid).CurrentCellValidatingProcessed = true;
                // Error and Blockade columns can refuse the value; every other type only shows a
                // warning tip and lets the edit go on.
                switch (pc.ValType)
                {
                    case (short)ValType.Error:
                    case (short)ValType.Blockade:
                        if (!valResult)
                        {
                            MyForm f = (MyForm)this.Grid.FindForm();
                            if (f != null)
                            {
                                // Forms flagged NoValidMyControl or IsRaport accept invalid values
                                // without a tip.
                                if (f.NoValidMyControl || f.IsRaport)
                                {
                                    return true;
                                }
                            }
                        }

                        if (!valResult)
                        {
                            // On a blocking failure the calendar popup is opened so the error tip
                            // can be anchored to it. Returning false keeps the user in the cell.
                            DropDownContainer.ShowPopup(Point.Empty);
                            (this.Grid as MyGridDataBoundGrid).ShowValidatingTip(valTxt,
                                "Nie można kontynuować wprowadzania danych", System.Windows.Forms.ToolTipIcon.Error,
                                DropDownContainer.Controls[0]);
                        }

                        return valResult;
                    default:
                        if (!valResult)
                        {
                            (this.Grid as MyGridDataBoundGrid).ShowValidatingTip(valTxt,
                                "Nie zapomnij poprawić pola przed zapisem", System.Windows.Forms.ToolTipIcon.Warning,
                                TextBox);
                        }

                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// Editing starts as soon as the cell becomes current, except on a data-bound grid whose
        /// controller is not in edit mode.
        /// </summary>
        protected override void OnInitialize(int rowIndex, int colIndex)
        {
            base.OnInitialize(rowIndex, colIndex);

            if (this.Grid is MyGridDataBoundGrid)
            {
                if ((this.Grid as MyGridDataBoundGrid).Panel.ControlPanelController.IsEdit)
                {
                    this.Grid.CurrentCell.BeginEdit();
                }
            }
            else
            {
                this.Grid.CurrentCell.BeginEdit();
            }
        }

        /// <summary>
        /// Selecting all text on entry lets the first keystroke replace the whole date.
        /// </summary>
        protected override void OnBeginEdit()
        {
            base.OnBeginEdit();
           
            // Selects all text in the edit control.
            this.TextBox.SelectAll();
        }

        public void SendText(string s)
        {
        }

        /// <summary>
        /// Public hook through IMyGridRenderer that selects the whole cell text.
        /// </summary>
        public void SelectAll()
        {
            this.TextBox.SelectAll();
        }
    }
}
