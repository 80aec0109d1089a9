namespace Eden.Src.Utils.Export
{
    // Codes stored in the spreadsheet definition tables (raporty_obiekty.function,
    // border_type, raporty_style.font_effect and format), read as integers.

    /// <summary>What one spreadsheet element does (SpreadsheetElement.Function).</summary>
    public enum SpreadSheetFunction
    {
        PlainElement = 0,
        Formula = 1,
        Select = 2,
        NewTab = 3,
        RenameTab = 4,
        MoveCursor = 5,
        ApplyStyle = 6,
        Border = 7,
        ColumnWidth = 8,
        RowHeight = 9
    }

    /// <summary>Which borders a range gets (SpreadsheetHelper.GetBorders).</summary>
    public enum ExcelBorderType
    {
        X = 0,
        Frame = 1,
        Chessboard = 2
    }

    /// <summary>A style's font effect.</summary>
    public enum ExcelFontEffects
    {
        None = 0,
        Strikethrough = 1,
        Subscript = 2,
        Superscript = 3
    }

    /// <summary>A style's number format kind.</summary>
    public enum ExcelFormat
    {
        General = 0,
        Number = 1,
        DateTime = 2
    }
}
