/*
 * Custom painting for a data-bound grid. A style-preparation handler recolors columns 5 through
 * 32. A cell-drawn handler adds overlays after each cell is painted, based on the current cell,
 * the panel's edit and lock state, per-column parameters and a dictionary of cell errors. It draws
 * a gradient and state icon in the current row's header, red tints and icons for rows with errors,
 * lock icons on read-only column headers, row numbers and a memo separator line. A gradient brush
 * is kept in fields and reused until the header cell's bounds change.
 */
namespace Eden.Src.Gui.Controls
{
    using Syncfusion.Windows.Forms.Grid;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using Syncfusion.Collections;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using Syncfusion.Drawing;
    using System.Data.SqlClient;

    public partial class MyGridDataBoundGrid : GridDataBoundGrid, IMyEdenGrid
    {
        /// <summary>
        /// Columns 5..32 map to bzKolor indexes 0..27, so column 7 takes bzKolor[2] in data rows.
        /// In the header row they alternate by offset: even offsets are Gainsboro and odd ones are
        /// LightSteelBlue, so column 6 (offset 1) is LightSteelBlue.
        /// </summary>
        private void MyGridDataBoundGrid_PrepareViewStyleInfoPL4(object sender, GridPrepareViewStyleInfoEventArgs e)
        {
            _ = e.ColIndex;
            if (e.ColIndex >= 5 && e.ColIndex <= 32 && e.RowIndex > 0)
            {
                // bzKolor needs at least 28 entries, because column 32 reads index 27.
                Color bzKol = bzKolor[e.ColIndex - 5];
                e.Style.BackColor = bzKol;
            }

            if (e.ColIndex >= 5 && e.ColIndex <= 32 && e.RowIndex == 0)
            {
                if ((e.ColIndex - 5) % 2 == 0)
                {
                    e.Style.BackColor = Color.Gainsboro;

                }

                else
                {
                    e.Style.BackColor = Color.LightSteelBlue;
                }




            }
        }


