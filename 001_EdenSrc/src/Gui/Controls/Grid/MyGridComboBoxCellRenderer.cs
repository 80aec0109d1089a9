/*
 * Renders a drop-down cell whose entries come from an IMyDictionary. When the base creates the
 * drop-down container, a list box and a horizontal scroll bar are added to it. Before each show,
 * DropDownContainerShowingDropDown binds the list to the current cell's dictionary, sizes the list
 * and container from the item count and grid type, and preselects the entry matching the edit
 * text. After the show, DropDownContainerShowedDropDown records the container parent's left edge.
 * Scrolling then moves and widens that parent relative to initWidth and initLeft, which the two
 * show handlers set. Saving blank text stores a null cell value.
 */
using Eden.Src.Gui.Dict;
using Eden.Src.Utils;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridComboBoxCellRenderer : MyGridDropDownCellRenderer, IMyGridDropDownCellRenderer
    {
        /// <summary>
        /// Baseline width and left edge of the drop-down from the last show; the scroll handler
        /// computes every position from these two.
        /// </summary>
        int initWidth, initLeft;
        private GridControlBase grid;

        public MyGridComboBoxCellRenderer(GridControlBase grid, GridCellModelBase cellModel)
            : base(grid, cellModel)
        {
            // The list starts hidden and is docked to the top; the scroll bar is placed at the
            // list's bottom edge so it sits below it.
            DropDownPart = new GridDropDownCellImp(this);
            DropDownButton = new MyGridCellButton(this);
            Lb = new MyGridListBox(this) { Visible = false, Dock = DockStyle.Top, Height = 140 };
            HScrollBar = new HScrollBar() { Height = 15, Value = 0, Top = Lb.Height, Width = Lb.Width };
            HScrollBar.ValueChanged += HScrollBarValueChanged;

            this.grid = grid;
        }

        /// <summary>
        /// Moves the parent left by the scroll value and widens it by the same amount, so the right
        /// edge stays where it was. Example: initLeft 300, initWidth 120, value 240 gives left 60,
        /// width 360 and scroll bar left 240, which is screen position 300. If the left would go
        /// negative (initLeft 100 gives -140), the parent is pinned at 0 and the scroll bar is
        /// shifted by -140 to 100, which again puts it at initLeft.
        /// </summary>
        private void HScrollBarValueChanged(object sender, EventArgs e)
        {
            DropDownContainer.Parent.Left = initLeft - HScrollBar.Value;
            DropDownContainer.Parent.Width = initWidth + HScrollBar.Value;
            DropDownContainer.Width = initWidth + HScrollBar.Value;
            int parentLeftNegativeOffset = 0;
            if (DropDownContainer.Parent.Left < 0)
            {
                parentLeftNegativeOffset = DropDownContainer.Parent.Left;
                DropDownContainer.Parent.Left = DropDownContainer.Parent.Left - parentLeftNegativeOffset;
            }
            HScrollBar.Left = DropDownContainer.Width - initWidth + parentLeftNegativeOffset;
         }

        public MyGridListBox Lb { get; private set; }
        /// <summary>
        /// Makes the base's container public so the list box can reach it through the owner
        /// interface to hide the popup.
        /// </summary>
        public GridDropDownContainer DropDownContainer
        {
            get { return base.DropDownContainer; }
        }

        protected override void InitializeDropDownContainer()
        {
            // The list and scroll bar can only be added once the base has built the container.
            base.InitializeDropDownContainer();
            if (DropDownContainer != null)
            {
                DropDownContainer.Controls.Add(Lb);
                DropDownContainer.Controls.Add(HScrollBar);
            }
        }

        /// <summary>
        /// The first show makes the container list height + 7 tall, later shows list height + 15.
        /// </summary>
        private bool firstShow = true;
        public override void DropDownContainerShowingDropDown(object sender, CancelEventArgs e)
        {
            GridCurrentCell cc = Grid.CurrentCell;
            // The list is rebound only when the cell's data source differs; a source that is not
            // an IMyDictionary becomes null here.
            if (cc.Renderer.StyleInfo.DataSource != Lb.Dct)
            {
                Lb.Dct = cc.Renderer.StyleInfo.DataSource as IMyDictionary;
            }

            // Item height is 16 pixels scaled by the display factor. Under 8 items the list is one
            // row taller than the count, otherwise 9 rows tall; for example 3 items at factor 1
            // give 64 pixels and 20 items give 144.
            Lb.ItemHeight = (int)(16 * LayoutHelper.ScaleFactor.Height);
            if (cc.Renderer.StyleInfo.DataSource != null && (cc.Renderer.StyleInfo.DataSource as IMyDictionary).Count < 8)
                Lb.Height = Lb.ItemHeight * ((cc.Renderer.StyleInfo.DataSource as IMyDictionary).Count + 1);
            else
                Lb.Height = Lb.ItemHeight * 9;

            // The width covers the edit control, the button bar and 5 pixels, with a floor of 120.
            int width = cc.Renderer.Control.Width + cc.Model.ButtonBarSize.Width + 5;
            if (width < 120)
                width = 120;

            if (!(grid is MySelectionGrid) && cc.Renderer.StyleInfo.DataSource != null && (cc.Renderer.StyleInfo.DataSource as IMyDictionary).IsWide)
            {
                Lb.Width = width * 3;
            }

            // In a selection grid with a cell narrower than 40 pixels, the width is fixed at 600
            // when the grid's grandparent is a MySplitContainer, otherwise 280.
            if (grid is MySelectionGrid && cc.Renderer.Control.Width < 40)
            {
                if (Grid.Parent.Parent is MySplitContainer)
                    width = 600;
                else
                    width = 280;
                Lb.Width = width;                
            }

            // Handlers of the grid's showing event may cancel the drop-down or resize the list;
            // their height is kept, but the width is overwritten just after.
            GridCurrentCellShowingDropDownEventArgs args = new GridCurrentCellShowingDropDownEventArgs(Lb.Size);
            Grid.RaiseCurrentCellShowingDropDown(args);
            if (args.Cancel)
            {
                e.Cancel = true;
                return;
            }
            Lb.Size = args.Size;
            Lb.Width = width;
            // This becomes the scroll baseline width.
            initWidth = width;

            if (firstShow)
            {
                DropDownContainer.Size = new Size(width, Lb.Height + 7);
                firstShow = false;
            }
            else
                DropDownContainer.Size = new Size(width, Lb.Height + 15);
            Lb.Visible = true;

            // The range is three container widths and each step is one whole width; with
            // LargeChange equal to the width, the scroll bar itself reaches about two widths.
            HScrollBar.Width = DropDownContainer.Size.Width;
            HScrollBar.Height = 15;
            HScrollBar.Maximum = DropDownContainer.Size.Width * 3;
            HScrollBar.LargeChange = DropDownContainer.Size.Width;
            HScrollBar.SmallChange = DropDownContainer.Size.Width;
            HScrollBar.Left = 0;
            HScrollBar.Value = 0;

            // Wide dictionaries outside selection grids open three widths wide, scrolled two
            // widths across.
            if (!(grid is MySelectionGrid) && cc.Renderer.StyleInfo.DataSource != null && (cc.Renderer.StyleInfo.DataSource as IMyDictionary).IsWide)
            {
                DropDownContainer.Width = width * 3;
                HScrollBar.Value = width * 2;
            }

            // The list opens with the entry whose key matches the current edit text selected; it
            // stays unselected if no key is found.
            if (Grid.CurrentCell.Renderer.StyleInfo.DataSource is IMyDictionary)
            {
                Lb.Count = cc.Renderer.StyleInfo.DataSource != null ? (cc.Renderer.StyleInfo.DataSource as IMyDictionary).Count : 0;

                String key = Lb.Dct.FindKey(TextBoxText);
                KeyValuePair<String, String> item;
                if (key != null && Lb.Dct.GetItem(key, out item))
                {
                    int index = Lb.Dct.IndexOf(item);
                    Lb.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Runs once the container is on screen. If the showing handler set no width, the list's
        /// width is used as the baseline. The parent's left edge is captured here because the final
        /// position is known only after the show.
        /// </summary>
        public override void DropDownContainerShowedDropDown(object sender, EventArgs e)
        {
            base.DropDownContainerShowedDropDown(sender, e);
            HScrollBar.Top = Lb.Height;
            if (initWidth == 0)
            {
                initWidth = Lb.Width;
                DropDownContainer.Size = new Size(Lb.Width, Lb.Height + 15);
            }
            initLeft = DropDownContainer.Parent.Left;
            Lb.Focus();
            
            // A selection grid hosted three levels below a MyDockPanel asks that panel to dock the
            // selection.
            if (Grid is MySelectionGrid)
            {
                Control p = Grid.Parent;
                MyDockPanel mdp = p != null && p.Parent != null ? p.Parent.Parent as MyDockPanel : null;
                if (mdp != null)
                {
                    mdp.DockSelection();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Lb.Dispose();
                Lb = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds the list to the cell's dictionary through the grid's own indexer before base
        /// initialisation. Grids that are not data-bound begin editing at once.
        /// </summary>
        protected override void OnInitialize(int rowIndex, int colIndex)
        {
            if (Grid is IMyEdenGrid && (Grid as IMyEdenGrid)[rowIndex, colIndex].DataSource is IMyDictionary)
            {
                Lb.Dct = (Grid as IMyEdenGrid)[rowIndex, colIndex].DataSource as IMyDictionary;
            }
            base.OnInitialize(rowIndex, colIndex);

            if (!(Grid is MyGridDataBoundGrid))
                Grid.CurrentCell.BeginEdit();
        }

        protected override void OnBeginEdit()
        {
            base.OnBeginEdit();

            // Focus returns to the text box only in a data-bound grid whose panel is in edit mode,
            // while the list is closed and the grid is not losing focus.
            if (HasFocusControl && Grid is MyGridDataBoundGrid &&
                (Grid as MyGridDataBoundGrid).Panel.ControlPanelController.IsEdit && !Lb.Visible && !(Grid as MyGridDataBoundGrid).LoosingFocus)
            {
                TextBox.Focus();
            }
        }

        public HScrollBar HScrollBar { get; private set; }

        /// <summary>
        /// Blank or whitespace text is saved as null for string cells and as DBNull otherwise. This
        /// counts as a successful save without calling the base.
        /// </summary>
        protected override bool OnSaveChanges()
        {
            GridStyleInfo gsiHidden = Grid.Model[RowIndex, ColIndex];
            if (String.IsNullOrEmpty(TextBox.Text.Trim()))
            {
                gsiHidden.CellValue = gsiHidden.CellValueType == typeof(String) ? null : DBNull.Value;
                return true;
            }
            return base.OnSaveChanges();
        }

        #region IMyGridDropDownCellRenderer

        /// <summary>
        /// These explicit members expose the base's protected grid, position and text box to the
        /// list box through the owner interface.
        /// </summary>
        GridControlBase IMyGridDropDownCellRenderer.Grid
        {
            get { return Grid; }
        }

        int IMyGridDropDownCellRenderer.RowIndex
        {
            get { return RowIndex; }
        }

        int IMyGridDropDownCellRenderer.ColIndex
        {
            get { return ColIndex; }
        }

        TextBoxBase IMyGridDropDownCellRenderer.TextBox
        {
            get { return TextBox; }
        }

        #endregion
    }
}
