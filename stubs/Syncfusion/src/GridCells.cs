// Stand-in for Syncfusion's grid cell models and renderers (text box, static, drop-down, check box,
// push button), written from Eden's callers. A renderer draws cells of its type and edits the current
// cell through a control placed over it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>Describes a cell type and makes its renderer.</summary>
    public class GridCellModelBase
    {
        public const int DisplayTextInfo = 0, RawTextInfo = 1;
        public GridCellModelBase(GridModel grid) { Model = grid; }
        protected GridCellModelBase(SerializationInfo info, StreamingContext context) { }
        public GridModel Model { get; }
        public Size ButtonBarSize { get; set; } = new Size(18, 0);
        public bool AllowFloating { get; set; }
        public bool AllowMerging { get; set; }
        public virtual GridCellRendererBase CreateRenderer(GridControlBase control) => new GridStaticCellRenderer(control, this);
        public virtual string GetFormattedText(GridStyleInfo style, object value, int textInfo)
        {
            if (value == null || value is DBNull) return "";
            if (value is IFormattable f && !string.IsNullOrEmpty(style?.Format)) return f.ToString(style.Format, style.GetCulture(true));
            return Convert.ToString(value, style?.GetCulture(true));
        }
    }

    /// <summary>Draws cells of one type and edits the current cell of that type.</summary>
    public class GridCellRendererBase : IDisposable
    {
        public GridCellRendererBase(GridControlBase grid, GridCellModelBase cellModel) { Grid = grid; Model = cellModel; }
        public GridControlBase Grid { get; }
        public GridCellModelBase Model { get; }
        public int RowIndex { get; private set; } = -1;
        public int ColIndex { get; private set; } = -1;
        public GridStyleInfo StyleInfo { get; private set; }
        public Control Control { get; protected set; }
        public GridCurrentCell CurrentCell => Grid.CurrentCell;
        public GridStyleInfo CurrentStyle => StyleInfo;
        public bool SupportsFocusControl { get; set; }
        protected void SetControl(Control control) => Control = control;
        /// <summary>The rectangle less a 2-pixel text margin on each side.</summary>
        protected Rectangle RemoveMargins(Rectangle r, GridStyleInfo style) => Rectangle.Inflate(r, -2, -1);
        protected void DrawText(Graphics g, string text, Font font, Rectangle r, GridStyleInfo style, Color color, bool wrap, bool ellipsis)
        {
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | (wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine) | (ellipsis ? TextFormatFlags.EndEllipsis : 0)
                | (style.HorizontalAlignment == GridHorizontalAlignment.Right ? TextFormatFlags.Right : style.HorizontalAlignment == GridHorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : 0);
            TextRenderer.DrawText(g, text, font, r, color, flags);
        }
        public GridDropDownContainer DropDownContainer => GetDropDownContainer();
        internal virtual GridDropDownContainer GetDropDownContainer() => null;
        public bool CanCopy() => Control is TextBoxBase tb && tb.SelectionLength > 0;
        public bool CanPaste() => Control is TextBoxBase tb && !tb.ReadOnly && Clipboard.ContainsText();
        public void Copy() => (Control as TextBoxBase)?.Copy();
        public void Paste() { if (Control is TextBoxBase tb) { tb.Paste(); NotifyCurrentCellChanged(); } }
        object controlValue;
        public virtual object ControlValue { get => controlValue; set { controlValue = value; ControlText = Model.GetFormattedText(StyleInfo, value, GridCellModelBase.DisplayTextInfo); } }
        public virtual string ControlText { get => Control?.Text ?? Convert.ToString(controlValue); set { if (Control != null) Control.Text = value; } }
        public bool HasFocusControl => Control != null && Control.ContainsFocus;

        internal void Initialize(int row, int col, GridStyleInfo style)
        {
            RowIndex = row; ColIndex = col; StyleInfo = style;
            OnInitialize(row, col);
            InitializeControlText(style.CellValue);
        }

        protected virtual void OnInitialize(int rowIndex, int colIndex) { }
        protected virtual void InitializeControlText(object value) { controlValue = value; OnSetControlText(Model.GetFormattedText(StyleInfo, value, GridCellModelBase.DisplayTextInfo)); }
        internal void ReadCellValue() => InitializeControlText(Grid.GetViewStyleInfo(RowIndex, ColIndex).CellValue);
        protected virtual void OnSetControlText(string text) { if (Control != null) Control.Text = text; }

        internal void BeginEdit(Rectangle bounds)
        {
            if (Control != null)
            {
                if (Control.Parent != Grid) Grid.Controls.Add(Control);
                // A drop-down cell's control leaves its button bar free, so the button is seen and clicked whole.
                Control.Bounds = this is GridDropDownCellRenderer dd && dd.DropDownButton != null ? new Rectangle(bounds.X, bounds.Y, bounds.Width - Model.ButtonBarSize.Width, bounds.Height) : bounds;
                Control.Visible = true; Control.BringToFront(); Control.Focus();
            }
            OnBeginEdit();
        }

        protected virtual void OnBeginEdit() { }
        protected virtual bool OnValidate() => true;
        internal bool Validate() => OnValidate();

        /// <summary>Writes the edited text into the cell through the grid model.</summary>
        protected virtual bool OnSaveChanges()
        {
            var style = new GridStyleInfo { CellValueType = StyleInfo?.CellValueType };
            style.Text = ControlText;
            Grid.Model.SaveCell(RowIndex, ColIndex, style);
            return true;
        }
        internal bool SaveChanges() => OnSaveChanges();

        protected virtual bool OnDeactivating() => true;
        protected virtual void OnDeactived(int rowIndex, int colIndex) { }
        internal void Deactivate()
        {
            if (!OnDeactivating()) return;
            if (Control != null) { bool refocus = Control.ContainsFocus; Control.Visible = false; if (refocus) Grid.Focus(); }
            OnDeactived(RowIndex, ColIndex);
        }

        /// <summary>Sets the value the cell shows and marks the cell modified.</summary>
        public void SetValue(object value) { ControlValue = value; if (Grid.CurrentCell.Renderer == this) Grid.CurrentCell.IsModified = true; }

        /// <summary>Marks the current cell modified; text the user typed is then the value its control holds.</summary>
        protected void NotifyCurrentCellChanged() { if (Grid.CurrentCell.Renderer == this) { Grid.CurrentCell.IsModified = true; if (Control is TextBoxBase tb && tb.Modified) controlValue = tb.Text; } }
        /// <summary>
        /// This stub always returns true and raises nothing, so no caller can cancel a change here;
        /// Syncfusion raises the grid's CurrentCellChanging event and reports whether a handler
        /// cancelled it.
        /// </summary>
        protected bool NotifyCurrentCellChanging() => true;

        public virtual void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e) { }
        protected virtual void OnKeyDown(KeyEventArgs e) { }
        protected virtual void OnKeyPress(KeyPressEventArgs e) { }
        protected virtual void OnDoubleClick(int row, int col, MouseEventArgs e) { }
        internal void RaiseKeyDown(KeyEventArgs e) => OnKeyDown(e);
        internal void RaiseKeyPress(KeyPressEventArgs e) => OnKeyPress(e);

        public virtual void Draw(Graphics g, Rectangle cellRectangle, int rowIndex, int colIndex, GridStyleInfo style) => OnDraw(g, cellRectangle, rowIndex, colIndex, style);
        protected virtual void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            if (Control != null && Control.Visible && rowIndex == RowIndex && colIndex == ColIndex) return;
            DrawCellText(g, clientRectangle, style, Model.GetFormattedText(style, style.CellValue, GridCellModelBase.DisplayTextInfo));
        }

        /// <summary>
        /// The style and includeButtons arguments are ignored, and the whole cell rectangle is
        /// returned with no borders or button bar taken off; in Syncfusion, includeButtons decides
        /// whether the button area is part of the result.
        /// </summary>
        public Rectangle GetCellClientRectangle(int row, int col, GridStyleInfo style, bool includeButtons) => Grid.RangeInfoToRectangle(GridRangeInfo.Cell(row, col));
        public bool ShouldDrawFocused(int row, int col) => Grid.Focused && row == Grid.CurrentCell.RowIndex && col == Grid.CurrentCell.ColIndex;

        internal static void DrawCellText(Graphics g, Rectangle rect, GridStyleInfo style, string text = null)
        {
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
            if (style.HorizontalAlignment == GridHorizontalAlignment.Right) flags |= TextFormatFlags.Right;
            else if (style.HorizontalAlignment == GridHorizontalAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
            using (var f = style.GdipFont) TextRenderer.DrawText(g, text ?? style.FormattedText, f, Rectangle.Inflate(rect, -2, 0), style.Enabled ? style.TextColor : SystemColors.GrayText, flags);
        }

        public void Dispose() { Dispose(true); }
        protected virtual void Dispose(bool disposing) { if (disposing) Control?.Dispose(); }
    }

    public class GridStaticCellModel : GridCellModelBase
    {
        public GridStaticCellModel(GridModel grid) : base(grid) { }
        protected GridStaticCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    public class GridStaticCellRenderer : GridCellRendererBase { public GridStaticCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel) { } }

    /// <summary>The text box that edits a text cell; Tab and Shift+Tab reach its KeyDown, which moves to the next or previous cell.</summary>
    public class GridTextBoxControl : TextBox { protected override bool IsInputKey(Keys keyData) => (keyData & ~Keys.Shift) == Keys.Tab || base.IsInputKey(keyData); }

    public class GridTextBoxCellModel : GridCellModelBase
    {
        public GridTextBoxCellModel(GridModel grid) : base(grid) { }
        protected GridTextBoxCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }
        public override GridCellRendererBase CreateRenderer(GridControlBase control) => new GridTextBoxCellRenderer(control, this);
    }

    /// <summary>Edits a cell in a text box; typing marks the cell modified.</summary>
    public class GridTextBoxCellRenderer : GridCellRendererBase
    {
        public GridTextBoxCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel)
        {
            TextBox = new GridTextBoxControl { Visible = false, BorderStyle = BorderStyle.None };
            Control = TextBox;
            TextBox.TextChanged += (s, e) => { if (TextBox.Visible && TextBox.Focused) NotifyCurrentCellChanged(); };
            TextBox.KeyDown += (s, e) =>
            {
                OnKeyDown(e);
                if (e.Handled) return;
                if (e.KeyCode == Keys.Tab) { Grid.MoveOnKey(e); e.SuppressKeyPress = true; }
                else if (e.KeyCode == Keys.Enter) { e.Handled = e.SuppressKeyPress = true; Grid.CurrentCell.EndEdit(); }
                else if (e.KeyCode == Keys.Escape) { e.Handled = e.SuppressKeyPress = true; Grid.CurrentCell.CancelEdit(); }
            };
            TextBox.KeyPress += (s, e) =>
            {
                OnKeyPress(e);
                if (!e.Handled && !char.IsControl(e.KeyChar))
                {
                    var t = TextBox.Text.Remove(TextBox.SelectionStart, TextBox.SelectionLength).Insert(TextBox.SelectionStart, e.KeyChar.ToString());
                    if (!ValidateString(t)) e.Handled = true;
                }
            };
            TextBox.DoubleClick += (s, e) => OnDoubleClick(RowIndex, ColIndex, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
        }

        public GridTextBoxControl TextBox { get; }
        public string TextBoxText { get => TextBox.Text; set => TextBox.Text = value; }
        public virtual bool ValidateString(string text) => StyleInfo == null || StyleInfo.MaxLength <= 0 || text.Length <= StyleInfo.MaxLength;

        protected override void OnInitialize(int rowIndex, int colIndex)
        {
            base.OnInitialize(rowIndex, colIndex);
            TextBox.CharacterCasing = StyleInfo.CharacterCasing;
            TextBox.MaxLength = StyleInfo.MaxLength > 0 ? StyleInfo.MaxLength : 32767;
            TextBox.ReadOnly = StyleInfo.ReadOnly;
            TextBox.Font = StyleInfo.GdipFont;
            TextBox.TextAlign = StyleInfo.HorizontalAlignment == GridHorizontalAlignment.Right ? HorizontalAlignment.Right : StyleInfo.HorizontalAlignment == GridHorizontalAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            if (StyleInfo.PasswordChar != ' ') TextBox.PasswordChar = StyleInfo.PasswordChar;
        }
    }

    public class GridDropDownCellModel : GridTextBoxCellModel
    {
        public GridDropDownCellModel(GridModel grid) : base(grid) { ButtonBarSize = new Size(18, 0); }
        protected GridDropDownCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }
        public override GridCellRendererBase CreateRenderer(GridControlBase control) => new GridDropDownCellRenderer(control, this);
    }

    /// <summary>The popup under a drop-down cell that holds the picker controls.</summary>
    public class GridDropDownContainer : PopupControlContainer { }
}

