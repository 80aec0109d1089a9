// Stand-in for Syncfusion (enumerations), written from Eden's callers.
namespace Syncfusion.Drawing
{
    public enum GradientStyle { None, Horizontal, Vertical }
}

namespace Syncfusion.Windows.Forms
{
    public enum ButtonAdvBorderStyle { Office, Office2010, FlatThin, RoundedCorners, Solid, SunkenInner }
    public enum ButtonAppearance { Classic, Office2003, Office2007, Metro }
    public enum VisualStyle { Default, Office2007, Metro }
    public enum GridVisualStyles { SystemTheme, Office, Office2007Blue, Office2007Silver }
    public enum PopupCloseType { None, Done, Canceled, Deactivated }
    public enum MouseAction { None, LeftButtonDown, LeftButtonUp, Move }
    public enum ScrollButtons { Default, None }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridHorizontalAlignment { Left, Center, Right }
    public enum GridVerticalAlignment { Top, Middle, Bottom }
    [System.Flags] public enum GridSelectionFlags { None = 0, Cell = 1, Row = 2, Column = 4, Table = 8, Any = 15, Multiple = 16, Shift = 32, Keyboard = 64, AlphaBlend = 128 }
    public enum GridDropDownStyle { None, Editable, Exclusive, AutoCompleteSuggestList, DropDown }
    public enum GridCellActivateAction { None, SetCurrent, SelectAll, ClickOnCell, DblClickOnCell, PositionCaret }
    public enum GridShowButtons { Show, ShowCurrentRow, ShowCurrentCell, OnCellActivateAlways, Hide }
    public enum GridCellSizeKind { ActualSize, VisibleSize }
    [System.Flags] public enum GridRangeOptions { None = 0, MergeCoveredCells = 1 }
    public enum BeginUpdateOptions { None, Invalidate, InvalidateAndScroll }
    [System.Flags] public enum GridSetCurrentCellOptions { None = 0, ScrollInView = 1 }
}
