using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Eden.Src.Utils;
using Syncfusion.GridHelperClasses;
using Syncfusion.Pdf;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls.Grid.Converters
{
    /// <summary>
    /// Exports a grid to PDF, either whole or limited to a cell range. Limiting works by giving
    /// rows and columns outside the range zero size while the grid is drawn.
    /// </summary>
    public class MyGridPDFConverter: GridPDFConverter
    {
        GridRangeInfo exportCellRange;

        public MyGridPDFConverter()
        { }

        public MyGridPDFConverter(bool showHeader, bool showFooter)
            : base(showHeader, showFooter)
        { }

        public void ExportToPdf(string filename, GridControlBase grid)
        {
            ExportToPdf(filename,grid,GridRangeInfo.Empty);
        }


        /// <summary>
        /// Exports the GridControlBase instance to Pdf file.
        /// </summary>
        /// <param name="filename">Filename for the pdf to export.</param>
        /// <param name="grid">GridControlBase instance</param>
        public void ExportToPdf(string filename, GridControlBase grid, GridRangeInfo exportRange)
        {
            // An empty file name is rejected before any document is created.
            if (filename.Length == 0)
            {
                throw new System.Exception("Specify a valid file name to export");

            }
            if (grid is null)
            {
                throw new System.ArgumentNullException("grid");
            }

            PdfDocument doc = new PdfDocument();

            ExportToPdf(doc, grid, exportRange);
            // The document is closed with disposal right after saving, so nothing from it outlives
            // this call.
            doc.Save(filename);
            doc.Close(true);
        }

        /// <summary>
        /// Exports the GridControlBase instance to PdfDocument instance.
        /// </summary>
        /// <param name="pdfDocument">PdfDocument instance.</param>
        /// <param name="grid">GridControlBase instance.</param>
        public void ExportToPdf(PdfDocument pdfDocument, GridControlBase grid, GridRangeInfo exportRange)
        {
            if (pdfDocument is null)
            {
                throw new System.ArgumentNullException("pdfDocument");
            }

            if (grid is null)
            {
                throw new System.ArgumentNullException("grid");
            }

            // The exporting event fires before any section is added. Cancelling it leaves the
            // document untouched.
            PDFExportingEventArgs export = new PDFExportingEventArgs(pdfDocument);
            OnPDFExporting(export);
            if (export.Cancel)
            {
                return;
            }
            else
            {

            try
            {
                #region ApplyExportRange

                // Only a range export resizes rows and columns. Locking window updates keeps the
                // visible grid from repainting with those zero sizes during the export.
                if (!exportRange.IsEmpty)
                {
                    // Lock grid updates during grid is swapped between render and print
                    NativeMethods.LockWindowUpdate(grid.Handle);

                    // Adding event handler for gettig the header and footer space Height
                    grid.Model.QueryRowHeight += new GridRowColSizeEventHandler(Model_QueryRowHeight);
                    grid.Model.QueryColWidth += new GridRowColSizeEventHandler(Model_QueryColWidth);

                    // Validate ExportRangeCelInfo.
                    exportCellRange = exportRange.ExpandRange(grid.Model.Rows.HeaderCount + 1, grid.Model.Cols.HeaderCount + 1, grid.Model.RowCount, grid.Model.ColCount);
                }

                #endregion

                PdfSection topSection = export.PdfDocument.Sections.Add();

                topSection.PageSettings.Margins = Margins;
                topSection.Pages.Add();

                // Draw the header and footer to PDF document.
                DrawHeaderFooter(export.PdfDocument, ShowHeader, ShowFooter);
                // Get the size of page excluding template (which is our client area to draw)
                SizeF clientSize = topSection.Pages[0].GetClientSize();

                // Convert PointF to Pixel.
                Size imgSize = PointToPixelConverter(clientSize);

                // List to hold Metafile instances, so that they can be later used for printing.
                List<Metafile> metafiles = DrawGridToMetafiles(grid, imgSize);

                // Adding Pages for each metafiles
                for (int i = 1; i < metafiles.Count; i++)
                {
                    // Adding pages to print the image to the page
                    topSection.Pages.Add();
                }

                // Convert from Metafile to PdfTemplate and print it to PDF.
                ConvertMetafilesToPdf(metafiles, topSection);

                metafiles = null;
                PDFExportedEventArgs exported = new PDFExportedEventArgs(export.PdfDocument);
                OnPDFExported(exported);
            }//*** eof try ***
            finally
            {
                // Runs even if drawing throws. Handlers are removed by fresh delegates, which
                // compare equal to the subscribed ones by target and method. The unlock and
                // refresh bring the grid back to normal sizes.
                if (!exportRange.IsEmpty)
                {
                    grid.Model.QueryRowHeight -= new GridRowColSizeEventHandler(Model_QueryRowHeight);
                    grid.Model.QueryColWidth -= new GridRowColSizeEventHandler(Model_QueryColWidth);

                    NativeMethods.LockWindowUpdate(System.IntPtr.Zero);
                    grid.Refresh();
                }
            }//*** eof finally ***
            }//*** eof else ***
        }//*** eof method ***

        /// <summary>
        /// Grid Model QueryRowHeight Event
        /// </summary>
        /// <param name="sender">GridSender</param>
        /// <param name="e">GridRowColSizeEventArgs</param>
        private void Model_QueryRowHeight(object sender, GridRowColSizeEventArgs e)
        {
            GridModel Sender = sender as GridModel;

            // Header rows keep their height so headers are still printed. Rows outside the range
            // get zero height, and Handled makes the grid use it.
            if (e.Index > Sender.Rows.HeaderCount && (e.Index < exportCellRange.Top || e.Index > exportCellRange.Bottom))
            {
                e.Size = 0;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Grid Model QueryColWidth Event
        /// </summary>
        /// <param name="sender">GridSender</param>
        /// <param name="e">GridRowColSizeEventArgs</param>
        private void Model_QueryColWidth(object sender, GridRowColSizeEventArgs e)
        {
            GridModel Sender = sender as GridModel;

            // Same rule for columns: header columns stay, and columns outside the range get zero
            // width.
            if (e.Index > Sender.Cols.HeaderCount && (e.Index < exportCellRange.Left || e.Index > exportCellRange.Right))
            {
                e.Size = 0;
                e.Handled = true;
            }

        }

        /// <summary>
        /// Draws the Grid To Metafiles.
        /// </summary>
        /// <param name="grid">GridControlBase instance.</param>
        /// <param name="imgSize">Image size.</param>
        /// <returns>Metafile list collection.</returns>
        protected List<Metafile> DrawGridToMetafiles(GridControlBase grid, Size imgSize)
        {
            // The image size is already the client area inside the section margins, so the
            // metafile pages get no margin of their own.
            MyGridMetaFileConverter converter = new MyGridMetaFileConverter(grid, imgSize);
          
            converter.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            return (converter.GetMetafiles());
        }
    } // *** eof class MyGridPDFConverter ***
} // *** eof namespace ***
