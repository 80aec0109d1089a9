/*
 * Drop-down cell renderer for times of day. The popup holds an up-down DateTimePicker in HH:mm
 * format, and the cell's text is typed and checked as digits and colons. The picker is loaded from
 * the cell text when the cell initialises and when the popup opens. Closing the popup with Done
 * writes the picked time back as HH:mm. Validation expands digit-only input into a time and stores
 * it in the grid model. Drawing and the start of editing format the value with the column's Mask
 * when one is set. The companion model creates this renderer and gives the cell a 14x14 button
 * bar.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Eden.Src.Utils;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Drawing = System.Drawing;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridTimePickerCellRenderer : GridDropDownCellRenderer
    {
        /// <summary>
        /// The picker lives inside the drop-down container and stays hidden until the popup is
        /// shown.
        /// </summary>
        private readonly DateTimePicker ddUser;

        public MyGridTimePickerCellRenderer(GridControlBase grid, GridCellModelBase cellModel)
            : base(grid, cellModel)
        {
            ddUser = new DateTimePicker();
            ddUser.Width = 80;
            ddUser.CustomFormat = "HH:mm";
            ddUser.Format = DateTimePickerFormat.Custom;
            ddUser.ShowUpDown = true;
            ddUser.Visible = false;
            DropDownPart = new GridDropDownCellImp(this);
            DropDownButton = new GridCellComboBoxButton(this);
        }

        protected override void InitializeDropDownContainer()
        {
            base.InitializeDropDownContainer();
            if (DropDownContainer != null)
            {
                DropDownContainer.Controls.Add(ddUser); 
            }
        }

        public override void DropDownContainerShowingDropDown(object sender, CancelEventArgs e)
        {
            // The popup takes the picker's size and the picker is loaded from the current text.
            // The base showing handler is not called.
            DropDownContainer.Size = ddUser.Size;
            SetValuesFromString(ControlText);
            ddUser.Visible = true;
        }

        public override void DropDownContainerShowedDropDown(object sender, EventArgs e)
        {
            base.DropDownContainerShowedDropDown(sender, e); 
            ddUser.Focus();
        }

        public override void DropDownContainerCloseDropDown(object sender, PopupClosedEventArgs e)
        {
            // Only a Done close that the grid allows to change writes a value. Every close still
            // invalidates the cell so that it repaints.
            if (e.PopupCloseType == PopupCloseType.Done)
            {
                if(NotifyCurrentCellChanging())
                {
                    object objVal = ddUser.Value;  
                    DateTime outVal;
                    // The picker value goes through a string round-trip before being formatted as
                    // HH:mm into ControlValue, ControlText, the text box and the current cell's
                    // renderer.
                    if (objVal != null && DateTime.TryParse(objVal.ToString(), out outVal))
                    {
                        ControlValue = outVal.ToString(@"HH\:mm");
                        if (ControlValue != null)
                        {
                            ControlText = ControlValue.ToString();
                            TextBox.Text = outVal.ToString(@"HH\:mm");
                            Grid.CurrentCell.Renderer.ControlText = outVal.ToString(@"HH\:mm"); 
                        }
                    }
                    NotifyCurrentCellChanged(); 
                }
            }
            Grid.InvalidateRange(GridRangeInfo.Cell(RowIndex, ColIndex), GridRangeOptions.MergeCoveredCells);
            base.DropDownContainerCloseDropDown(sender, e);
        }

        /// <summary>
        /// Keeps today's date and takes only the hour and minute from the text, with seconds
        /// zeroed. For example, "7:45" gives today at 07:45:00. Unparseable text loads the current
        /// time with its seconds removed.
        /// </summary>
        private void SetValuesFromString(string text)
        {
            DateTime outVal;
            DateTime val;
            DateTime result;
            if (DateTime.TryParse(text, out outVal))
            {
                val = DateTime.Now;
                result = new DateTime(val.Year, val.Month, val.Day, outVal.Hour, outVal.Minute, 0);
                ddUser.Value = result;
            }
            else
            {
                ddUser.Value = DateTime.Now;
                ddUser.Value = ddUser.Value.AddSeconds(-ddUser.Value.Second);
            }
        }
        private string GetValuesToString()
        {
            return ddUser.Value.ToLongTimeString();
        }
        protected override void OnBeginEdit()
        {
            base.OnBeginEdit();
            // The editor text is reformatted with the column's Mask, or HH:mm when the mask is
            // empty. This happens only for parseable values in a data-bound grid with a valid
            // current column that has column parameters.
            if (ControlValue == null) return;
            DateTime outResult;
            if (DateTime.TryParse(ControlValue.ToString(), out outResult) && Grid is MyGridDataBoundGrid && Grid.CurrentCell.ColIndex != -1)
            {
                MyControlPanel pan = (Grid as MyGridDataBoundGrid).Panel;
                var field = (Grid as MyGridDataBoundGrid).Binder.ColIndexToField(Grid.CurrentCell.ColIndex);
                string name = ((Grid as MyGridDataBoundGrid).GridBoundColumns[field]).MappingName;
                ColumnParams cp;
                if (pan != null && name != null && pan.PanelParams.Columns.TryGetValue(name, out cp))
                {
                    string fomatMask = pan.PanelParams.Columns[name].Mask;
                    string dateTimeNet = String.IsNullOrEmpty(fomatMask) ? @"HH:mm" : fomatMask;

                    TextBox.Text = outResult.ToString(dateTimeNet);
                    TextBoxText = outResult.ToString(dateTimeNet);
                }
            }
            TextBox.SelectAll();
        }

        protected override void OnInitialize(int rowIndex, int colIndex)
        {
            base.OnInitialize(rowIndex, colIndex);
            // The picker is preloaded from the model text, so the popup starts at the stored time.
            SetValuesFromString(Grid.Model[rowIndex, colIndex].Text);
            if (Grid is MyGridDataBoundGrid)
            {
                if ((Grid as MyGridDataBoundGrid).Panel.ControlPanelController.IsEdit)
                {
                    Grid.CurrentCell.BeginEdit();
                }
            }
            else Grid.CurrentCell.BeginEdit();
        }

        protected override bool OnSaveChanges()
        {
            // Blank text clears the cell, parseable text is stored as HH:mm, and unparseable text
            // leaves the model unchanged. The save always reports success.
            if (String.IsNullOrEmpty(TextBoxText.Trim()))
            {
                Grid.Model[RowIndex, ColIndex].Text = String.Empty;
            }
            else
            {
                DateTime outValue;
                if (DateTime.TryParse(TextBoxText.Trim(), out outValue))
                {
                    Grid.Model[RowIndex, ColIndex].Format = @"hh\:mm";
                    Grid.Model[RowIndex, ColIndex].Text = outValue.ToString(@"HH:mm");
                }
            }
            return true;
        }

        protected override bool OnValidate()
        {
            string strValue = ControlText.Trim();
            DateTime outTime;
            int intValue;
            if (String.IsNullOrEmpty(strValue))
            {
                if (!(Grid is MyGridDataBoundGrid)) return base.OnValidate();
                MyControlPanel pan = ((MyGridDataBoundGrid)Grid).Panel;
                var field = ((MyGridDataBoundGrid)Grid).Binder.ColIndexToField(Grid.CurrentCell.ColIndex);
                var name = ((MyGridDataBoundGrid)Grid).GridBoundColumns[field].MappingName;
                ColumnParams cp;
                if (pan != null && name != null && pan.PanelParams.Columns.TryGetValue(name, out cp))
                {
                    // An empty value in a column whose DataType is "interval" is replaced with
                    // 00:00:00 before the base validation runs.
                    if (cp.DataType == @"interval")
                    {
                        ControlText = @"00:00:00";
                    }
                }
                return base.OnValidate();
            }
            // Digit-only input is expanded before parsing: "0930" becomes "09:30", "093015"
            // becomes "09:30:15", and "9" becomes "9:00". Three or five digits are left as they
            // are and must parse on their own.
            if (int.TryParse(strValue, out intValue))
            {
                if (strValue.Length == 4)
                {
                    strValue = strValue.Substring(0, 2) + @":" + strValue.Substring(2, 2);
                }
                if (strValue.Length == 6)
                {
                    strValue = strValue.Substring(0, 2) + @":" + strValue.Substring(2, 2) + @":" + strValue.Substring(4, 2);
                }
                if (strValue.Length <= 2)
                {
                    strValue += @":00";
                }
            }
            // A parsed time is written to the control text, the picker and the model cell. Text
            // that still fails to parse rejects validation.
            if (DateTime.TryParse(strValue, out outTime))
            {
                ControlText = outTime.ToString(@"HH\:mm");
                ddUser.Value = outTime;
                Grid.Model[RowIndex, ColIndex].Format = @"hh\:mm";
                Grid.Model[RowIndex, ColIndex].Text = outTime.ToString(@"HH:mm");
                return base.OnValidate();
            }
            return false;
        }

        public override bool ValidateString(string text)
        {
            // Only digits and colons may be typed, and empty text passes.
            return text.All(c => Char.IsDigit(c) || c == ':');
        }

        public override void Draw(Drawing.Graphics g, Drawing.Rectangle cellRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            DateTime resultStyle;
            // For data-bound grids with column parameters, a parseable cell text is re-rendered
            // with the column's Mask, or HH:mm by default, in the current culture.
            if (DateTime.TryParse(style.Text, out resultStyle) && Grid is MyGridDataBoundGrid)
            {
                MyControlPanel pan = ((MyGridDataBoundGrid)Grid).Panel;
                var fieldGrid = ((MyGridDataBoundGrid)Grid).Binder.ColIndexToField(colIndex);
                var nameGrid = ((MyGridDataBoundGrid)Grid).GridBoundColumns[fieldGrid].MappingName;
                ColumnParams cpGrip;
                if (pan != null && nameGrid != null && pan.PanelParams.Columns.TryGetValue(nameGrid, out cpGrip))
                {
                        string formatMask = pan.PanelParams.Columns[nameGrid].Mask;
                        style.Format = String.IsNullOrEmpty(formatMask)
                                        ? @"HH\:mm"
                                        : formatMask;
                    style.Text = resultStyle.ToString(style.Format, CultureInfo.CurrentCulture);
                }
            }
            try
            {
                // Before the base draw, the format is replaced with hh\:mm for TimeSpan values and
                // HH\:mm otherwise. A FormatException from drawing is caught, and the format is
                // reset to HH\:mm afterwards.
                if (style.CellValueType.Name == "TimeSpan")
                    style.Format = @"hh\:mm";
                else
                    style.Format = @"HH\:mm";
                base.Draw(g, cellRectangle, rowIndex, colIndex, style);
            }
            catch (FormatException)
            {
            }
            style.Format = @"HH\:mm";
        }
    }


    public class MyGridTimePickerCellModel : GridDropDownCellModel
    {
        protected MyGridTimePickerCellModel(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Both constructors set the same 14x14 button bar, so restored and newly created
            // models match.
            ButtonBarSize = new System.Drawing.Size(14, 14);
        }
        public MyGridTimePickerCellModel(GridModel grid)
            : base(grid)
        {
            ButtonBarSize = new System.Drawing.Size(14, 14);
        }

        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            return new MyGridTimePickerCellRenderer(control, this);
        }
    }
}