namespace Syncfusion.Windows.Forms
{
    using System.ComponentModel;
    /// <summary>A borderless popup form shown under a control and hidden with a close type.</summary>
    public class PopupControlContainer : Form
    {
        public PopupControlContainer() { FormBorderStyle = FormBorderStyle.None; ShowInTaskbar = false; StartPosition = FormStartPosition.Manual; KeyPreview = true; }
        public event CancelEventHandler Popup;
        public event EventHandler Popuped;
        public event PopupClosedEventHandler CloseUp;
        internal Control PopupParent { get; set; }
        internal Func<Point> DefaultLocation;
        /// <summary>The window that holds the popup, which its callers move and widen: here the popup itself.</summary>
        public new Control Parent => this;
        public void ShowPopup(Point location)
        {
            var ce = new CancelEventArgs(); Popup?.Invoke(this, ce); if (ce.Cancel) return;
            Location = location != Point.Empty ? location : DefaultLocation != null ? DefaultLocation() : PopupParent != null ? PopupParent.PointToScreen(new Point(0, PopupParent.Height)) : location;
            if (Owner == null && PopupParent?.FindForm() is Form f && f != this) Owner = f;
            Show(); Popuped?.Invoke(this, EventArgs.Empty);
        }
        public void HidePopup() => HidePopup(PopupCloseType.Done);
        public void HidePopup(PopupCloseType type) { if (!Visible) return; Hide(); CloseUp?.Invoke(this, new PopupClosedEventArgs(type)); }
        protected override void OnDeactivate(EventArgs e) { base.OnDeactivate(e); HidePopup(PopupCloseType.Deactivated); }
    }
}

