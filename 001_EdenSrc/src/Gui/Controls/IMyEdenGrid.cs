/*
 * Exposes a grid's cell styles by row and column index, plus cell hints, the current cell and the
 * owning form.
 */
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls {
    public interface IMyEdenGrid {
        GridStyleInfo this[int rowIndex, int colIndex] { get; }
        string GetCellTextHint(int rowIndex, int colIndex);
        GridCurrentCell CurrentCell { get; }
        MyForm MyForm { get; }
    }
}
