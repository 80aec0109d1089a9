/*
 * Virtual list box that shows and picks entries of an IMyDictionary for a drop-down cell renderer,
 * reached through IMyGridDropDownCellRenderer. Entries are painted in alternating shades, and the
 * selected one is highlighted. Mouse movement and the wheel move the selection. A click, Return or
 * F3 hides the popup and writes the entry's value into the owner's edit text. A click also stores
 * a cell value: the entry's value in a selection grid, or its key converted to the column's type
 * in a data-bound grid. Left and Right step the owner's scroll bar, and Dct must be set before
 * entries are drawn or picked.
 */
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Windows.Forms;
using System.Drawing;
using Eden.Src.Gui.Dict;
using Eden.Src.Gui.Controls.Edit;
using System.Collections.Generic;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridListBox : VListBox
    {
        IMyGridDropDownCellRenderer owner;
        private Brush brushBackColor1;
        private Brush brushBackColor2;
        private Brush brushSelectColor;
        private Brush brushFontNormal;
        private Brush brushFontSelect;
        /// <summary>
        /// Pixels moved per Left or Right key press.
        /// </summary>
        const int H_SCROLL_INCREMENT = 80;

        public MyGridListBox(IMyGridDropDownCellRenderer owner)
        {
            this.owner = owner;
            DrawItem += new System.Windows.Forms.DrawItemEventHandler(MyGridListBoxDrawItem); 
            brushBackColor1 = new SolidBrush(Color.FromArgb(244, 242, 236));
            brushBackColor2 = new SolidBrush(Color.FromArgb(234, 232, 226));
            brushSelectColor = new SolidBrush(Color.FromArgb(224, 222, 216));
            brushFontNormal = new SolidBrush(Color.Black);
            brushFontSelect = new SolidBrush(Color.DeepPink);

            MouseClick += new MouseEventHandler(MyGridListBoxMouseClick);
            MouseWheel += MyGridListBoxMouseWheel;
            MouseMove += MyGridListBoxMouseMove;
        }

        /// <summary>
        /// The pointer position is mapped through the form and the list's location to a pixel
        /// offset. Dividing by ItemHeight gives the row, counted from TopIndex; for example Y 40
        /// with height 16 and TopIndex 5 selects index 7. Hovering also takes focus.
        /// </summary>
        private void MyGridListBoxMouseMove(object sender, MouseEventArgs e)
        {
            Point screen = FindForm().PointToScreen(new Point(e.X, e.Y));
            Point r = PointToClient(screen);
            Point p = new Point(r.X + Location.X, r.Y + Location.Y);
            int index = p.Y / ItemHeight;
            if (!Focused)
                Focus();
            // The list is a row taller than its entries: below the last nothing is selected.
            if (SelectedIndex != TopIndex + index && TopIndex + index < Count)
                SelectedIndex = TopIndex + index;
        }

        /// <summary>
        /// Each wheel event moves exactly one entry whatever its delta; scrolling up decrements the
        /// index.
        /// </summary>
        private void MyGridListBoxMouseWheel(object sender, MouseEventArgs e)
        {
            SelectedIndex -= Math.Sign(e.Delta);
        }

        /// <summary>
        /// The popup closes first, then a selected entry that is found in the dictionary is
        /// committed. In a data-bound grid the key is stored: an Int64 cell parses it (an empty key
        /// gives DBNull), while other cells follow the panel's column type. A key that fails Int16
        /// or Int64 parsing is kept as a string.
        /// </summary>
        private void MyGridListBoxMouseClick(object sender, MouseEventArgs e)
        {
            (owner.DropDownContainer as PopupControlContainer).HidePopup();
            KeyValuePair<String, String> item;
            if (SelectedIndex != -1 && Dct.GetItem(SelectedIndex, out item))
            {
                BeginRowEdit();
                owner.ControlText = item.Value;
                if (owner.Grid is MySelectionGrid)
                {
                    (owner.Grid as IMyEdenGrid)[owner.RowIndex, owner.ColIndex].CellValue = item.Value;
                    return;
                }
                else
                {
                    // Multi-line values grow the row to 15 pixels plus 15 per line, so three lines
                    // give 60.
                    if (item.Value.Contains("\n"))
                    {
                        (owner.Grid as MyGridDataBoundGrid).Model.RowHeights[owner.RowIndex] = 15 + item.Value.Split(new char[] { '\n' }).Length * 15;
                    }
                    GridStyleInfo gsiHidden = owner.Grid.Model[owner.RowIndex, owner.ColIndex];
                    if (gsiHidden.CellValueType == typeof(Int64))
                    {
                        gsiHidden.CellValue = String.IsNullOrEmpty(item.Key) ? DBNull.Value : (Object)Int64.Parse(item.Key);
                    }
                    else
                    {
                        Type colType = (owner.Grid as MyGridDataBoundGrid).Panel.GetCellType(owner.ColIndex);
                        if (colType == typeof(String))
                        {
                            gsiHidden.CellValue = item.Key;
                        }
                        else if (colType == typeof(Int16))
                        {
                            Int16 tmp;
                            if (Int16.TryParse(item.Key, out tmp))
                                gsiHidden.CellValue = tmp;
                            else
                                gsiHidden.CellValue = item.Key;
                        }
                        else
                        {
                            Int64 s;
                            if (Int64.TryParse(item.Key, out s))
                                gsiHidden.CellValue = s;
                            else
                                gsiHidden.CellValue = item.Key;
                        }
                    }
                }
                // Focus goes back to the cell's text box so editing continues there.
                owner.TextBox.Focus();
            }
        }
 
        /// <summary>A pick in a row not being edited begins its edit, as F2 does, so that Zapisz stores it.</summary>
        private void BeginRowEdit()
        {
            if (owner.Grid is MyGridDataBoundGrid grid && !grid.Panel.ControlPanelController.IsEdit)
                grid.Panel.ControlPanelController.BeginEdit();
        }

        /// <summary>
        /// The selected entry gets a darker fill, a 3D border and pink text. Others alternate
        /// between two shades by even or odd index.
        /// </summary>
        private void MyGridListBoxDrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            String s = ReadText(e.Index);
            if ((e.State & DrawItemState.Selected) != 0)
            {
                e.Graphics.FillRectangle(brushSelectColor, e.Bounds);
                ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
                e.Graphics.DrawString(s, e.Font, brushFontSelect, e.Bounds.X, e.Bounds.Y);
            }
            else
            {
                e.Graphics.FillRectangle(((e.Index % 2 == 0) ? brushBackColor1 : brushBackColor2), e.Bounds);
                e.Graphics.DrawString(s, e.Font, brushFontNormal, e.Bounds.X, e.Bounds.Y);
            }
        }
        
        /// <summary>
        /// Releases the five brushes and drops the owner and dictionary references.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                owner = null;
                Dct = null;

                if (brushBackColor1 != null)
                {
                    brushBackColor1.Dispose();
                    brushBackColor1 = null;
                }
                if (brushBackColor2 != null)
                {
                    brushBackColor2.Dispose();
                    brushBackColor2 = null;
                }
                if (brushSelectColor != null)
                {
                    brushSelectColor.Dispose();
                    brushSelectColor = null;
                }
                if (brushFontNormal != null)
                {
                    brushFontNormal.Dispose();
                    brushFontNormal = null;
                }
                if (brushFontSelect != null)
                {
                    brushFontSelect.Dispose();
                    brushFontSelect = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Return and F3 commit like a click but write only the text and row height, not the cell
        /// value, and they focus the text box even with nothing selected. Escape just closes the
        /// list. Left and Right step the owner's scroll bar by 80, clamped to 0..Maximum; for
        /// example value 200 and Maximum 240 go to 240. All four keys return true, so they go no
        /// further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return || keyData == Keys.F3)
            {
                (owner.DropDownContainer as PopupControlContainer).HidePopup();
                KeyValuePair<String, String> item;
                if (SelectedIndex != -1 && Dct.GetItem(SelectedIndex, out item))
                {
                    BeginRowEdit();
                    owner.ControlText = item.Value;
                    if (item.Value.Contains("\n"))
                    {
                        (owner.Grid as MyGridDataBoundGrid).Model.RowHeights[owner.RowIndex] = 15 + item.Value.Split(new char[] { '\n' }).Length * 15;
                    }
                }
                owner.TextBox.Focus();
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                (owner.DropDownContainer as PopupControlContainer).HidePopup();
                return true;
            }
            else if (keyData == Keys.Right)
            {
                if (owner.HScrollBar.Value < owner.HScrollBar.Maximum)
                {
                    owner.HScrollBar.Value = owner.HScrollBar.Value + H_SCROLL_INCREMENT > owner.HScrollBar.Maximum ? owner.HScrollBar.Maximum : owner.HScrollBar.Value + H_SCROLL_INCREMENT;
                }
                return true;
            }
            else if (keyData == Keys.Left)
            {
                if (owner.HScrollBar.Value > 0)
                {
                    owner.HScrollBar.Value = owner.HScrollBar.Value - H_SCROLL_INCREMENT < 0 ? 0 : owner.HScrollBar.Value - H_SCROLL_INCREMENT;
                }
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Set by the renderer from the cell's data source, and read for drawing and picking.
        /// </summary>
        public IMyDictionary Dct { get; set; }

        /// <summary>
        /// Returns empty for index -1 or an entry not found. Otherwise it returns the dictionary's
        /// list text for the entry's key, with line breaks flattened to spaces so each entry fits
        /// one row.
        /// </summary>
        private String ReadText(int index)
        {
            String s = String.Empty;
            KeyValuePair<String, String> item;
            if (index > -1 && Dct.GetItem(index, out item))
            {
                s = Dct.ListBoxText(item.Key);
                s = s.Replace('\n', ' ');
             }
            return s;
        }
    }
}