        /// <summary>
        /// Runs after a cell has been painted, so everything here draws on top of its normal
        /// content. Each region tests its own row and column conditions, so one cell can receive
        /// several overlays.
        /// </summary>
        private void MyGridDataBoundGrid_CellDrawn(object sender, GridDrawCellEventArgs e)
        {
            #region Wyrysowanie dolnego gradienta w nagłówku
            // Applies only to the row header (column 0) of the current data row.
            if (e.RowIndex == CurrentCell.RowIndex && e.RowIndex > 0 && e.ColIndex == 0)
            {
                #region draw footer
                // Wizualny bajer
                if (cellDrawnBrush == null || cellDrawnBounds != e.Bounds)
                {
                    // The brush is rebuilt only when it is missing or the header bounds changed,
                    // because its gradient is tied to cellDrawnRect. The old brush is disposed
                    // before being replaced.
                    cellDrawnBounds = e.Bounds;
                    // The right edge is pulled in by one pixel.
                    cellDrawnRect = Rectangle.FromLTRB(e.Bounds.Left, e.Bounds.Top, e.Bounds.Right - 1, e.Bounds.Bottom);

                    if (cellDrawnBrush != null)
                    {
                        cellDrawnBrush.Dispose();
                        cellDrawnBrush = null;
                    }
                    cellDrawnBrush = new LinearGradientBrush(cellDrawnRect, BACKGROUND_COLOR_H2, BACKGROUND_COLOR_H1, LinearGradientMode.Horizontal);
                }

                // The gradient is filled only while colorCol2 is zero or negative; the white line
                // and the icon are drawn either way.
                if (colorCol2 <= 0)
                {
                    e.Graphics.FillRectangle(cellDrawnBrush, cellDrawnRect);
                }
                // Uses fixed x and y values of 0 instead of e.Bounds.Left and e.Bounds.Top.
                e.Graphics.DrawLine(Pens.White, 0, 0, 0, e.Bounds.Bottom);

                cellDrawnRect.Offset(0, 0);
                #region strzałeczki edycji
                // Edit mode shows "edycja"; otherwise a focused grid shows "next1", and an
                // unfocused one shows "tar" in black.
                if (Panel.ControlPanelController.IsEdit == true)
                {
                    PaintIcon(e.Graphics, cellDrawnRect, Point.Empty, (Bitmap)DalvofenPar.GetImage("edycja"), Color.Red);
                }
                else if (this.Focused)
                {
                    PaintIcon(e.Graphics, cellDrawnRect, Point.Empty, (Bitmap)DalvofenPar.GetImage("next1"), Color.Red);
                }
                else
                {
                    PaintIcon(e.Graphics, cellDrawnRect, Point.Empty, (Bitmap)DalvofenPar.GetImage("tar"), Color.Black);
                }
                #endregion

                #endregion
            }
            #endregion

            #region Wyrysowanie błędu wiersza
            // A string in the row header's style Tag marks that row as having an error.
            if (e.RowIndex >= 1 && e.RowIndex <= Model.RowCount && e.ColIndex == 0)
            {
                if (e.Style.Tag is string)
                {
                    // Podświetl wiersze, które mają błąd
                    Brush brush = new SolidBrush(Color.FromArgb(64, Color.Red));
                    // Alpha 64 gives a translucent red over the header.
                    e.Graphics.FillRectangle(brush, e.Bounds);
                    brush.Dispose();

                    try
                    {
                        // Błąd. Dorysowanie ikony błędu
                        Rectangle rect = Rectangle.FromLTRB(e.Bounds.Right - 15, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom);
                        // The icon sits in the rightmost 15 pixels, moved 2 pixels left. Any
                        // exception from the image lookup or painting is swallowed, so the rest of
                        // the drawing still runs.
                        rect.Offset(-2, 0);
                        PaintIcon(e.Graphics, rect, Point.Empty, (Bitmap)DalvofenPar.GetImage("error"), Color.Red);
                    }
                    catch { }
                }
            }


            #endregion

            #region Wyrysowanie kłódek

            // Column indexes are one-based against GridBoundColumns, because column 0 is the row
            // header.
            if (e.RowIndex == 0 && e.ColIndex > 0 && e.ColIndex <= GridBoundColumns.Count)
            {
                string text = GridBoundColumns[e.ColIndex - 1].MappingName;
                ColumnParams columnParams;
                // Columns without an entry in PanelParams.Columns get no lock icon.
                if (Panel.PanelParams.Columns.TryGetValue(text, out columnParams))
                {
                    if (columnParams.ReadOnly || !columnParams.Enabled)
                    {
                        try
                        {
                            // Kolumna jest ReadOnly. Dorysowanie czerwonego klucza
                            Rectangle rect = Rectangle.FromLTRB(e.Bounds.Right - 20, e.Bounds.Bottom - 10, e.Bounds.Right, e.Bounds.Bottom);
                            // The key icon fills a 20 by 10 area in the header's bottom-right
                            // corner, moved 2 pixels left.
                            rect.Offset(-2, 0);
                            PaintIcon(e.Graphics, rect, Point.Empty, (Bitmap)DalvofenPar.GetImage("key"), Color.Red);
                        }
                        catch { }
                    }
                }
            }



            if (e.RowIndex == 0 && e.ColIndex == 0)
            {
                // The read-only icon shows when the lock is set, or when insert, update and delete
                // are all disabled.
                if (Panel.ControlPanelController.ControlPanelLockController.Blokada == true || (!Panel.ControlPanelController.EnableInsert && !Panel.ControlPanelController.EnableUpdate && !Panel.ControlPanelController.EnableDelete))
                {
                    try
                    {
                        // Blokada lub brak uprawnień do zmian. Dorysowanie ikony tylko do odczytu
                        Rectangle rect = Rectangle.FromLTRB(e.Bounds.Left, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom);
                        rect.Offset(-2, 0);
                        PaintIcon(e.Graphics, rect, Point.Empty, (Bitmap)DalvofenPar.GetImage("bf_readonly"), Color.Red);
                    }
                    catch { }
                }
            }
            #endregion

            #region Wyrysowanie prostokąta głównego

            // Wyrysowanie czarnej linii na górze i dole bieżącego wiersza

            if (e.RowIndex == CurrentCell.RowIndex && Panel.ControlPanelController.IsEdit == true
                    && e.ColIndex > 0
                    && e.ColIndex != CurrentCell.ColIndex)
            {
                // In edit mode, every cell of the current row except the current cell's column
                // gets a top line and a line two pixels above its bottom.
                Pen pen = Pens.Black;
                e.Graphics.DrawLine(pen, e.Bounds.Left, e.Bounds.Top, e.Bounds.Left + e.Bounds.Width, e.Bounds.Top);
                e.Graphics.DrawLine(pen, e.Bounds.Left, e.Bounds.Top + e.Bounds.Height - 2, e.Bounds.Left + e.Bounds.Width, e.Bounds.Top + e.Bounds.Height - 2);
            }

            #endregion

            #region Wyrysowanie piktogramu błędu dla wyrażeń walidacyjnych dostarczanych z programu

            if (Panel.ControlPanelController.IsEdit == true && e.RowIndex > 0
                    && e.ColIndex > 0)
            {
                // Skips the current cell's column while the grid has focus. Errors are looked up
                // by "row,col" keys, for example "3,2".
                if (CurrentCell.ColIndex != e.ColIndex || !HasControlFocus)
                {
                    string errorString;
                    if (CellErrors.TryGetValue((e.RowIndex.ToString() + "," + e.ColIndex.ToString()), out errorString))
                        e.Graphics.DrawIcon(SystemIcons.Error, new Rectangle(e.Bounds.X + e.Bounds.Width - e.Bounds.Height, e.Bounds.Y, e.Bounds.Height, e.Bounds.Height));
                }
            }
            #endregion

            #region Numery lp.rec.
            if (Panel.PanelParams.LpRec && e.RowIndex != CurrentCell.RowIndex && e.RowIndex > 0 && e.ColIndex == 0)
            {
                // The current row is skipped here because its header shows the state icon instead.
                e.Graphics.DrawString(e.RowIndex.ToString(), this.Font, Brushes.Black, e.Bounds.X, (float)e.Bounds.Y);
            }
            #endregion

            #region Dorysowanie pionowej kreski oddzielajacej wartość od eluksacji dla kolumny
            if (e.RowIndex >= 0 && e.ColIndex > 0 && e.ColIndex <= GridBoundColumns.Count)
            {
                string name = GridBoundColumns[e.ColIndex - 1].MappingName;
                // This uses the indexer instead of TryGetValue, so it assumes every bound column's
                // mapping name is present in Columns.
                if (Panel.PanelParams.Columns[name].ClassName == "Memo" && Panel.PanelParams.Columns[name].LengthLabel > 0)
                {
                    // The line is drawn LengthLabel pixels from the cell's left edge, only if that
                    // offset fits inside the cell. For example, LengthLabel 40 with a width of 120
                    // draws at Left+40.
                    if (Panel.PanelParams.Columns[name].LengthLabel < e.Bounds.Width)
                    {
                        Pen pen = Pens.Green;
                        e.Graphics.DrawLine(pen, e.Bounds.Left + Panel.PanelParams.Columns[name].LengthLabel, e.Bounds.Top, e.Bounds.Left + Panel.PanelParams.Columns[name].LengthLabel, e.Bounds.Bottom);
                    }
                }
            }
            #endregion


        }

        /// <summary>
        /// All icon drawing in this file goes through here. While pdfExport is true, icons are
        /// skipped, but fills, lines and text are still drawn.
        /// </summary>
        private void PaintIcon(Graphics g, Rectangle rect, Point p, Bitmap bmp, Color color)
        {
            if (!pdfExport)
                ICON_PAINT.PaintIcon(g, rect, p, bmp, color);
        }
    }
}
