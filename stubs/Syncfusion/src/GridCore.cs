// Stand-in for Syncfusion's WinForms grid data (model, styles, ranges, selections, event arguments),
// written from Eden's callers. Cells are kept in a GridModel with row/column counts, sizes and styles
// that fall back to column and table styles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>A group of settings kept as one object in a style.</summary>
    public abstract class GridSubInfo { internal GridSubInfo Copy() => (GridSubInfo)MemberwiseClone(); }

    public class GridFontInfo : GridSubInfo
    {
        public GridFontInfo() { }
        public GridFontInfo(Font f) { if (f != null) { FontName = f.Name; Size = f.Size; Bold = f.Bold; Italic = f.Italic; Underline = f.Underline; } }
        public string FontName { get; set; } = SystemFonts.DefaultFont.Name;
        public float Size { get; set; } = SystemFonts.DefaultFont.Size;
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }
        public Font GdipFont => new Font(FontName, Size, (Bold ? FontStyle.Bold : 0) | (Italic ? FontStyle.Italic : 0) | (Underline ? FontStyle.Underline : 0));
    }

    public class GridCurrencyEditInfo : GridSubInfo
    {
        public int CurrencyDecimalDigits { get; set; } = 2;
        public int CurrencyNumberDigits { get; set; } = -1;
    }

    public class GridMaskEditInfo : GridSubInfo
    {
        public string Mask { get; set; } = "";
    }

    /// <summary>One cell's (or a column's, the table's) style and value. Unset members fall back to the parent style.</summary>
    public class GridStyleInfo
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal GridStyleInfo Parent;
        public GridStyleInfo() { }
        internal GridStyleInfo(GridStyleInfo parent) { Parent = parent; }
        T Get<T>(string name, T dflt) { for (var s = this; s != null; s = s.Parent) if (s.values.TryGetValue(name, out var v)) return (T)v; return dflt; }
        /// <summary>Where a style got from a grid indexer sends the members set on it (the cell's store or its record).</summary>
        internal Action<string, object> OnSet;
        void Set(string name, object v) { values[name] = v; OnSet?.Invoke(name, v); }
        internal void SetRaw(string name, object v) => values[name] = v;
        internal bool HasValue(string name) => values.ContainsKey(name);
        internal void CopyFrom(GridStyleInfo o) { if (o == null) return; foreach (var kv in o.values) values[kv.Key] = kv.Value; }

        public GridStyleIdentity CellIdentity { get; internal set; } = new GridStyleIdentity(-1, -1);
        public object CellValue { get => Get<object>(nameof(CellValue), null); set => Set(nameof(CellValue), value); }
        public string CellType { get => Get(nameof(CellType), "TextBox"); set => Set(nameof(CellType), value); }
        public Type CellValueType { get => Get<Type>(nameof(CellValueType), null); set => Set(nameof(CellValueType), value); }
        public CharacterCasing CharacterCasing { get => Get(nameof(CharacterCasing), CharacterCasing.Normal); set => Set(nameof(CharacterCasing), value); }
        /// <summary>This style's own sub-settings object: an inherited one is copied first, so changing it leaves the parent alone.</summary>
        T Own<T>(string name) where T : GridSubInfo, new()
        {
            if (values.TryGetValue(name, out var v)) return (T)v;
            var own = (T)Get<T>(name, null)?.Copy() ?? new T();
            Set(name, own);
            return own;
        }
        public GridCurrencyEditInfo CurrencyEdit => Own<GridCurrencyEditInfo>(nameof(CurrencyEdit));
        public GridMaskEditInfo MaskEdit { get => Own<GridMaskEditInfo>(nameof(MaskEdit)); set => Set(nameof(MaskEdit), value); }
        public object DataSource { get => Get<object>(nameof(DataSource), null); set => Set(nameof(DataSource), value); }
        public GridDropDownStyle DropDownStyle { get => Get(nameof(DropDownStyle), GridDropDownStyle.Editable); set => Set(nameof(DropDownStyle), value); }
        public bool Enabled { get => Get(nameof(Enabled), true); set => Set(nameof(Enabled), value); }
        public bool ReadOnly { get => Get(nameof(ReadOnly), false); set => Set(nameof(ReadOnly), value); }
        public bool AllowEnter { get => Get(nameof(AllowEnter), false); set => Set(nameof(AllowEnter), value); }
        public bool TriState { get => Get(nameof(TriState), false); set => Set(nameof(TriState), value); }
        public GridShowButtons ShowButtons { get => Get(nameof(ShowButtons), GridShowButtons.ShowCurrentCell); set => Set(nameof(ShowButtons), value); }
        public bool AutoSize { get => Get(nameof(AutoSize), false); set => Set(nameof(AutoSize), value); }
        public GridFontInfo Font { get => Own<GridFontInfo>(nameof(Font)); set => Set(nameof(Font), value); }
        public Font GdipFont => (Get<GridFontInfo>(nameof(Font), null) ?? new GridFontInfo()).GdipFont;
        public string Format { get => Get(nameof(Format), ""); set => Set(nameof(Format), value); }
        public GridHorizontalAlignment HorizontalAlignment { get => Get(nameof(HorizontalAlignment), GridHorizontalAlignment.Left); set => Set(nameof(HorizontalAlignment), value); }
        public GridVerticalAlignment VerticalAlignment { get => Get(nameof(VerticalAlignment), GridVerticalAlignment.Middle); set => Set(nameof(VerticalAlignment), value); }
        public int MaxLength { get => Get(nameof(MaxLength), 0); set => Set(nameof(MaxLength), value); }
        public char PasswordChar { get => Get(nameof(PasswordChar), ' '); set => Set(nameof(PasswordChar), value); }
        public object Tag { get => Get<object>(nameof(Tag), null); set => Set(nameof(Tag), value); }
        public Color TextColor { get => Get(nameof(TextColor), SystemColors.WindowText); set => Set(nameof(TextColor), value); }
        public Color BackColor { get => Get(nameof(BackColor), SystemColors.Window); set => Set(nameof(BackColor), value); }
        public BrushInfo Interior { get => Get(nameof(Interior), BrushInfo.Empty); set => Set(nameof(Interior), value); }
        /// <summary>
        /// The useDefault argument is ignored, and the current thread culture is always returned.
        /// The library's GridStyleInfo instead returns the culture set on the style, and uses the
        /// current culture only as a fallback when none is set.
        /// </summary>
        public CultureInfo GetCulture(bool useDefault) => CultureInfo.CurrentCulture;

        /// <summary>The value as text, formatted with Format where the value is formattable.</summary>
        public string FormattedText
        {
            get
            {
                var v = CellValue;
                if (v == null || v is DBNull) return "";
                if (v is IFormattable f && !string.IsNullOrEmpty(Format)) return f.ToString(Format, CultureInfo.CurrentCulture);
                return Convert.ToString(v, CultureInfo.CurrentCulture);
            }
            set => Text = value;
        }

        /// <summary>The value as text; setting it stores text converted to CellValueType where possible.</summary>
        public string Text
        {
            get { var v = CellValue; return v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture); }
            set
            {
                var t = CellValueType;
                if (t != null && t != typeof(string) && t != typeof(object))
                {
                    if (string.IsNullOrEmpty(value)) { CellValue = DBNull.Value; return; }
                    try { CellValue = Convert.ChangeType(value, Nullable.GetUnderlyingType(t) ?? t, CultureInfo.CurrentCulture); return; } catch (FormatException) { } catch (InvalidCastException) { } catch (OverflowException) { }
                }
                CellValue = value;
            }
        }
    }

    public class GridStyleIdentity
    {
        public GridStyleIdentity(int row, int col) { RowIndex = row; ColIndex = col; }
        public int RowIndex { get; }
        public int ColIndex { get; }
    }

    public class GridBaseStyle { public GridStyleInfo StyleInfo { get; } = new GridStyleInfo(); }

    public class GridBaseStylesMap
    {
        readonly Dictionary<string, GridBaseStyle> map = new Dictionary<string, GridBaseStyle>();
        public GridBaseStyle this[string name] { get { if (!map.TryGetValue(name, out var s)) map[name] = s = new GridBaseStyle(); return s; } }
    }

    /// <summary>A rectangle of cells; whole rows/columns keep their other bounds at 0.</summary>
    public class GridRangeInfo
    {
        enum Kind { Empty, Cells, Rows, Cols, Table }
        readonly Kind kind;
        GridRangeInfo(Kind k, int top, int left, int bottom, int right) { kind = k; Top = top; Left = left; Bottom = bottom; Right = right; }
        public static GridRangeInfo Empty { get; } = new GridRangeInfo(Kind.Empty, 0, 0, 0, 0);
        public static GridRangeInfo Cell(int row, int col) => new GridRangeInfo(Kind.Cells, row, col, row, col);
        public static GridRangeInfo Cells(int top, int left, int bottom, int right) => new GridRangeInfo(Kind.Cells, Math.Min(top, bottom), Math.Min(left, right), Math.Max(top, bottom), Math.Max(left, right));
        public static GridRangeInfo Row(int row) => Rows(row, row);
        public static GridRangeInfo Rows(int top, int bottom) => new GridRangeInfo(Kind.Rows, Math.Min(top, bottom), 0, Math.Max(top, bottom), 0);
        public int Top { get; }
        public int Left { get; }
        public int Bottom { get; }
        public int Right { get; }
        public bool IsEmpty => kind == Kind.Empty;
        public bool IsRows => kind == Kind.Rows;
        public bool IsCols => kind == Kind.Cols;
        /// <summary>The range as cells, whole rows/columns/table filled in from the given bounds.</summary>
        public GridRangeInfo ExpandRange(int minRow, int minCol, int maxRow, int maxCol)
        {
            switch (kind)
            {
                case Kind.Rows: return Cells(Top, minCol, Bottom, maxCol);
                case Kind.Cols: return Cells(minRow, Left, maxRow, Right);
                case Kind.Table: return Cells(minRow, minCol, maxRow, maxCol);
                default: return this;
            }
        }
        public bool Contains(int row, int col) => kind == Kind.Table || (kind == Kind.Rows && row >= Top && row <= Bottom)
            || (kind == Kind.Cols && col >= Left && col <= Right) || (kind == Kind.Cells && row >= Top && row <= Bottom && col >= Left && col <= Right);
        public override bool Equals(object obj) => obj is GridRangeInfo r && r.kind == kind && r.Top == Top && r.Left == Left && r.Bottom == Bottom && r.Right == Right;
        public override int GetHashCode() => (int)kind ^ Top * 31 ^ Left * 17 ^ Bottom * 7 ^ Right;
    }

    public class GridRangeInfoList : List<GridRangeInfo>
    {
        public bool AnyRangeContains(int row, int col) => this.Any(r => r.Contains(row, col));
        /// <summary>True when a range covers any cell of the given range.</summary>
        public bool AnyRangeContains(GridRangeInfo range) => this.Any(r => (range.IsRows ? (r.IsRows || r.IsCols == false && !r.IsEmpty) && r.Top <= range.Bottom && r.Bottom >= range.Top : Enumerable.Range(range.Top, range.Bottom - range.Top + 1).Any(row => Enumerable.Range(range.Left, range.Right - range.Left + 1).Any(col => r.Contains(row, col)))));
    }

    /// <summary>Header counts and frozen counts of rows or columns.</summary>
    public class GridModelRowColOperations
    {
        public int HeaderCount { get; set; }
        public int FrozenCount { get; set; }
    }

    /// <summary>Per-index sizes or flags with a default.</summary>
    public class GridRowColValues<T>
    {
        readonly Dictionary<int, T> values = new Dictionary<int, T>();
        readonly Func<T> dflt;
        internal Func<string, int> NameToIndex;
        internal Action Changed;
        public GridRowColValues(Func<T> dflt) { this.dflt = dflt; }
        public T this[int index] { get => values.TryGetValue(index, out var v) ? v : dflt(); set { values[index] = value; Changed?.Invoke(); } }
        public T this[string name] { get => this[NameToIndex(name)]; set => this[NameToIndex(name)] = value; }
        public void Reset() { values.Clear(); Changed?.Invoke(); }
    }

    public class GridModelSelections
    {
        readonly GridModel model;
        internal GridModelSelections(GridModel m) { model = m; }
        public GridRangeInfoList Ranges { get; } = new GridRangeInfoList();
        public int Count => Ranges.Count;
        public void Clear(bool notify) => Clear();
        public void Clear() { if (Ranges.Count == 0) return; Ranges.Clear(); model.RaiseSelectionChanged(GridRangeInfo.Empty); }
        public void SelectRange(GridRangeInfo range, bool select)
        {
            if (select) { if (!Ranges.Contains(range)) Ranges.Add(range); }
            else Ranges.Remove(range);
            model.RaiseSelectionChanged(range);
        }
    }

    public class GridCellModelCollection : Dictionary<string, GridCellModelBase> { }

    /// <summary>The grid's data: row and column counts, cell styles and values, sizes, hidden rows/columns, cell models.</summary>
    public class GridModel
    {
        readonly Dictionary<long, GridStyleInfo> cells = new Dictionary<long, GridStyleInfo>();
        readonly Dictionary<int, GridStyleInfo> colStyles = new Dictionary<int, GridStyleInfo>();
        internal GridControlBase Control;
        int rowCount, colCount, updateDepth;

        public GridModel()
        {
            Selections = new GridModelSelections(this);
            RowHeights = new GridRowColValues<int>(() => DefaultRowHeight) { Changed = Refresh };
            ColWidths = new GridRowColValues<int>(() => DefaultColWidth) { Changed = Refresh, NameToIndex = n => NameToColIndex(n) };
            HideCols = new GridRowColValues<bool>(() => false) { Changed = Refresh, NameToIndex = n => NameToColIndex(n) };
            HideRows = new GridRowColValues<bool>(() => false) { Changed = Refresh };
            Rows.HeaderCount = 0; Cols.HeaderCount = 0;
            CellModels["TextBox"] = new GridTextBoxCellModel(this);
            CellModels["Static"] = new GridStaticCellModel(this);
            CellModels["Header"] = new GridStaticCellModel(this);
            CellModels["CheckBox"] = new GridCheckBoxCellModel(this);
            CellModels["PushButton"] = new GridPushButtonCellModel(this);
        }

        internal Func<string, int> NameToColIndex = n => -1;
        public int DefaultRowHeight { get; set; } = 20;
        internal int DefaultColWidth { get; set; } = 80;
        public virtual int RowCount { get => rowCount; set { rowCount = value; Refresh(); } }
        public virtual int ColCount { get => colCount; set { colCount = value; Refresh(); } }
        public GridModelRowColOperations Rows { get; } = new GridModelRowColOperations();
        public GridModelRowColOperations Cols { get; } = new GridModelRowColOperations();
        public GridRowColValues<int> RowHeights { get; }
        public GridRowColValues<int> ColWidths { get; }
        public GridRowColValues<bool> HideCols { get; }
        public GridRowColValues<bool> HideRows { get; }
        public GridModelSelections Selections { get; }
        public GridCellModelCollection CellModels { get; } = new GridCellModelCollection();
        public GridStyleInfo TableStyle { get; } = new GridStyleInfo();
        public GridBaseStylesMap BaseStylesMap { get; } = new GridBaseStylesMap();
        public Size ButtonBarSize { get; set; } = new Size(18, 0);
        public void ResetRowHeightEntries() => RowHeights.Reset();

        public event GridQueryCellInfoEventHandler QueryCellInfo;
        public event GridRowColSizeEventHandler QueryRowHeight;
        public event GridRowColSizeEventHandler QueryColWidth;
        public event GridSelectionChangedEventHandler SelectionChanged;

        public void BeginUpdate() { updateDepth++; }
        public void EndUpdate() { if (updateDepth > 0) updateDepth--; Refresh(); }
        internal void Refresh() { if (updateDepth == 0) Control?.Invalidate(); }
        internal void RaiseSelectionChanged(GridRangeInfo r) { SelectionChanged?.Invoke(this, new GridSelectionChangedEventArgs(r)); Refresh(); }

        internal GridStyleInfo ColStyles(int col) { if (!colStyles.TryGetValue(col, out var s)) colStyles[col] = s = new GridStyleInfo(TableStyle); return s; }

        /// <summary>The stored cell (created on first use); its fallback is the column style, then the table style.</summary>
        internal void ClearStored() => cells.Clear();
        internal GridStyleInfo StoredCell(int row, int col)
        {
            long key = ((long)row << 32) | (uint)col;
            if (!cells.TryGetValue(key, out var s))
                cells[key] = s = new GridStyleInfo(row == 0 || col == 0 ? BaseStylesMap["Header"].StyleInfo : ColStyles(col)) { CellIdentity = new GridStyleIdentity(row, col) };
            if (row == 0 || col == 0) s.Parent.Parent = TableStyle;
            return s;
        }

        /// <summary>A cell's style with its value, as QueryCellInfo handlers give it; members set on it are stored.</summary>
        public GridStyleInfo this[int row, int col] => GetStyle(row, col, true);

        /// <summary>The cell's style; a live one passes members set on it on to the cell (a view copy does not).</summary>
        internal virtual GridStyleInfo GetStyle(int row, int col, bool live)
        {
            var stored = StoredCell(row, col);
            var style = new GridStyleInfo(stored) { CellIdentity = new GridStyleIdentity(row, col) };
            OnQueryCellInfo(new GridQueryCellInfoEventArgs(row, col, style));
            if (live) style.OnSet = (n, v) => { stored.SetRaw(n, v); Refresh(); };
            return style;
        }

        protected internal virtual void OnQueryCellInfo(GridQueryCellInfoEventArgs e) => QueryCellInfo?.Invoke(this, e);

        /// <summary>Stores a changed cell; SaveCellInfo handlers may take it instead.</summary>
        protected internal virtual void SaveCell(int row, int col, GridStyleInfo style)
        {
            StoredCell(row, col).CopyFrom(style);
            Refresh();
        }

        internal int RowHeight(int row)
        {
            if (HideRows[row]) return 0;
            var e = new GridRowColSizeEventArgs(row, RowHeights[row]);
            QueryRowHeight?.Invoke(this, e);
            return e.Size;
        }

        internal virtual bool ColHidden(int col) => HideCols[col];
        internal int ColWidth(int col)
        {
            if (ColHidden(col)) return 0;
            var e = new GridRowColSizeEventArgs(col, ColWidths[col]);
            QueryColWidth?.Invoke(this, e);
            return e.Size;
        }
    }

    public class GridCellClickEventArgs : CancelEventArgs
    {
        public GridCellClickEventArgs(int row, int col, MouseEventArgs m) { RowIndex = row; ColIndex = col; MouseEventArgs = m; }
        public int RowIndex { get; }
        public int ColIndex { get; }
        public MouseEventArgs MouseEventArgs { get; }
    }
    public delegate void GridCellClickEventHandler(object sender, GridCellClickEventArgs e);

    public class GridCurrentCellMovedEventArgs : EventArgs { }
    public class GridCurrentCellMovingEventArgs : CancelEventArgs
    {
        public GridCurrentCellMovingEventArgs(int row, int col) { RowIndex = row; ColIndex = col; }
        public int RowIndex { get; }
        public int ColIndex { get; }
    }
    public delegate void GridCurrentCellMovedEventHandler(object sender, GridCurrentCellMovedEventArgs e);
    public delegate void GridCurrentCellMovingEventHandler(object sender, GridCurrentCellMovingEventArgs e);

    public class GridDrawCellEventArgs : EventArgs
    {
        public GridDrawCellEventArgs(Graphics g, Rectangle bounds, int row, int col, GridStyleInfo style) { Graphics = g; Bounds = bounds; RowIndex = row; ColIndex = col; Style = style; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public int RowIndex { get; }
        public int ColIndex { get; }
        public GridStyleInfo Style { get; }
    }
    public delegate void GridDrawCellEventHandler(object sender, GridDrawCellEventArgs e);

    public class GridStyleInfoEventArgs : EventArgs
    {
        public GridStyleInfoEventArgs(int row, int col, GridStyleInfo style) { RowIndex = row; ColIndex = col; Style = style; }
        public int RowIndex { get; }
        public int ColIndex { get; }
        public GridStyleInfo Style { get; }
        public bool Handled { get; set; }
    }
    public class GridPrepareViewStyleInfoEventArgs : GridStyleInfoEventArgs { public GridPrepareViewStyleInfoEventArgs(int r, int c, GridStyleInfo s) : base(r, c, s) { } }
    public class GridQueryCellInfoEventArgs : GridStyleInfoEventArgs { public GridQueryCellInfoEventArgs(int r, int c, GridStyleInfo s) : base(r, c, s) { } }
    public delegate void GridPrepareViewStyleInfoEventHandler(object sender, GridPrepareViewStyleInfoEventArgs e);
    public delegate void GridQueryCellInfoEventHandler(object sender, GridQueryCellInfoEventArgs e);

    public class GridRowColSizeEventArgs : EventArgs
    {
        public GridRowColSizeEventArgs(int index, int size) { Index = index; Size = size; }
        public int Index { get; }
        public int Size { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void GridRowColSizeEventHandler(object sender, GridRowColSizeEventArgs e);

    public class GridSelectionChangedEventArgs : EventArgs
    {
        public GridSelectionChangedEventArgs(GridRangeInfo range) { Range = range; }
        public GridRangeInfo Range { get; }
    }
    public delegate void GridSelectionChangedEventHandler(object sender, GridSelectionChangedEventArgs e);
}
