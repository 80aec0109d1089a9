// Stand-in for Syncfusion's WinForms grid controls (GridControlBase, GridControl, GridDataBoundGrid,
// current cell, binder), written from Eden's callers. Painting is plain; editing goes through the
// cell renderers of the cells' CellType.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>A grid drawn as rows and columns of the model's cells, with a current cell and selections.</summary>
    public class GridControlBase : ScrollableControl
    {
        GridModel model;
        int topRow = 1, leftCol = 1, updateDepth;
        readonly Dictionary<string, GridCellRendererBase> renderers = new Dictionary<string, GridCellRendererBase>();

        public GridControlBase() : this(new GridModel()) { }
        protected GridControlBase(GridModel model)
        {
            if (model != null) SetModel(model);
            CurrentCell = new GridCurrentCell(this);
            DoubleBuffered = true;
            HScrollBar = new HScrollBar { Dock = DockStyle.Bottom, Minimum = 1, LargeChange = 1 };
            VScrollBar = new VScrollBar { Dock = DockStyle.Right, Minimum = 1, LargeChange = 1 };
            HScrollBar.ValueChanged += (s, e) => { leftCol = HScrollBar.Value; Invalidate(); };
            VScrollBar.ValueChanged += (s, e) => { topRow = VScrollBar.Value; Invalidate(); };
            Controls.Add(HScrollBar); Controls.Add(VScrollBar);
        }

        public GridModel Model => model;
        protected void SetModel(GridModel m) { model = m; m.Control = this; }
        internal virtual void AfterCurrentCellMoved() { }
        public GridCurrentCell CurrentCell { get; }
        /// <summary>Redraws the grid; a current cell not being typed in shows its cell's value again (a row's values set in code).</summary>
        public override void Refresh() { if (!CurrentCell.IsModified) CurrentCell.Refresh(); base.Refresh(); }
        public HScrollBar HScrollBar { get; }
        public VScrollBar VScrollBar { get; }
        public GridModelSelections Selections => model.Selections;
        public GridSelectionFlags AllowSelection { get; set; } = GridSelectionFlags.Any;
        public GridCellActivateAction ActivateCurrentCellBehavior { get; set; } = GridCellActivateAction.DblClickOnCell;
        /// <summary>
        /// The border style is only stored and painting never reads it, unlike Syncfusion's grid,
        /// which draws the chosen border around the grid.
        /// </summary>
        public new BorderStyle BorderStyle { get; set; } = BorderStyle.Fixed3D;
        public GridViewLayout ViewLayout => new GridViewLayout(this);
        public GridProperties Properties { get; } = new GridProperties();
        public GridStyleInfo TableStyle => model.TableStyle;
        public int DefaultRowHeight { get => model.DefaultRowHeight; set => model.DefaultRowHeight = value; }
        /// <summary>
        /// AllowResizeToFit, AllowDragSelectedCols, ExcelLikeCurrentCell and the minimum resize
        /// sizes are only stored in this stub: no code here reads them, whereas Syncfusion's grid
        /// changes its behaviour by them.
        /// </summary>
        public bool AllowResizeToFit { get; set; }
        public bool AllowDragSelectedCols { get; set; }
        public Color AlphaBlendSelectionColor { get; set; } = SystemColors.Highlight;
        public bool ExcelLikeCurrentCell { get; set; }
        public int MinResizeColSize { get; set; } = 5;
        public int MinResizeRowSize { get; set; } = 5;
        public bool HasControlFocus => CurrentCell.Renderer?.Control != null && CurrentCell.Renderer.Control.ContainsFocus;
        public int GetRowHeight(int row) => model.RowHeight(row);
        public int GetColWidth(int col) => model.ColWidth(col);
        /// <summary>
        /// The options are ignored here; this only opens an update as BeginUpdate() does.
        /// </summary>
        public void BeginUpdate(BeginUpdateOptions options) => BeginUpdate();
        /// <summary>The row and column under a client point (-1 when none).</summary>
        public bool PointToRowCol(Point pt, out int rowIndex, out int colIndex)
        {
            var r = PointToRangeInfo(pt, 0);
            rowIndex = r.IsEmpty ? -1 : r.Top; colIndex = r.IsEmpty ? -1 : r.Left;
            return !r.IsEmpty;
        }
        public Control GetWindow() => this;

        public event GridCellClickEventHandler CellClick;
        public event GridDrawCellEventHandler CellDrawn;
        public event GridCurrentCellMovingEventHandler CurrentCellMoving;
        public event GridCurrentCellMovedEventHandler CurrentCellMoved;
        public event GridPrepareViewStyleInfoEventHandler PrepareViewStyleInfo;

        public GridStyleInfo this[int row, int col] => model[row, col];

        public void BeginUpdate() { updateDepth++; model.BeginUpdate(); }
        public void EndUpdate() { if (updateDepth > 0) updateDepth--; model.EndUpdate(); }
        /// <summary>
        /// These three invalidate the whole control, ignoring the range and the options, while
        /// Syncfusion's grid redraws only the given range.
        /// </summary>
        public void RefreshRange(GridRangeInfo range) => Invalidate();
        public void InvalidateRange(GridRangeInfo range, GridRangeOptions options) => Invalidate();
        public void RefreshRange(GridRangeInfo range, GridRangeOptions options) => Invalidate();
        public event GridCurrentCellShowingDropDownEventHandler CurrentCellShowingDropDown;
        public void RaiseCurrentCellShowingDropDown(GridCurrentCellShowingDropDownEventArgs e) => CurrentCellShowingDropDown?.Invoke(this, e);
        public void SetTopRow(int row) { topRow = Math.Max(1, row); SyncScroll(); Invalidate(); }

        public void ScrollCellInView(GridRangeInfo range) => ScrollCellInView(range.Top, range.IsRows ? Math.Max(1, CurrentCell.ColIndex) : range.Left);
        public void ScrollCellInView(int row, int col)
        {
            if (row < topRow) topRow = Math.Max(1, row);
            else { while (topRow < row && RowTop(row) + model.RowHeight(row) > DataHeight) topRow++; }
            if (col < leftCol) leftCol = Math.Max(1, col);
            else { while (leftCol < col && ColLeft(col) + model.ColWidth(col) > DataWidth) leftCol++; }
            SyncScroll(); Invalidate();
        }

        void SyncScroll()
        {
            VScrollBar.Maximum = Math.Max(1, model.RowCount); HScrollBar.Maximum = Math.Max(1, model.ColCount);
            if (topRow <= VScrollBar.Maximum) VScrollBar.Value = topRow;
            if (leftCol <= HScrollBar.Maximum) HScrollBar.Value = leftCol;
        }

        int DataHeight => ClientSize.Height - (HScrollBar.Visible ? HScrollBar.Height : 0);
        int DataWidth => ClientSize.Width - (VScrollBar.Visible ? VScrollBar.Width : 0);
        int HeaderRows => model.Rows.HeaderCount + 1;
        int HeaderCols => model.Cols.HeaderCount + 1;

        int RowTop(int row)
        {
            int y = 0;
            for (int r = 0; r < HeaderRows; r++) { if (r == row) return y; y += model.RowHeight(r); }
            for (int r = Math.Max(topRow, HeaderRows); r < row; r++) y += model.RowHeight(r);
            return row < topRow ? -1 : y;
        }

        int ColLeft(int col)
        {
            int x = 0;
            for (int c = 0; c < HeaderCols; c++) { if (c == col) return x; x += model.ColWidth(c); }
            for (int c = Math.Max(leftCol, HeaderCols); c < col; c++) x += model.ColWidth(c);
            return col < leftCol ? -1 : x;
        }

        /// <summary>The cell's rectangle in client coordinates (empty when scrolled out).</summary>
        internal Rectangle RangeInfoToRectangle(GridRangeInfo range)
        {
            int y = RowTop(range.Top), x = ColLeft(range.Left);
            if (y < 0 || x < 0) return Rectangle.Empty;
            return new Rectangle(x, y, model.ColWidth(range.Left), model.RowHeight(range.Top));
        }

        /// <summary>The cell under a client point, or an empty range.</summary>
        public GridRangeInfo PointToRangeInfo(Point pt, int tolerance)
        {
            // The tolerance argument is ignored in this stub: only a point inside a cell finds it,
            // and a point on a border line counts for the cell it falls in.
            int row = -1, col = -1, y = 0, x = 0;
            for (int r = 0; r <= model.RowCount && y <= pt.Y; r++)
            {
                if (r >= HeaderRows && r < topRow) continue;
                int h = model.RowHeight(r); if (pt.Y >= y && pt.Y < y + h) { row = r; break; } y += h;
            }
            for (int c = 0; c <= model.ColCount && x <= pt.X; c++)
            {
                if (c >= HeaderCols && c < leftCol) continue;
                int w = model.ColWidth(c); if (pt.X >= x && pt.X < x + w) { col = c; break; } x += w;
            }
            return row < 0 || col < 0 ? GridRangeInfo.Empty : GridRangeInfo.Cell(row, col);
        }

        /// <summary>The renderer of a cell type, created once from the model's cell model of that name.</summary>
        internal GridCellRendererBase GetCellRenderer(string cellType)
        {
            cellType = cellType ?? "TextBox";
            if (!renderers.TryGetValue(cellType, out var r))
            {
                if (!model.CellModels.TryGetValue(cellType, out var cm)) cm = model.CellModels["TextBox"];
                renderers[cellType] = r = cm.CreateRenderer(this);
            }
            return r;
        }

        /// <summary>The cell's style as it is shown: the model's, then PrepareViewStyleInfo.</summary>
        public GridStyleInfo GetViewStyleInfo(int row, int col, bool forPrint) => GetViewStyleInfo(row, col);
        public GridStyleInfo GetViewStyleInfo(int row, int col)
        {
            var style = model.GetStyle(row, col, false);
            var e = new GridPrepareViewStyleInfoEventArgs(row, col, style);
            OnPrepareViewStyleInfo(e);
            return style;
        }

        protected virtual void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            PrepareViewStyleInfo?.Invoke(this, e);
            if (e.RowIndex > 0 && e.ColIndex > 0 && !string.IsNullOrEmpty(e.Style.CellType)) GetCellRenderer(e.Style.CellType).OnPrepareViewStyleInfo(e);
        }

        internal bool RaiseCurrentCellMoving(int row, int col)
        {
            var e = new GridCurrentCellMovingEventArgs(row, col);
            CurrentCellMoving?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void RaiseCurrentCellMoved() { AfterCurrentCellMoved(); CurrentCellMoved?.Invoke(this, new GridCurrentCellMovedEventArgs()); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SyncScroll();
            var g = e.Graphics;
            int y = 0;
            for (int r = 0; r <= model.RowCount && y < DataHeight; r++)
            {
                if (r >= HeaderRows && r < topRow) continue;
                int h = model.RowHeight(r); if (h <= 0) continue;
                int x = 0;
                for (int c = 0; c <= model.ColCount && x < ClientSize.Width; c++)
                {
                    if (c >= HeaderCols && c < leftCol) continue;
                    int w = model.ColWidth(c); if (w <= 0) continue;
                    DrawOneCell(g, new Rectangle(x, y, w, h), r, c);
                    x += w;
                }
                y += h;
            }
        }

        void DrawOneCell(Graphics g, Rectangle rect, int r, int c)
        {
            var style = GetViewStyleInfo(r, c);
            bool header = r < HeaderRows || c < HeaderCols;
            bool selected = !header && Selections.Ranges.AnyRangeContains(r, c);
            if (!header && !selected && !style.Interior.IsEmpty) style.Interior.Fill(g, rect);
            else using (var b = new SolidBrush(header ? SystemColors.Control : selected ? AlphaBlendSelectionColor : style.BackColor)) g.FillRectangle(b, rect);
            if (header) ControlPaint.DrawBorder3D(g, rect, Border3DStyle.RaisedInner);
            else g.DrawRectangle(SystemPens.ControlLight, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            if (header) GridCellRendererBase.DrawCellText(g, rect, style);
            else GetCellRenderer(style.CellType).Draw(g, rect, r, c, style);
            if (r == CurrentCell.RowIndex && c == CurrentCell.ColIndex && !header) ControlPaint.DrawFocusRectangle(g, rect);
            CellDrawn?.Invoke(this, new GridDrawCellEventArgs(g, rect, r, c, style));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            var cell = PointToRangeInfo(e.Location, 0);
            if (cell.IsEmpty) return;
            var ce = new GridCellClickEventArgs(cell.Top, cell.Left, e);
            if (cell.Top >= HeaderRows && cell.Left >= HeaderCols)
            {
                bool wasCurrent = CurrentCell.RowIndex == cell.Top && CurrentCell.ColIndex == cell.Left;
                CurrentCell.MoveTo(cell.Top, cell.Left);
                // A click on the drop-down button of the current cell opens its popup.
                if (wasCurrent && CurrentCell.Renderer is GridDropDownCellRenderer dd && dd.DropDownButton != null && dd.DropDownButton.Bounds.Contains(e.Location) && CurrentCell.BeginEdit())
                {
                    dd.DropDownButton.MouseDown = true; Invalidate();
                    dd.ShowDropDown();
                    dd.DropDownButton.MouseDown = false;
                }
                if (ActivateCurrentCellBehavior == GridCellActivateAction.ClickOnCell || ActivateCurrentCellBehavior == GridCellActivateAction.SetCurrent) CurrentCell.BeginEdit();
            }
            else if (cell.Left == 0 && cell.Top >= HeaderRows && (AllowSelection & GridSelectionFlags.Row) != 0 && e.Button == MouseButtons.Left)
            {
                // A click on a row header makes that row current and selects it; with Ctrl it is added or taken away.
                var row = GridRangeInfo.Row(cell.Top);
                CurrentCell.MoveTo(row);
                bool had = Selections.Ranges.AnyRangeContains(row);
                if ((ModifierKeys & Keys.Control) == 0) Selections.Ranges.Clear();
                Selections.SelectRange(row, (ModifierKeys & Keys.Control) == 0 || !had);
            }
            CellClick?.Invoke(this, ce);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var cell = PointToRangeInfo(e.Location, 0);
            if (cell.IsEmpty) return;
            OnCellDoubleClick(new GridCellClickEventArgs(cell.Top, cell.Left, e));
        }

        protected virtual void OnCellDoubleClick(GridCellClickEventArgs e)
        {
            if (!e.Cancel && e.RowIndex >= HeaderRows && e.ColIndex >= HeaderCols && ActivateCurrentCellBehavior != GridCellActivateAction.None) CurrentCell.BeginEdit();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            SetTopRow(Math.Min(Math.Max(1, model.RowCount), Math.Max(1, topRow - Math.Sign(e.Delta) * 3)));
        }

        protected override bool IsInputKey(Keys keyData) => (keyData & Keys.KeyCode) switch { Keys.Up or Keys.Down or Keys.Left or Keys.Right or Keys.Tab => true, _ => base.IsInputKey(keyData) };

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            int r = CurrentCell.RowIndex, c = CurrentCell.ColIndex, dr = 0, dc = 0;
            switch (e.KeyCode)
            {
                case Keys.Up: dr = -1; break;
                case Keys.Down: dr = 1; break;
                case Keys.Left: dc = -1; break;
                case Keys.Right: dc = 1; break;
                case Keys.Tab: dc = e.Shift ? -1 : 1; break;
                case Keys.PageUp: r -= 10; break;
                case Keys.PageDown: r += 10; break;
                case Keys.F2: CurrentCell.BeginEdit(); return;
                case Keys.Escape: CurrentCell.CancelEdit(); return;
                case Keys.Enter: if (CurrentCell.IsEditing) { CurrentCell.EndEdit(); e.Handled = true; } return;
                default: return;
            }
            // An arrow or Tab goes to the next visible row or column that way (a hidden one has no size); with none the cell stays.
            for (int nr = r + dr, nc = c + dc; (dr != 0 || dc != 0) && nr >= HeaderRows && nr <= model.RowCount && nc >= HeaderCols && nc <= model.ColCount; nr += dr, nc += dc)
                if ((dr == 0 || model.RowHeight(nr) > 0) && (dc == 0 || model.ColWidth(nc) > 0)) { r = nr; c = nc; break; }
            r = Math.Max(HeaderRows, Math.Min(model.RowCount, r)); c = Math.Max(HeaderCols, Math.Min(model.ColCount, c));
            // Tab in an edited cell comes here too: moving saves the edit; on the last cell the edit just ends.
            if (e.KeyCode == Keys.Tab && r == CurrentCell.RowIndex && c == CurrentCell.ColIndex ? CurrentCell.EndEdit() : CurrentCell.MoveTo(r, c, GridSetCurrentCellOptions.ScrollInView)) e.Handled = true;
        }
        internal void MoveOnKey(KeyEventArgs e) => OnKeyDown(e);

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || CurrentCell.RowIndex < 1) return;
            if (CurrentCell.BeginEdit() && CurrentCell.Renderer?.Control is TextBoxBase tb) { tb.Focus(); tb.Text = e.KeyChar.ToString(); tb.SelectionStart = 1; e.Handled = true; }
        }

        /// <summary>Shows the rows and columns from the first, scrolled only as far as the current cell needs (it may have been scrolled to before the grid had its size).</summary>
        protected override void OnResize(EventArgs e) { base.OnResize(e); topRow = 1; leftCol = 1; ScrollCellInView(Math.Max(1, CurrentCell.RowIndex), Math.Max(1, CurrentCell.ColIndex)); }
    }

    public class GridControl : GridControlBase
    {
        public int RowCount { get => Model.RowCount; set => Model.RowCount = value; }
        public int ColCount { get => Model.ColCount; set => Model.ColCount = value; }
    }

    public class GridViewLayout
    {
        readonly GridControlBase grid;
        internal GridViewLayout(GridControlBase g) { grid = g; }
        /// <summary>
        /// The size kind is ignored: the point is always the cell's top-left corner in client
        /// coordinates, and a cell scrolled out of view gives (0, 0), the location of an empty
        /// rectangle.
        /// </summary>
        public Point RowColToPoint(int row, int col, GridCellSizeKind kind) => grid.RangeInfoToRectangle(GridRangeInfo.Cell(row, col)).Location;
    }

    /// <summary>Print options of the grid, read by GridPrintDocument.</summary>
    public class GridProperties
    {
        public bool BlackWhite { get; set; }
        public bool PrintFrame { get; set; } = true;
        public bool PrintHorzLines { get; set; } = true;
        public bool PrintVertLines { get; set; } = true;
        public bool PrintRowHeader { get; set; } = true;
        public bool PrintColHeader { get; set; } = true;
        public bool CenterHorizontal { get; set; }
        public bool CenterVertical { get; set; }
    }

    /// <summary>The cell that has the focus and the renderer that edits it.</summary>
    public class GridCurrentCell
    {
        readonly GridControlBase grid;
        internal GridCurrentCell(GridControlBase g) { grid = g; }
        public int RowIndex { get; private set; } = -1;
        public int ColIndex { get; private set; } = -1;
        public int MoveFromRowIndex { get; private set; } = -1;
        public int MoveFromColIndex { get; private set; } = -1;
        public int MoveToRowIndex { get; private set; } = -1;
        public int MoveToColIndex { get; private set; } = -1;
        public bool IsInMoveTo { get; private set; }
        public bool IsEditing { get; private set; }
        public bool IsModified { get; set; }
        public GridCellRendererBase Renderer { get; private set; }
        public GridCellModelBase Model => Renderer?.Model;
        internal GridRangeInfo RangeInfo => GridRangeInfo.Cell(RowIndex, ColIndex);

        public bool MoveTo(int row, int col) => MoveTo(row, col, GridSetCurrentCellOptions.ScrollInView);
        public bool MoveTo(GridRangeInfo range) => range.IsEmpty ? false : MoveTo(range.Top, range.IsRows || range.Left < 1 ? Math.Max(1, ColIndex) : range.Left);

        /// <summary>Asks CurrentCellMoving (the edited text still in the cell), ends the current edit (saving it), then makes the cell current.</summary>
        public bool MoveTo(int row, int col, GridSetCurrentCellOptions options)
        {
            if (row == RowIndex && col == ColIndex) return true;
            if (IsInMoveTo) return false;
            IsInMoveTo = true; MoveToRowIndex = row; MoveToColIndex = col;
            try
            {
                MoveFromRowIndex = RowIndex; MoveFromColIndex = ColIndex;
                if (!grid.RaiseCurrentCellMoving(row, col)) return false;
                if (IsEditing && !EndEdit()) return false;
                Deactivate(false);
                RowIndex = row; ColIndex = col;
                Activate(row, col, options);
            }
            finally { IsInMoveTo = false; }
            grid.RaiseCurrentCellMoved();
            grid.Invalidate();
            return true;
        }

        public bool Activate(int row, int col, GridSetCurrentCellOptions options)
        {
            RowIndex = row; ColIndex = col;
            if ((options & GridSetCurrentCellOptions.ScrollInView) != 0) grid.ScrollCellInView(row, col);
            if (row < 1 || col < 1 || row > grid.Model.RowCount || col > grid.Model.ColCount) { Renderer = null; return false; }
            var style = grid.GetViewStyleInfo(row, col);
            Renderer = grid.GetCellRenderer(style.CellType);
            Renderer.Initialize(row, col, style);
            return true;
        }

        public void Deactivate(bool discardChanges)
        {
            // discardChanges is ignored in this stub. The renderer is deactivated without saving,
            // so a pending edit is dropped even with false, where Syncfusion's grid would save it.
            if (Renderer == null) return;
            Renderer.Deactivate();
            IsEditing = false; IsModified = false;
        }

        /// <summary>Shows the renderer's control over the cell for typing.</summary>
        public bool BeginEdit()
        {
            if (Renderer == null && !Activate(RowIndex, ColIndex, GridSetCurrentCellOptions.None)) return false;
            if (IsEditing) return true;
            var style = Renderer.StyleInfo;
            if (style == null || style.ReadOnly || !style.Enabled) return false;
            IsEditing = true;
            Renderer.BeginEdit(grid.RangeInfoToRectangle(RangeInfo));
            return true;
        }

        public bool Validate() => Renderer == null || !IsModified || Renderer.Validate();

        /// <summary>Validates and saves the edited value into the model.</summary>
        public bool EndEdit()
        {
            if (Renderer == null || !IsEditing) return true;
            if (IsModified)
            {
                if (!Renderer.Validate()) return false;
                // A text its field cannot take is refused with its message, the cell staying in its edit with the focus.
                try { Renderer.SaveChanges(); }
                catch (FormatException e) { GridMessageBox.Show(grid, e.Message); Renderer.Control?.Focus(); return false; }
            }
            bool saved = IsModified;
            IsEditing = false; IsModified = false;
            Renderer.Deactivate();
            // A saved cell, no longer edited, holds the value it stored, not the text typed.
            if (saved) Renderer.ReadCellValue();
            grid.Invalidate();
            return true;
        }

        public void CancelEdit()
        {
            if (Renderer == null) return;
            IsEditing = false; IsModified = false;
            Renderer.Deactivate();
            Renderer.Initialize(RowIndex, ColIndex, grid.GetViewStyleInfo(RowIndex, ColIndex));
            grid.Invalidate();
        }

        public void CloseDropDown(PopupCloseType closeType) => (Renderer as GridDropDownCellRenderer)?.CloseDropDown(closeType);
        public void ShowDropDown() => (Renderer as GridDropDownCellRenderer)?.ShowDropDown();
        public void Refresh() { if (Renderer != null && !IsEditing) Renderer.Initialize(RowIndex, ColIndex, grid.GetViewStyleInfo(RowIndex, ColIndex)); grid.Invalidate(); }
    }

    /// <summary>A refused value's message with its OK, in a box of its own: Mono's MessageBox ends the program when an "i" is
    /// typed into it (its ProcessDialogChar reads a third button that an OK box has not).</summary>
    static class GridMessageBox
    {
        internal static void Show(IWin32Window owner, string text)
        {
            using (var box = new Form { FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent })
            {
                var label = new Label { Text = text, AutoSize = true, Location = new Point(12, 16) };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                box.ClientSize = new Size(Math.Max(label.PreferredWidth + 24, 200), label.PreferredHeight + ok.Height + 44);
                ok.Location = new Point((box.ClientSize.Width - ok.Width) / 2, box.ClientSize.Height - ok.Height - 12);
                box.Controls.Add(label); box.Controls.Add(ok);
                box.AcceptButton = box.CancelButton = ok;
                box.ShowDialog(owner);
            }
        }
    }

    /// <summary>A column of a data-bound grid: the field it shows, its header and its style.</summary>
    public class GridBoundColumn
    {
        public GridBoundColumn() { }
        public GridBoundColumn(string mappingName) { MappingName = mappingName; }
        public string MappingName { get; set; }
        public string HeaderText { get; set; }
        public bool Hidden { get; set; }
        public int Position { get; internal set; }
        public GridStyleInfo StyleInfo { get; } = new GridStyleInfo();
    }

    public class GridBoundColumnsCollection : List<GridBoundColumn>
    {
        internal Action Changed;
        public new void Add(GridBoundColumn c) { base.Add(c); c.Position = Count; Changed?.Invoke(); }
        public GridBoundColumn this[string mappingName] => this.FirstOrDefault(c => string.Equals(c.MappingName, mappingName, StringComparison.OrdinalIgnoreCase));
        public bool Contains(string mappingName) => this[mappingName] != null;
    }

    /// <summary>Joins grid rows/columns to the list's records/fields. Row 1 is record 0; column 1 the first bound column.</summary>
    public class GridModelDataBinder
    {
        readonly GridDataBoundGrid grid;
        internal GridModelDataBinder(GridDataBoundGrid g) { grid = g; }
        internal IList List;
        internal PropertyDescriptorCollection Props;
        internal CurrencyManager Manager;
        internal bool Suspended;
        public bool DirectSaveCellInfo { get; set; }
        public GridBoundColumnsCollection GridBoundColumns => grid.GridBoundColumns;
        internal List<GridBoundColumn> Columns => grid.GridBoundColumns.Count > 0 ? grid.GridBoundColumns : grid.InternalColumns;
        public int RecordCount => List?.Count ?? 0;
        public int CurrentRowIndex => Manager != null && Manager.Position >= 0 ? PositionToRowIndex(Manager.Position) : grid.CurrentCell.RowIndex;
        public int RowIndexToPosition(int rowIndex) => rowIndex - 1;
        public int PositionToRowIndex(int position) => position + 1;
        public int ColIndexToField(int colIndex) => colIndex - 1;
        public int FieldToColIndex(int field) => field < 0 ? -1 : field + 1;
        public int NameToField(string name) => Columns.FindIndex(c => string.Equals(c.MappingName, name, StringComparison.OrdinalIgnoreCase));
        public int NameToColIndex(string name) { int f = NameToField(name); return f < 0 ? -1 : FieldToColIndex(f); }
        public void SuspendBinding() { Suspended = true; Manager?.SuspendBinding(); }
        public void ResumeBinding() { Suspended = false; Manager?.ResumeBinding(); grid.Invalidate(); }
        public void BeginEdit() { if (Manager != null && Manager.Position >= 0 && Manager.Current is IEditableObject eo) eo.BeginEdit(); }
        public void EndEdit() { grid.CurrentCell.EndEdit(); Manager?.EndCurrentEdit(); }
        public void CancelEdit() { grid.CurrentCell.CancelEdit(); Manager?.CancelCurrentEdit(); }

        internal PropertyDescriptor Prop(int col)
        {
            int f = ColIndexToField(col);
            if (Props == null || f < 0 || f >= Columns.Count) return null;
            return Props.Find(Columns[f].MappingName, true);
        }
    }

    /// <summary>The model of a data-bound grid: values come from and go to the bound list.</summary>
    public class GridDataBoundGridModel : GridModel
    {
        readonly GridDataBoundGrid grid;
        internal GridDataBoundGridModel(GridDataBoundGrid g) { grid = g; NameToColIndex = n => g.Binder.NameToColIndex(n); }
        public override int RowCount { get => grid.Binder.RecordCount; set { } }
        public override int ColCount { get => grid.Binder.Columns.Count; set { } }

        /// <summary>A cell: its record's field value over the cell's own settings, the bound column's style, the column and table styles.
        /// On a live style a set value goes to the record, other members to the cell.</summary>
        internal override GridStyleInfo GetStyle(int row, int col, bool live)
        {
            var b = grid.Binder;
            var cols = b.Columns;
            var stored = StoredCell(row, col);
            if (row > 0 && col >= 1 && col <= cols.Count) { var cs = cols[col - 1].StyleInfo; cs.Parent = ColStyles(col); stored.Parent = cs; }
            var style = new GridStyleInfo(stored) { CellIdentity = new GridStyleIdentity(row, col) };
            if (row == 0 && col >= 1 && col <= cols.Count) style.CellValue = cols[col - 1].HeaderText ?? cols[col - 1].MappingName;
            else if (row >= 1 && row <= b.RecordCount && col >= 1)
            {
                var p = b.Prop(col);
                if (p != null) { style.CellValue = p.GetValue(b.List[b.RowIndexToPosition(row)]); if (style.CellValueType == null) style.CellValueType = p.PropertyType; }
            }
            OnQueryCellInfo(new GridQueryCellInfoEventArgs(row, col, style));
            if (live) style.OnSet = (n, v) =>
            {
                if (n == nameof(GridStyleInfo.CellValue) && row >= 1 && b.Prop(col) != null) SaveCell(row, col, new GridStyleInfo { CellValue = v });
                else { stored.SetRaw(n, v); Refresh(); }
            };
            return style;
        }

        internal override bool ColHidden(int col) => base.ColHidden(col) || (col >= 1 && col <= grid.Binder.Columns.Count && grid.Binder.Columns[col - 1].Hidden);

        /// <summary>Forgets cells' own settings (the rows they were made for have changed).</summary>
        internal void ResetCells() => ClearStored();

        /// <summary>Writes an edited cell's value to its record's field.</summary>
        protected internal override void SaveCell(int row, int col, GridStyleInfo style)
        {
            var b = grid.Binder;
            var p = b.Prop(col);
            if (p == null || p.IsReadOnly || row < 1 || row > b.RecordCount) { base.SaveCell(row, col, style); return; }
            object v = style.CellValue;
            if (v == null || (v is string s && s.Length == 0 && p.PropertyType != typeof(string))) v = DBNull.Value;
            var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            if (!(v is DBNull) && t != typeof(object) && !t.IsInstanceOfType(v))
            {
                // A text not read in the program's culture is refused (FormatException).
                try { v = Convert.ChangeType(v, t, System.Globalization.CultureInfo.CurrentCulture); }
                // Types that are no IConvertible (TimeSpan) are read by their converter.
                catch (InvalidCastException) { v = System.ComponentModel.TypeDescriptor.GetConverter(t).ConvertFrom(null, System.Globalization.CultureInfo.InvariantCulture, v); }
            }
            if (v is DBNull && p.PropertyType.IsValueType && Nullable.GetUnderlyingType(p.PropertyType) != null) v = null;
            var item = b.List[b.RowIndexToPosition(row)];
            p.SetValue(item, v);
            if (b.Manager != null && b.DirectSaveCellInfo && b.Manager.Position == b.RowIndexToPosition(row)) b.Manager.EndCurrentEdit();
            Refresh();
        }
    }

    /// <summary>A grid whose rows are the records of DataSource and whose columns are GridBoundColumns (or all fields).</summary>
    public class GridDataBoundGrid : GridControlBase
    {
        object dataSource;
        internal readonly List<GridBoundColumn> InternalColumns = new List<GridBoundColumn>();

        public GridDataBoundGrid() : base(null) { SetModel(new GridDataBoundGridModel(this)); GridBoundColumns.Changed = Invalidate; }

        GridModelDataBinder binder;
        public GridModelDataBinder Binder => binder ?? (binder = new GridModelDataBinder(this));
        public GridBoundColumnsCollection GridBoundColumns { get; } = new GridBoundColumnsCollection();
        /// <summary>
        /// EnableAddNew, EnableEdit and EnableRemove are only stored; nothing here reads them.
        /// Records can still be edited, and RowCount follows the record count, so no add-new row
        /// appears, whereas Syncfusion's grid honours these flags.
        /// </summary>
        public bool EnableAddNew { get; set; } = true;
        public bool EnableEdit { get; set; } = true;
        public bool EnableRemove { get; set; } = true;
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (Binder.Manager != null) { Binder.Manager.ListChanged -= ListChanged; Binder.Manager.PositionChanged -= PositionChanged; }
                dataSource = value;
                Binder.Manager = value != null && BindingContext != null ? (CurrencyManager)BindingContext[value] : null;
                Binder.List = value == null ? null : Binder.Manager?.List ?? ListBindingHelper.GetList(value) as IList;
                Binder.Props = value == null ? null : Binder.Manager?.GetItemProperties() ?? ListBindingHelper.GetListItemProperties(value);
                InternalColumns.Clear();
                ((GridDataBoundGridModel)Model).ResetCells();
                if (Binder.Props != null) foreach (PropertyDescriptor p in Binder.Props) InternalColumns.Add(new GridBoundColumn(p.Name) { HeaderText = p.DisplayName });
                if (Binder.Manager != null) { Binder.Manager.ListChanged += ListChanged; Binder.Manager.PositionChanged += PositionChanged; }
                CurrentCell.Deactivate(true);
                if (Binder.RecordCount > 0) CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.None);
                Invalidate();
            }
        }

        void ListChanged(object sender, ListChangedEventArgs e)
        {
            Binder.List = Binder.Manager.List;
            if (e.ListChangedType == ListChangedType.PropertyDescriptorChanged) Binder.Props = Binder.Manager.GetItemProperties();
            if (e.ListChangedType == ListChangedType.Reset || e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemDeleted) ((GridDataBoundGridModel)Model).ResetCells();
            Invalidate();
        }

        void PositionChanged(object sender, EventArgs e)
        {
            int row = Binder.PositionToRowIndex(Binder.Manager.Position);
            if (row != CurrentCell.RowIndex && row >= 1) CurrentCell.MoveTo(row, Math.Max(1, CurrentCell.ColIndex));
        }

        internal void SyncPosition()
        {
            if (Binder.Manager != null && !Binder.Suspended && CurrentCell.RowIndex >= 1 && Binder.Manager.Position != Binder.RowIndexToPosition(CurrentCell.RowIndex) && CurrentCell.RowIndex <= Binder.RecordCount)
                Binder.Manager.Position = Binder.RowIndexToPosition(CurrentCell.RowIndex);
        }

        protected override void OnBindingContextChanged(EventArgs e) { base.OnBindingContextChanged(e); if (dataSource != null && Binder.Manager == null) DataSource = dataSource; }

        internal override void AfterCurrentCellMoved() => SyncPosition();

        /// <summary>Sorts the bound list by the column's field, ascending then descending on repeat.</summary>
        public virtual void SortColumn(int colIndex)
        {
            var p = Binder.Prop(colIndex);
            if (p == null || !(Binder.List is IBindingList bl) || !bl.SupportsSorting) return;
            var dir = bl.IsSorted && bl.SortProperty?.Name == p.Name && bl.SortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            bl.ApplySort(p, dir);
            Invalidate();
        }

        protected override void OnCellDoubleClick(GridCellClickEventArgs e)
        {
            if (e.RowIndex == 0 && e.ColIndex > 0) { SortColumn(e.ColIndex); return; }
            base.OnCellDoubleClick(e);
        }
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>Prints a grid page by page: header row on each page, columns scaled to the page width when too wide.</summary>
    public class GridPrintDocument : PrintDocument
    {
        readonly GridControlBase grid;
        int nextRow;
        /// <summary>
        /// printPreview is ignored; the document prints the same way for a preview as for a
        /// printer.
        /// </summary>
        public GridPrintDocument(GridControlBase grid, bool printPreview) { this.grid = grid; }

        protected override void OnBeginPrint(PrintEventArgs e) { nextRow = 1; base.OnBeginPrint(e); }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            var m = grid.Model;
            var p = grid.Properties;
            var cols = Enumerable.Range(p.PrintRowHeader ? 0 : 1, Math.Max(0, m.ColCount + (p.PrintRowHeader ? 1 : 0))).Where(c => m.ColWidth(c) > 0).ToList();
            float total = cols.Sum(c => (float)m.ColWidth(c));
            var area = e.MarginBounds;
            float scale = total > area.Width ? area.Width / total : 1f;
            float y = area.Top;
            var g = e.Graphics;
            void Row(int r)
            {
                float x = area.Left + (p.CenterHorizontal ? (area.Width - total * scale) / 2 : 0);
                float h = m.RowHeight(r) * scale;
                foreach (var c in cols)
                {
                    var rect = new RectangleF(x, y, m.ColWidth(c) * scale, h);
                    var style = grid.GetViewStyleInfo(r, c);
                    if (!p.BlackWhite && r > 0 && !style.Interior.IsEmpty) style.Interior.Fill(g, Rectangle.Round(rect));
                    if (p.PrintHorzLines || p.PrintVertLines) g.DrawRectangle(Pens.Gray, rect.X, rect.Y, rect.Width, rect.Height);
                    using (var f = new Font(style.GdipFont.FontFamily, Math.Max(4f, style.GdipFont.Size * scale), style.GdipFont.Style))
                    using (var sf = new StringFormat { Alignment = style.HorizontalAlignment == GridHorizontalAlignment.Right ? StringAlignment.Far : style.HorizontalAlignment == GridHorizontalAlignment.Center ? StringAlignment.Center : StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
                    using (var b = new SolidBrush(p.BlackWhite ? Color.Black : style.TextColor))
                        g.DrawString(r == 0 ? style.Text : style.FormattedText, f, b, rect, sf);
                    x += rect.Width;
                }
                y += h;
            }
            if (p.PrintColHeader) Row(0);
            while (nextRow <= m.RowCount && y + m.RowHeight(nextRow) * scale <= area.Bottom) { if (m.RowHeight(nextRow) > 0) Row(nextRow); nextRow++; }
            e.HasMorePages = nextRow <= m.RowCount;
        }
    }
}
