// Stand-in for Syncfusion.XlsIO (engine, workbooks, worksheets, ranges, styles), written from
// Eden's callers. The work is handed on to ClosedXML. The I-named types are classes here (callers
// only hold and call them). Rows and columns are 1-based as in the callers.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// Wraps ClosedXML behind XlsIO-shaped classes: the engine hands out a workbook collection,
    /// each workbook wraps an XLWorkbook, and sheets, ranges, borders and fonts are thin views
    /// created anew on each access. Named styles live on a static scratch workbook and are copied
    /// onto a range when assigned. Files are always written in ClosedXML's xlsx format, whatever
    /// version is set.
    /// </summary>
    public enum ExcelVersion { Excel97to2003, Excel2007, Excel2010, Excel2013, Excel2016, Xlsx }
    public enum ExcelHAlign { HAlignGeneral, HAlignLeft, HAlignCenter, HAlignRight, HAlignFill, HAlignJustify }
    public enum ExcelVAlign { VAlignTop, VAlignCenter, VAlignBottom, VAlignJustify }
    public enum ExcelLineStyle { None, Thin, Medium, Dashed, Dotted, Thick, Double, Hair }
    public enum ExcelBordersIndex { DiagonalDown = 5, DiagonalUp = 6, EdgeLeft = 7, EdgeTop = 8, EdgeBottom = 9, EdgeRight = 10 }
    public enum ExcelUnderline { None, Single, Double }
    public enum ExcelKnownColors { Black = 8, White = 9, Red = 10, Green = 11, Blue = 12, Yellow = 13 }
    [Flags] public enum ExcelExportDataTableOptions { None = 0, ColumnNames = 1, ComputedFormulaValues = 2, DetectColumnTypes = 4 }

    public class ExcelEngine : IDisposable
    {
        public IApplication Excel { get; } = new IApplication();
        /// <summary>
        /// ThrowNotSavedOnDestroy is stored but never read, and Dispose does nothing in this stub,
        /// unlike Syncfusion, where disposing the engine releases its workbooks and, with that flag
        /// set, throws for unsaved ones.
        /// </summary>
        public bool ThrowNotSavedOnDestroy { get; set; }
        public void Dispose() { }
    }

    public class IApplication
    {
        /// <summary>
        /// DefaultVersion is never read here, so even Excel97to2003 yields xlsx output, unlike
        /// Syncfusion, where this setting picks the file format of created workbooks.
        /// </summary>
        public ExcelVersion DefaultVersion { get; set; } = ExcelVersion.Excel2013;
        public IWorkbooks Workbooks { get; } = new IWorkbooks();
    }

    public class IWorkbooks
    {
        public IWorkbook Create(int sheets) => Create(Enumerable.Range(1, Math.Max(1, sheets)).Select(i => "Sheet" + i).ToArray());
        public IWorkbook Create(string[] names) { var wb = new IWorkbook(new XLWorkbook()); foreach (var n in names) wb.Worksheets.Create(n); return wb; }
        public IWorkbook Open(string path) => new IWorkbook(new XLWorkbook(path));
        public IWorkbook Open(Stream stream) => new IWorkbook(new XLWorkbook(stream));
    }

    public class IWorkbook
    {
        internal readonly XLWorkbook Book;
        internal IWorkbook(XLWorkbook book) { Book = book; Worksheets = new IWorksheets(this); }
        public IWorksheets Worksheets { get; }
        public IStyles Styles { get; } = new IStyles();
        /// <summary>Through a stream: ClosedXML refuses a path ending in .xls, the name scripts give.</summary>
        public void SaveAs(string path) { using (var f = File.Create(path)) Book.SaveAs(f); }
        public void SaveAs(Stream stream) => Book.SaveAs(stream);
        public void Close() => Book.Dispose();
    }

    public class IWorksheets
    {
        readonly IWorkbook wb;
        internal IWorksheets(IWorkbook wb) { this.wb = wb; }
        public int Count => wb.Book.Worksheets.Count;
        public IWorksheet this[int index] => new IWorksheet(wb, wb.Book.Worksheet(index + 1));
        public IWorksheet this[string name] => wb.Book.TryGetWorksheet(name, out var ws) ? new IWorksheet(wb, ws) : null;
        /// <summary>Adds a sheet; Excel's 31-character limit and forbidden characters are applied to the name.</summary>
        public IWorksheet Create(string name)
        {
            var n = new string((name ?? "Sheet").Select(c => "[]:*?/\\".IndexOf(c) >= 0 ? '_' : c).ToArray());
            if (n.Length > 31) n = n.Substring(0, 31);
            var baseName = n; int i = 1;
            while (wb.Book.Worksheets.Contains(n)) { var suffix = "(" + (++i) + ")"; n = baseName.Substring(0, Math.Min(baseName.Length, 31 - suffix.Length)) + suffix; }
            return new IWorksheet(wb, wb.Book.Worksheets.Add(n));
        }
    }

    public class IStyles
    {
        readonly Dictionary<string, IStyle> styles = new Dictionary<string, IStyle>(StringComparer.OrdinalIgnoreCase);
        public IStyle Add(string name) { var s = new IStyle(name); styles[name] = s; return s; }
        public bool Contains(string name) => styles.ContainsKey(name);
        public IStyle this[string name] => styles.TryGetValue(name, out var s) ? s : null;
    }

    /// <summary>A sheet of a workbook.</summary>
    public class IWorksheet
    {
        internal readonly IWorkbook Book;
        internal readonly IXLWorksheet Sheet;
        internal IWorksheet(IWorkbook book, IXLWorksheet sheet) { Book = book; Sheet = sheet; Range = new RangeIndexer(this); }
        public string Name { get => Sheet.Name; set => Sheet.Name = value; }
        public IAutoFilters AutoFilters => new IAutoFilters(this);
        public RangeIndexer Range { get; }

        /// <summary>The used area (A1 when the sheet is empty).</summary>
        public IRange UsedRange { get { var r = Sheet.RangeUsed(); return r == null ? new IRange(this, Sheet.Range(1, 1, 1, 1)) : new IRange(this, Sheet.Range(1, 1, r.LastRow().RowNumber(), r.LastColumn().ColumnNumber())); } }
        public IRange[] Cells => UsedRange.Cells;
        public IRange[] Rows => UsedRange.Rows;
        public IRange[] Columns => UsedRange.Columns;

        public object GetValueRowCol(int row, int col) => IRange.ToObject(Sheet.Cell(row, col).Value);
        public void SetValueRowCol(object value, int row, int col) => IRange.SetCell(Sheet.Cell(row, col), value);
        public void SetColumnWidth(int col, double width) => Sheet.Column(col).Width = width;
        public void SetRowHeight(int row, double height) => Sheet.Row(row).Height = height;

        public int ImportArray(object[] values, int row, int col) => ImportArray(values, row, col, false);
        /// <summary>Writes the values across a row (or down a column when vertical).</summary>
        public int ImportArray(object[] values, int row, int col, bool vertical)
        {
            for (int i = 0; i < values.Length; i++) IRange.SetCell(vertical ? Sheet.Cell(row + i, col) : Sheet.Cell(row, col + i), values[i]);
            return values.Length;
        }
        public int ImportArray(string[] values, int row, int col, bool vertical) => ImportArray(values.Cast<object>().ToArray(), row, col, vertical);
        public int ImportArray(object[,] values, int row, int col)
        {
            for (int i = 0; i < values.GetLength(0); i++) for (int j = 0; j < values.GetLength(1); j++) IRange.SetCell(Sheet.Cell(row + i, col + j), values[i, j]);
            return values.GetLength(0);
        }

        public int ImportDataTable(DataTable table, bool headers, int row, int col) => ImportDataTable(table, headers, row, col, -1, -1);
        /// <summary>Writes the table (with its column names first when asked) from row/col; -1 takes all rows/columns.</summary>
        public int ImportDataTable(DataTable table, bool headers, int row, int col, int maxRows, int maxCols)
        {
            int nc = maxCols < 0 ? table.Columns.Count : Math.Min(maxCols, table.Columns.Count);
            int nr = maxRows < 0 ? table.Rows.Count : Math.Min(maxRows, table.Rows.Count);
            if (headers) { for (int c = 0; c < nc; c++) Sheet.Cell(row, col + c).Value = table.Columns[c].ColumnName; row++; }
            for (int r = 0; r < nr; r++) for (int c = 0; c < nc; c++) IRange.SetCell(Sheet.Cell(row + r, col + c), table.Rows[r][c]);
            return nr;
        }

        /// <summary>Reads a range into a table; with ColumnNames its first row names the columns.</summary>
        public DataTable ExportDataTable(IRange range, ExcelExportDataTableOptions options)
        {
            var r = range.Range;
            var dt = new DataTable(Name);
            int firstRow = r.FirstRow().RowNumber(), lastRow = r.LastRow().RowNumber(), firstCol = r.FirstColumn().ColumnNumber(), lastCol = r.LastColumn().ColumnNumber();
            bool names = (options & ExcelExportDataTableOptions.ColumnNames) != 0;
            for (int c = firstCol; c <= lastCol; c++)
            {
                var n = names ? Sheet.Cell(firstRow, c).GetFormattedString() : "Column" + (c - firstCol + 1);
                if (string.IsNullOrEmpty(n) || dt.Columns.Contains(n)) n = "Column" + (c - firstCol + 1);
                dt.Columns.Add(n, typeof(object));
            }
            for (int rr = names ? firstRow + 1 : firstRow; rr <= lastRow; rr++)
            {
                var dr = dt.NewRow();
                for (int c = firstCol; c <= lastCol; c++) { var v = IRange.ToObject(Sheet.Cell(rr, c).Value); dr[c - firstCol] = v ?? DBNull.Value; }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>Replaces text in every text cell of the sheet.</summary>
        public void Replace(string oldValue, string newValue)
        {
            foreach (var c in Sheet.CellsUsed()) if (c.Value.IsText && c.GetString().Contains(oldValue)) c.Value = c.GetString().Replace(oldValue, newValue);
        }

        public class RangeIndexer
        {
            readonly IWorksheet ws;
            internal RangeIndexer(IWorksheet ws) { this.ws = ws; }
            public IRange this[string address] => new IRange(ws, ws.Sheet.Range(address));
            public IRange this[int row, int col] => columns ? new IRange(ws, ws.Sheet.Column(col).AsRange()) : new IRange(ws, ws.Sheet.Range(row, col, row, col));
            public IRange this[int row, int col, int lastRow, int lastCol] => new IRange(ws, ws.Sheet.Range(row, col, lastRow, lastCol));
            /// <summary>Whole columns: [row, col] gives column col.</summary>
            public RangeIndexer EntireColumn => new RangeIndexer(ws, true);
            readonly bool columns;
            internal RangeIndexer(IWorksheet ws, bool columns) : this(ws) { this.columns = columns; }
            public int Row => ws.UsedRange.Row;
            public int Column => ws.UsedRange.Column;
            public int LastColumn => ws.UsedRange.LastColumn;
        }
    }

    /// <summary>A rectangle of cells; value members read and write its first cell, format members the whole range.</summary>
    public class IRange
    {
        internal readonly IWorksheet Ws;
        internal readonly IXLRange Range;
        internal IRange(IWorksheet ws, IXLRange range) { Ws = ws; Range = range; }
        IXLCell First => Range.FirstCell();

        public int Row => Range.FirstRow().RowNumber();
        public int Column => Range.FirstColumn().ColumnNumber();
        public int LastRow => Range.LastRow().RowNumber();
        public int LastColumn => Range.LastColumn().ColumnNumber();
        public IRange[] Cells => Range.Cells().Select(c => new IRange(Ws, c.AsRange())).ToArray();
        public IRange[] Rows => Enumerable.Range(Row, LastRow - Row + 1).Select(r => new IRange(Ws, Ws.Sheet.Range(r, Column, r, LastColumn))).ToArray();
        public IRange[] Columns => Enumerable.Range(Column, LastColumn - Column + 1).Select(c => new IRange(Ws, Ws.Sheet.Range(Row, c, LastRow, c))).ToArray();

        public object Value { get => ToObject(First.Value); set => SetCell(First, value); }
        public object Value2 { get => Value; set => Value = value; }
        public string AddressLocal => Range.RangeAddress.FirstAddress.Equals(Range.RangeAddress.LastAddress) ? First.Address.ToStringRelative() : Range.RangeAddress.ToStringRelative();
        public string Text { get => First.Value.IsBlank ? null : First.GetFormattedString(); set => First.Value = value; }
        public string DisplayText => First.GetFormattedString();
        public double Number { get => First.Value.IsNumber ? First.Value.GetNumber() : double.NaN; set => First.Value = value; }
        public DateTime DateTime { get => First.Value.IsDateTime ? First.Value.GetDateTime() : First.Value.IsNumber ? DateTime.FromOADate(First.Value.GetNumber()) : DateTime.MinValue; set => First.Value = value; }
        public string Formula { get => First.FormulaA1; set => First.FormulaA1 = value?.TrimStart('='); }
        public string NumberFormat { get => First.Style.NumberFormat.Format; set => Range.Style.NumberFormat.Format = value; }
        public ExcelHAlign HorizontalAlignment { get => IStyle.H(First.Style.Alignment.Horizontal); set => Range.Style.Alignment.Horizontal = IStyle.H(value); }
        public ExcelVAlign VerticalAlignment { get => IStyle.V(First.Style.Alignment.Vertical); set => Range.Style.Alignment.Vertical = IStyle.V(value); }
        public bool WrapText { get => First.Style.Alignment.WrapText; set => Range.Style.Alignment.WrapText = value; }
        public double ColumnWidth { get => Ws.Sheet.Column(Column).Width; set { for (int c = Column; c <= LastColumn; c++) Ws.Sheet.Column(c).Width = value; } }
        public double RowHeight { get => Ws.Sheet.Row(Row).Height; set { for (int r = Row; r <= LastRow; r++) Ws.Sheet.Row(r).Height = value; } }
        public IBorders Borders => new IBorders(Range.Style.Border);

        string styleName;
        /// <summary>The range's format; setting a workbook style copies its settings onto the range.</summary>
        public IStyle CellStyle { get => new IStyle(Range.Style); set { value?.ApplyTo(Range.Style); styleName = value?.Name; } }
        public string CellStyleName { get => styleName; set { var s = Ws.Book.Styles[value]; if (s != null) CellStyle = s; styleName = value; } }

        public void Merge() => Range.Merge();
        public void FreezePanes() => Ws.Sheet.SheetView.Freeze(Row - 1, Column - 1);
        public void BorderAround(ExcelLineStyle style, Color color) { Range.Style.Border.OutsideBorder = IBorder.Line(style); Range.Style.Border.OutsideBorderColor = XLColor.FromColor(color); }
        public void BorderInside(ExcelLineStyle style, Color color) { Range.Style.Border.InsideBorder = IBorder.Line(style); Range.Style.Border.InsideBorderColor = XLColor.FromColor(color); }

        internal static object ToObject(XLCellValue v)
        {
            if (v.IsBlank) return null;
            if (v.IsNumber) return v.GetNumber();
            if (v.IsDateTime) return v.GetDateTime();
            if (v.IsBoolean) return v.GetBoolean();
            if (v.IsTimeSpan) return v.GetTimeSpan();
            return v.ToString();
        }

        /// <summary>Stores a .NET value in a cell as number, date, boolean or text.</summary>
        internal static void SetCell(IXLCell c, object value)
        {
            switch (value)
            {
                case null: case DBNull _: c.Value = Blank.Value; break;
                case string s: c.Value = s; break;
                case DateTime d: c.Value = d; break;
                case TimeSpan t: c.Value = t; break;
                case bool b: c.Value = b; break;
                case decimal _: case double _: case float _: case int _: case long _: case short _: case byte _: case uint _: case ulong _: case ushort _: case sbyte _:
                    c.Value = Convert.ToDouble(value, CultureInfo.InvariantCulture); break;
                default: c.Value = value.ToString(); break;
            }
        }
    }

    public class IAutoFilters
    {
        readonly IWorksheet ws;
        internal IAutoFilters(IWorksheet ws) { this.ws = ws; }
        /// <summary>Puts the sheet's filter buttons on the range's header row.</summary>
        public IRange FilterRange { get => ws.Sheet.AutoFilter?.Range == null ? null : new IRange(ws, ws.Sheet.AutoFilter.Range); set => value.Range.SetAutoFilter(); }
    }

    public class IBorders
    {
        readonly IXLBorder b;
        internal IBorders(IXLBorder b) { this.b = b; }
        public IBorder this[ExcelBordersIndex index] => new IBorder(b, index);
        public ExcelLineStyle LineStyle { set { foreach (var i in new[] { ExcelBordersIndex.EdgeLeft, ExcelBordersIndex.EdgeTop, ExcelBordersIndex.EdgeRight, ExcelBordersIndex.EdgeBottom }) this[i].LineStyle = value; } }
    }

    /// <summary>One edge of a range's or a style's border.</summary>
    public class IBorder
    {
        readonly IXLBorder b; readonly ExcelBordersIndex i;
        internal IBorder(IXLBorder b, ExcelBordersIndex i) { this.b = b; this.i = i; }
        internal static XLBorderStyleValues Line(ExcelLineStyle s) => s switch
        {
            ExcelLineStyle.Thin => XLBorderStyleValues.Thin, ExcelLineStyle.Medium => XLBorderStyleValues.Medium, ExcelLineStyle.Dashed => XLBorderStyleValues.Dashed,
            ExcelLineStyle.Dotted => XLBorderStyleValues.Dotted, ExcelLineStyle.Thick => XLBorderStyleValues.Thick, ExcelLineStyle.Double => XLBorderStyleValues.Double,
            ExcelLineStyle.Hair => XLBorderStyleValues.Hair, _ => XLBorderStyleValues.None
        };
        public ExcelLineStyle LineStyle
        {
            // The getter returns Thin whatever was set, unlike Syncfusion, which reports the
            // edge's actual line style.
            get => ExcelLineStyle.Thin;
            set
            {
                var l = Line(value);
                switch (i)
                {
                    case ExcelBordersIndex.EdgeLeft: b.LeftBorder = l; break;
                    case ExcelBordersIndex.EdgeTop: b.TopBorder = l; break;
                    case ExcelBordersIndex.EdgeRight: b.RightBorder = l; break;
                    case ExcelBordersIndex.EdgeBottom: b.BottomBorder = l; break;
                    default: b.DiagonalBorder = l; if (i == ExcelBordersIndex.DiagonalUp) b.DiagonalUp = true; else b.DiagonalDown = true; break;
                }
            }
        }
        public Color ColorRGB
        {
            // The getter returns Black whatever was set, unlike Syncfusion, which reports the
            // edge's actual colour.
            get => Color.Black;
            set
            {
                var c = XLColor.FromColor(value);
                switch (i)
                {
                    case ExcelBordersIndex.EdgeLeft: b.LeftBorderColor = c; break;
                    case ExcelBordersIndex.EdgeTop: b.TopBorderColor = c; break;
                    case ExcelBordersIndex.EdgeRight: b.RightBorderColor = c; break;
                    case ExcelBordersIndex.EdgeBottom: b.BottomBorderColor = c; break;
                    default: b.DiagonalBorderColor = c; break;
                }
            }
        }
    }

    public class IFont
    {
        readonly IXLFont f;
        internal IFont(IXLFont f) { this.f = f; }
        public bool Bold { get => f.Bold; set => f.Bold = value; }
        public bool Italic { get => f.Italic; set => f.Italic = value; }
        public bool Strikethrough { get => f.Strikethrough; set => f.Strikethrough = value; }
        public bool Subscript { get => f.VerticalAlignment == XLFontVerticalTextAlignmentValues.Subscript; set => f.VerticalAlignment = value ? XLFontVerticalTextAlignmentValues.Subscript : XLFontVerticalTextAlignmentValues.Baseline; }
        public bool Superscript { get => f.VerticalAlignment == XLFontVerticalTextAlignmentValues.Superscript; set => f.VerticalAlignment = value ? XLFontVerticalTextAlignmentValues.Superscript : XLFontVerticalTextAlignmentValues.Baseline; }
        public double Size { get => f.FontSize; set => f.FontSize = value; }
        public string FontName { get => f.FontName; set => f.FontName = value; }
        public ExcelUnderline Underline { get => f.Underline == XLFontUnderlineValues.None ? ExcelUnderline.None : f.Underline == XLFontUnderlineValues.Double ? ExcelUnderline.Double : ExcelUnderline.Single; set => f.Underline = value == ExcelUnderline.None ? XLFontUnderlineValues.None : value == ExcelUnderline.Double ? XLFontUnderlineValues.Double : XLFontUnderlineValues.Single; }
        public Color RGBColor { get => f.FontColor.Color; set => f.FontColor = XLColor.FromColor(value); }
        /// <summary>
        /// The getter returns Black whatever colour the font has, unlike Syncfusion, which reports
        /// the font's colour. The setter passes the enum name to ClosedXML as a colour name.
        /// </summary>
        public ExcelKnownColors Color { get => ExcelKnownColors.Black; set => f.FontColor = XLColor.FromName(value.ToString()); }
    }

    /// <summary>A cell format: either a workbook's named style (kept on a scratch cell) or a live range's style.</summary>
    public class IStyle
    {
        static readonly XLWorkbook scratchBook = new XLWorkbook();
        readonly IXLStyle style;
        /// <summary>
        /// The named style is held on a cell of a shared static scratch workbook, not in the
        /// workbook it was added to. The saved file therefore carries no named style, unlike
        /// Syncfusion, which adds it to the workbook's style collection.
        /// </summary>
        internal IStyle(string name) { Name = name; var ws = scratchBook.Worksheets.Count == 0 ? scratchBook.Worksheets.Add("s") : scratchBook.Worksheet(1); style = ws.Cell(ws.LastRowUsed()?.RowNumber() + 1 ?? 1, 1).SetValue("x").Style; }
        internal IStyle(IXLStyle live) { style = live; }
        public string Name { get; }
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing in this stub, so each style change takes effect at
        /// once, whereas Syncfusion uses this pair of calls to batch style changes.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        internal void ApplyTo(IXLStyle target) { target.Font = style.Font; target.Fill = style.Fill; target.Border = style.Border; target.Alignment = style.Alignment; target.NumberFormat = style.NumberFormat; }

        internal static XLAlignmentHorizontalValues H(ExcelHAlign a) => a switch { ExcelHAlign.HAlignLeft => XLAlignmentHorizontalValues.Left, ExcelHAlign.HAlignCenter => XLAlignmentHorizontalValues.Center, ExcelHAlign.HAlignRight => XLAlignmentHorizontalValues.Right, ExcelHAlign.HAlignFill => XLAlignmentHorizontalValues.Fill, ExcelHAlign.HAlignJustify => XLAlignmentHorizontalValues.Justify, _ => XLAlignmentHorizontalValues.General };
        internal static ExcelHAlign H(XLAlignmentHorizontalValues a) => a switch { XLAlignmentHorizontalValues.Left => ExcelHAlign.HAlignLeft, XLAlignmentHorizontalValues.Center => ExcelHAlign.HAlignCenter, XLAlignmentHorizontalValues.Right => ExcelHAlign.HAlignRight, XLAlignmentHorizontalValues.Fill => ExcelHAlign.HAlignFill, XLAlignmentHorizontalValues.Justify => ExcelHAlign.HAlignJustify, _ => ExcelHAlign.HAlignGeneral };
        internal static XLAlignmentVerticalValues V(ExcelVAlign a) => a switch { ExcelVAlign.VAlignTop => XLAlignmentVerticalValues.Top, ExcelVAlign.VAlignCenter => XLAlignmentVerticalValues.Center, ExcelVAlign.VAlignJustify => XLAlignmentVerticalValues.Justify, _ => XLAlignmentVerticalValues.Bottom };
        internal static ExcelVAlign V(XLAlignmentVerticalValues a) => a switch { XLAlignmentVerticalValues.Top => ExcelVAlign.VAlignTop, XLAlignmentVerticalValues.Center => ExcelVAlign.VAlignCenter, XLAlignmentVerticalValues.Justify => ExcelVAlign.VAlignJustify, _ => ExcelVAlign.VAlignBottom };

        public IFont Font => new IFont(style.Font);
        public IBorders Borders => new IBorders(style.Border);
        public Color Color { get => style.Fill.BackgroundColor.Color; set => style.Fill.BackgroundColor = XLColor.FromColor(value); }
        public string NumberFormat { get => style.NumberFormat.Format; set => style.NumberFormat.Format = value; }
        public ExcelHAlign HorizontalAlignment { get => H(style.Alignment.Horizontal); set => style.Alignment.Horizontal = H(value); }
        public ExcelVAlign VerticalAlignment { get => V(style.Alignment.Vertical); set => style.Alignment.Vertical = V(value); }
        public int Rotation { get => style.Alignment.TextRotation; set => style.Alignment.TextRotation = value; }
        public bool WrapText { get => style.Alignment.WrapText; set => style.Alignment.WrapText = value; }
    }
}