namespace Syncfusion.Windows.Forms.Grid
{

    /// <summary>The drop-down behaviour of a drop-down renderer.</summary>
    public class GridDropDownCellImp { public GridDropDownCellImp(GridDropDownCellRenderer owner) { Owner = owner; } public GridDropDownCellRenderer Owner { get; } }

    /// <summary>A text cell with a button that opens a popup container under it.</summary>
    public class GridDropDownCellRenderer : GridTextBoxCellRenderer
    {
        GridDropDownContainer container;
        public GridDropDownCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel)
        {
            DropDownButton = new GridCellComboBoxButton(this);
            // An entry picked in the popup (the text set as the popup closes, the focus not back yet) changes the cell, as typing does.
            TextBox.TextChanged += (s, e) => { if (TextBox.Visible && closing) NotifyCurrentCellChanged(); };
        }
        bool closing;
        public GridDropDownCellImp DropDownPart { get; set; }
        public GridTextBoxControl EditPart => TextBox;
        public GridCellButton DropDownButton { get; set; }

        internal override GridDropDownContainer GetDropDownContainer() => DropDownContainer;
        public new GridDropDownContainer DropDownContainer { get { if (container == null) InitializeDropDownContainer(); return container; } }

        protected virtual void InitializeDropDownContainer()
        {
            if (container != null) return;
            container = new GridDropDownContainer { PopupParent = Grid, DefaultLocation = CellBottomLeft };
            container.Popup += DropDownContainerShowingDropDown;
            container.Popuped += DropDownContainerShowedDropDown;
            container.CloseUp += DropDownContainerCloseDropDown;
            container.CloseUp += (s, e) => { closing = true; Grid.BeginInvoke((Action)(() => closing = false)); };
        }

