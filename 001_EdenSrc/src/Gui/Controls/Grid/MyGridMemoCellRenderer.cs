/*
 * Text-box cell renderer for multi-line text that keeps the row height in step with the text's
 * measured height. Row heights are recomputed as the user types, when Shift+Enter starts a new
 * line, when an edited cell's text is loaded, and when a read-only cell is drawn. While editing,
 * the row can grow or shrink. When drawing outside edit mode, it only grows. Every measurement
 * adds 2 pixels and falls back to 17 when the text measures under one pixel.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridMemoCellRenderer : MyGridTextBoxCellRenderer
    {
        public MyGridMemoCellRenderer(GridControlBase grid, GridCellModelBase cellModel)
            : base(grid, cellModel)
        {
            // Both handlers rely on RowIndex and TextBox of the cell currently being edited.
            TextBox.TextChanged += TextBoxTextChanged;
            TextBox.KeyDown += TextBoxKeyDown;
        }

        void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (Int32)Keys.Enter && e.Shift)
            {
                string text = TextBox.Text;
                // A new line plus a character is appended before measuring, so the height already
                // includes the line Shift+Enter is about to add.
                text += "\n.";
                using (var g = System.Drawing.Graphics.FromHwnd(TextBox.Handle))
                {
                    var size = g.MeasureString(text, TextBox.Font);
                    var height = Grid.Model.RowHeights[RowIndex];
                    // The row is only resized when the measured height differs by more than 5
                    // pixels, which avoids jitter. For example, a measure of 48 against a row of
                    // 17 sets the row to 50, while a measure of 20 against 17 leaves it unchanged.
                    if (Math.Abs(size.Height - height) > 5 && size.Height > 5)
                    {
                        Grid.Model.RowHeights[RowIndex] = (int)(size.Height + 2);
                    }
                    if (size.Height < 1) Grid.Model.RowHeights[RowIndex] = 17;
                }
            }
        }

        private void TextBoxTextChanged(object sender, EventArgs e)
        {
            string text = TextBox.Text;
            // Text ending in a new line is skipped, leaving the height already set by the
            // Shift+Enter handler in place.
            if (text.EndsWith("\n")) return;
            using (var g = System.Drawing.Graphics.FromHwnd(TextBox.Handle))
            {
                var size = g.MeasureString(text, TextBox.Font);
                var height = Grid.Model.RowHeights[RowIndex];
                if (Math.Abs(size.Height - height) > 5 && size.Height > 5)
                {
                    Grid.Model.RowHeights[RowIndex] = (int)(size.Height + 2);
                }
                if (size.Height < 1) Grid.Model.RowHeights[RowIndex] = 17;
            }
        }

        protected override void OnDraw(System.Drawing.Graphics g, System.Drawing.Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            // The cast assumes the grid is a MyGridDataBoundGrid. Outside edit mode the row is
            // enlarged to fit the text but never reduced.
            if (!((MyGridDataBoundGrid)Grid).Panel.ControlPanelController.IsEdit)
            {
                var sizeTextBox = g.MeasureString(style.Text, style.Font.GdipFont);

                if (sizeTextBox.Height > Grid.Model.RowHeights[rowIndex])
                    Grid.Model.RowHeights[rowIndex] = (int)(sizeTextBox.Height + 2);
            }

            base.OnDraw(g, clientRectangle, rowIndex, colIndex, style);
        }

        protected override void InitializeControlText(object controlValue)
        {
            base.InitializeControlText(controlValue);
            // In edit mode with non-empty text, the row is sized to the loaded text. Text ending
            // in a new line instead starts editing through the base and skips the resize.
            if (((MyGridDataBoundGrid)Grid).Panel.ControlPanelController.IsEdit)
                if (!String.IsNullOrEmpty(ControlText))
                {
                    string text = TextBox.Text;
                    if (text.EndsWith("\n"))
                    {
                        base.OnBeginEdit();
                        return;
                    }
                    using (var g = System.Drawing.Graphics.FromHwnd(TextBox.Handle))
                    {
                        var size = g.MeasureString(text, TextBox.Font);
                        var height = Grid.Model.RowHeights[RowIndex];
                        if (Math.Abs(size.Height - height) > 5 && size.Height > 5)
                        {
                            Grid.Model.RowHeights[RowIndex] = (int)(size.Height + 2);
                        }
                        if (size.Height < 1) Grid.Model.RowHeights[RowIndex] = 17;
                    }
                }
        }
    }
}
