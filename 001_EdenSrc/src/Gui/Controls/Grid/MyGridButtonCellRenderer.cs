/*
 * Draws grid button cells with its own button painter and, on click, opens a modal editor window
 * for the clicked cell's value. Clicks open the editor only when the panel controller reports edit
 * mode; otherwise they just move the current cell to the clicked row. The renderer owns the
 * painter and the editor, creates both in its constructor and disposes both in Dispose(true).
 */
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls.Grid {
    public class MyGridButtonCellRenderer : GridPushButtonCellRenderer {
        protected MyGridCellButton b;

        public MyGridButtonCellEditor CellEditor { get; private set; }

        public MyGridButtonCellRenderer(GridControlBase grid, GridCellModelBase cellModel)
            : base(grid, cellModel) {
            this.b = new MyGridCellButton(this);
            // One editor per renderer, reused for every click.
            this.CellEditor = new MyGridButtonCellEditor(grid as MyGridDataBoundGrid);
        }

        protected override void OnDrawCellButton(GridCellButton button, Graphics g, int rowIndex, int colIndex, bool bActive, GridStyleInfo style) {
            // Inset one pixel per side so the focus outline drawn at full bounds stays visible;
            // bounds 0,0,20,10 give 1,1,18,8.
            var rect = new Rectangle(button.Bounds.X + 1, button.Bounds.Y + 1, button.Bounds.Width - 2, button.Bounds.Height - 2);

            // Hover is tested before mouse-down, so a pressed button under the cursor draws as
            // Normal.
            if (button.IsHovering(rowIndex, colIndex)) {
                b.DrawButton(g, rect, ButtonState.Normal, style);
            } else if (button.IsMouseDown(rowIndex, colIndex)) {
                b.DrawButton(g, rect, ButtonState.Pushed, style);
            } else {
                b.DrawButton(g, rect, ButtonState.Flat, style);
                // The current-cell outline appears only in the Flat state.
                if (this.Grid.CurrentCell.RowIndex == rowIndex && this.Grid.CurrentCell.ColIndex == colIndex) {
                    g.DrawRectangle(Pens.Black, new Rectangle(button.Bounds.X, button.Bounds.Y, button.Bounds.Width - 1, button.Bounds.Height - 1));
                }
            }
        }

        protected override void OnButtonClicked(int rowIndex, int colIndex, int button) {
            var grid = (MyGridDataBoundGrid)this.Grid;

            // Outside edit mode a click only selects the row and keeps the current column.
            if (!grid.Panel.ControlPanelController.IsEdit) {
                if (grid.CurrentCell.RowIndex != rowIndex) {
                    grid.CurrentCell.MoveTo(GridRangeInfo.Cell(rowIndex, grid.CurrentCell.ColIndex));
                }
                return;
            }

            // In edit mode the row must already be current, or the click is ignored.
            if (grid.CurrentCell.RowIndex != rowIndex) {
                return;
            }

            if (grid.CurrentCell.ColIndex != colIndex) {
                grid.CurrentCell.MoveTo(GridRangeInfo.Cell(rowIndex, colIndex));
            }

            this.CellEditor.Hide();

            var cellValue = grid[rowIndex, colIndex].CellValue;
            var location = Control.MousePosition;
            // The dialog opens 30 pixels below the cursor, in screen coordinates.
            location.Y += 30;

            var field = grid.Binder.ColIndexToField(colIndex);
            var title = grid.GridBoundColumns[field].HeaderText + " ESC - wyjście";

            // The font is replaced only when it differs, so no new Font is created on every click.
            if (this.CellEditor.Font.Name != "Courier New" || this.CellEditor.Font.Size != 8.25F || this.CellEditor.Font.Style != FontStyle.Regular) {
                this.CellEditor.Font = new Font("Courier New", 8.25F, FontStyle.Regular);
            }
            this.CellEditor.Text = title;

            this.CellEditor.InitializeComment(location, System.Convert.ToString(cellValue), rowIndex, colIndex);
            this.CellEditor.Owner = grid.FindForm();
            // ShowDialog blocks until the editor closes.
            this.CellEditor.ShowDialog();
        }

        public void MyPerformClick() {
            // Runs the same click path for the current cell, so code can open the editor without a
            // mouse.
            OnButtonClicked(this.Grid.CurrentCell.RowIndex, this.Grid.CurrentCell.ColIndex, 0);
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                CellEditor.Dispose();
                // The fields are nulled, so the renderer cannot be used after disposal.
                this.CellEditor = null;

                this.b.Dispose();
                this.b = null;
            }
            base.Dispose(disposing);
        }
    }
}