        public virtual void DropDownContainerShowingDropDown(object sender, CancelEventArgs e) { }
        public virtual void DropDownContainerShowedDropDown(object sender, EventArgs e) { }
        public virtual void DropDownContainerCloseDropDown(object sender, PopupClosedEventArgs e) { }
        public virtual void ChildClosing(IPopupChild childUi, PopupCloseType popupCloseType) => DropDownContainer.HidePopup(popupCloseType);

        Point CellBottomLeft() { var rect = Grid.RangeInfoToRectangle(GridRangeInfo.Cell(RowIndex, ColIndex)); return Grid.PointToScreen(new Point(rect.Left, rect.Bottom)); }
        public void ShowDropDown() => DropDownContainer.ShowPopup(CellBottomLeft());

        public void CloseDropDown(PopupCloseType type) { if (container != null) container.HidePopup(type); }

        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            int w = rowIndex == Grid.CurrentCell.RowIndex && colIndex == Grid.CurrentCell.ColIndex && Grid.CurrentCell.IsEditing ? Model.ButtonBarSize.Width : 0;
            var text = new Rectangle(clientRectangle.X, clientRectangle.Y, Math.Max(0, clientRectangle.Width - w), clientRectangle.Height);
            base.OnDraw(g, text, rowIndex, colIndex, style);
            if (w > 0)
            {
                var b = new Rectangle(clientRectangle.Right - w, clientRectangle.Y, w, clientRectangle.Height);
                DropDownButton.Bounds = b;
                DropDownButton.DrawButton(g, b, DropDownButton.MouseDown ? ButtonState.Pushed : ButtonState.Normal, style);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))) { ShowDropDown(); e.Handled = true; }
        }

        protected override void Dispose(bool disposing) { if (disposing) container?.Dispose(); base.Dispose(disposing); }
    }

    public class GridDropDownMonthCalendarCellModel : GridDropDownCellModel
    {
        public GridDropDownMonthCalendarCellModel(GridModel grid) : base(grid) { }
        protected GridDropDownMonthCalendarCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    public class GridDropDownMonthCalendarCellRenderer : GridDropDownCellRenderer
    {
        public GridDropDownMonthCalendarCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel) { }
        /// <summary>The size of a month calendar control.</summary>
        public static Size CalendarControlSize { get; } = new MonthCalendar().Size;
    }

    /// <summary>A button inside a cell (the drop-down arrow).</summary>
    public class GridCellButton
    {
        public GridCellButton(GridCellRendererBase owner) { Owner = owner; }
        public GridCellRendererBase Owner { get; }
        public Rectangle Bounds { get; set; }
        internal bool Hovering, MouseDown;
        public bool IsHovering(int rowIndex, int colIndex) => Hovering && Owner.Grid.CurrentCell.RowIndex == rowIndex && Owner.Grid.CurrentCell.ColIndex == colIndex;
        public bool IsMouseDown(int rowIndex, int colIndex) => MouseDown && Owner.Grid.CurrentCell.RowIndex == rowIndex && Owner.Grid.CurrentCell.ColIndex == colIndex;
        public virtual void DrawButton(Graphics g, Rectangle rect, ButtonState buttonState, GridStyleInfo style) => ControlPaint.DrawButton(g, rect, buttonState);
        public virtual void Dispose() { }
    }

    public class GridCellComboBoxButton : GridCellButton
    {
        public GridCellComboBoxButton(GridCellRendererBase owner) : base(owner) { }
        public override void DrawButton(Graphics g, Rectangle rect, ButtonState buttonState, GridStyleInfo style) => ControlPaint.DrawComboButton(g, rect, buttonState);
    }

    public class GridCheckBoxCellModel : GridCellModelBase
    {
        public GridCheckBoxCellModel(GridModel grid) : base(grid) { }
        protected GridCheckBoxCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }
        public override GridCellRendererBase CreateRenderer(GridControlBase control) => new GridCheckBoxCellRenderer(control, this);
    }

    /// <summary>A check box cell: a click on the current cell, or Space while it is current, toggles its value.</summary>
    public class GridCheckBoxCellRenderer : GridCellRendererBase
    {
        public Size CheckBoxSize { get; set; } = new Size(13, 13);
        public GridCheckBoxCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel)
        {
            grid.CellClick += (s, e) => { if (e.RowIndex == RowIndex && e.ColIndex == ColIndex) Toggle(); };
            grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Space && !e.Handled) e.Handled = e.SuppressKeyPress = Toggle(); };
        }

        bool Toggle()
        {
            if (Grid.CurrentCell.Renderer != this || StyleInfo == null || !StyleInfo.Enabled || StyleInfo.ReadOnly) return false;
            OnClickedCheckBox();
            return true;
        }

        protected virtual void OnClickedCheckBox()
        {
            var v = StyleInfo.CellValue;
            // The toggle is fixed by the value's type: bool flips, a "1" or "true" string becomes
            // "0" and any other string "1", short and int swap 0 and 1, and anything else becomes
            // true. Syncfusion takes the checked and unchecked values from the style's
            // CheckBoxOptions instead.
            object nv = v is bool b ? (object)!b : v is string s ? (s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) ? "0" : "1") : v is short sh ? (short)(sh == 0 ? 1 : 0) : v is int i ? (i == 0 ? 1 : 0) : (object)true;
            var style = new GridStyleInfo { CellValue = nv };
            StyleInfo.CellValue = nv;
            Grid.Model.SaveCell(RowIndex, ColIndex, style);
        }

        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            var v = style.CellValue;
            bool on = v is bool b ? b : v != null && !(v is DBNull) && (v.ToString() == "1" || v.ToString().Equals("true", StringComparison.OrdinalIgnoreCase));
            DrawCheckBox(g, clientRectangle, style, on ? ButtonState.Checked : ButtonState.Normal, ContentAlignment.MiddleCenter, "", style.GdipFont);
        }

        protected virtual void DrawCheckBox(Graphics g, Rectangle clientBounds, GridStyleInfo style, ButtonState state, ContentAlignment align, string text, Font font)
        {
            // At the cell's top left, inside its 2-pixel margin, where a derived renderer draws its own box over it.
            var box = new Rectangle(clientBounds.X + 2, clientBounds.Y + 2, CheckBoxSize.Width, CheckBoxSize.Height);
            ControlPaint.DrawCheckBox(g, box, state | ButtonState.Flat);
        }
    }

    public class GridPushButtonCellModel : GridCellModelBase
    {
        public GridPushButtonCellModel(GridModel grid) : base(grid) { }
        protected GridPushButtonCellModel(SerializationInfo info, StreamingContext context) : base(info, context) { }
        public override GridCellRendererBase CreateRenderer(GridControlBase control) => new GridPushButtonCellRenderer(control, this);
    }

    /// <summary>A cell drawn as a button; a click on it calls OnButtonClicked.</summary>
    public class GridPushButtonCellRenderer : GridCellRendererBase
    {
        readonly GridCellButton button;
        public GridPushButtonCellRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel)
        {
            button = new GridCellButton(this);
            grid.CellClick += (s, e) => { if (Grid.CurrentCell.Renderer == this && e.RowIndex == RowIndex && e.ColIndex == ColIndex) OnButtonClicked(e.RowIndex, e.ColIndex, 0); };
        }
        protected virtual void OnButtonClicked(int rowIndex, int colIndex, int button) { }
        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            button.Bounds = clientRectangle;
            OnDrawCellButton(button, g, rowIndex, colIndex, rowIndex == Grid.CurrentCell.RowIndex && colIndex == Grid.CurrentCell.ColIndex, style);
        }
        protected virtual void OnDrawCellButton(GridCellButton button, Graphics g, int rowIndex, int colIndex, bool bActive, GridStyleInfo style)
        {
            button.DrawButton(g, button.Bounds, ButtonState.Normal, style);
            DrawCellText(g, button.Bounds, style, style.FormattedText);
        }
    }

    public class GridCurrentCellShowingDropDownEventArgs : CancelEventArgs
    {
        public GridCurrentCellShowingDropDownEventArgs(Size size) { Size = size; }
        public Size Size { get; set; }
    }
    public delegate void GridCurrentCellShowingDropDownEventHandler(object sender, GridCurrentCellShowingDropDownEventArgs e);
}

namespace Syncfusion.Windows.Forms
{
    public class PopupClosedEventArgs : EventArgs
    {
        public PopupClosedEventArgs(PopupCloseType type) { PopupCloseType = type; }
        public PopupCloseType PopupCloseType { get; }
    }
    public delegate void PopupClosedEventHandler(object sender, PopupClosedEventArgs e);
    public interface IPopupChild { }
}
