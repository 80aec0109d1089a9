/*
 * Exposes a Syncfusion drop-down cell renderer's state: container, grid, row and column indexes,
 * text box and horizontal scroll bar, plus settable control text.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls.Grid {
    public interface IMyGridDropDownCellRenderer {
        GridDropDownContainer DropDownContainer { get; }
        string ControlText { get; set; }
        GridControlBase Grid { get; }
        int RowIndex { get; }
        int ColIndex { get; }
        TextBoxBase TextBox { get; }
        HScrollBar HScrollBar { get; }
    }
}
