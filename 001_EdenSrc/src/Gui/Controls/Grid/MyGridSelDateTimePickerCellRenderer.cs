/*
 * Drop-down cell renderer that pairs the cell's text box with a popup MyGridMonthCalendar. Picking
 * a date writes it in yyyy-MM-dd form and closes the popup. Opening the popup sizes it to the
 * shared calendar size and focuses the calendar. Typed text is checked by ValidateString, which
 * accepts blanks, parseable dates and shorter all-digit input.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Eden.Src.Gui.Controls.Calendar;
using Eden.Src.Utils;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Drawing = System.Drawing;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridSelDateTimePickerCellRenderer : GridDropDownCellRenderer
    {
        private readonly MyGridMonthCalendar mc;

        public MyGridSelDateTimePickerCellRenderer(GridControlBase grid, GridCellModelBase cellModel)
            : base(grid, cellModel)
        {
            DropDownPart = new GridDropDownCellImp(this);
            DropDownButton = new MyGridCellButton(this);
            // The calendar receives this renderer so that its Return-key handler can write into
            // this cell's text box.
            mc = new MyGridMonthCalendar(this);
            mc.DateSelected += McDateSelected;
        }

        /// <summary>
        /// The picked date is written as yyyy-MM-dd, and the popup closes.
        /// </summary>
        void McDateSelected(Object sender, DateRangeEventArgs e)
        {
            TextBox.Text = e.Start.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            DropDownContainer.HidePopup();
        }

        protected override void OnInitialize(int rowIndex, int colIndex)
        {
            base.OnInitialize(rowIndex, colIndex);
            if (Grid is MyGridDataBoundGrid)
            {
                // Data-bound grids only start editing when the panel is in edit mode. Other grids
                // always start editing.
                if ((Grid as MyGridDataBoundGrid).Panel.ControlPanelController.IsEdit)
                {
                    Grid.CurrentCell.BeginEdit();
                }
            }
            else Grid.CurrentCell.BeginEdit();

        }

        protected override void InitializeDropDownContainer()
        {
            base.InitializeDropDownContainer();
            // The calendar is added to the popup only once the container exists.
            if (DropDownContainer != null)
            {
                DropDownContainer.Controls.Add(mc); 
            }
        }

        public new GridDropDownContainer DropDownContainer
        {
            get { return base.DropDownContainer; }
        }

        protected override void OnBeginEdit()
        {
            base.OnBeginEdit();
            TextBox.SelectAll();
        }

        public override void DropDownContainerShowingDropDown(object sender, CancelEventArgs e)
        {
            // The size is set both before and after the base handlers run, so the popup opens at
            // CalendarControlSize.
            DropDownContainer.Size = MyGridDeklaracjeCellRenderer.CalendarControlSize;
            base.DropDownContainerShowingDropDown(sender, e);
        }

        public override void DropDownContainerShowedDropDown(object sender, EventArgs e)
        {
            base.DropDownContainerShowedDropDown(sender, e);
            DropDownContainer.Size = MyGridDeklaracjeCellRenderer.CalendarControlSize;
            mc.Focus();
            var p = Grid.Parent;
            // Three levels up from the grid, a MyDockPanel, if present, is asked to mark itself
            // selected when the popup opens.
            var pn = p != null && p.Parent != null ? p.Parent.Parent as MyDockPanel : null;
            if (pn != null)
            {
                pn.DockSelection();
            }
        }

        public override bool ValidateString(string text)
        {
            // Blank or whitespace-only text is accepted as an empty date.
            if (String.IsNullOrEmpty(text.Trim()))
            {
                return true;
            }

            DateTime outDate;
            int intDate;
            string dateText = text.Replace("-", String.Empty);

            // With dashes removed, eight characters are re-split 4-2-2 with dashes and must parse
            // as a date. More than eight characters are always rejected.
            if (dateText.Length == 8)
            {
                if (DateTime.TryParse(dateText.Substring(0, 4) + "-" + dateText.Substring(4, 2) + "-" + dateText.Substring(6, 2), out outDate))
                {
                    return true;
                }
				return false; 
            }
            if(dateText.Length>8)
            {
                return false; 
            }
            if (DateTime.TryParse(text, out outDate))
            {
                return true;
            }
            // All-digit text shorter than eight characters is accepted even though it is not yet a
            // full date.
            if(int.TryParse(dateText, out intDate))
            {
                if(dateText.Length<8)
                {
                    return true; 
                }
                if (dateText.Length == 8 && DateTime.TryParse(dateText.Substring(0, 4) + "-" + dateText.Substring(4, 2) + "-" + dateText.Substring(6, 2), out outDate))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
