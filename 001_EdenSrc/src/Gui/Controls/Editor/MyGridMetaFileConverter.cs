/*
 * Renders a grid's print pages into in-memory metafiles instead of sending them to a printer.
 * GetMetafiles runs the print cycle by hand: OnBeginPrint, then OnPrintPage once per page, each
 * time into a new metafile of imgSize, then OnEndPrint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Prints a grid (GridPrintDocument) into metafiles of one page size instead of a printer:
    /// one metafile per page, for the PDF export of a grid.
    /// </summary>
    public class MyGridMetaFileConverter : GridPrintDocument
    {
        private readonly Size imgSize;

        public MyGridMetaFileConverter(GridControlBase grid, Size imgSize) : base(grid, false)
        {
            this.imgSize = imgSize;
        }

        /// <summary>The grid's pages, each drawn inside the margins of DefaultPageSettings.</summary>
        public List<Metafile> GetMetafiles()
        {
            List<Metafile> pages = new List<Metafile>();
            Rectangle page = new Rectangle(Point.Empty, imgSize);
            Margins m = DefaultPageSettings.Margins;
            // The printable area is imgSize less the margins, with each side kept at least 1. For
            // example, a width of 100 with margins of 60 and 60 gives a width of 1, not -20.
            Rectangle margin = new Rectangle(m.Left, m.Top, Math.Max(1, imgSize.Width - m.Left - m.Right), Math.Max(1, imgSize.Height - m.Top - m.Bottom));
            OnBeginPrint(new PrintEventArgs());
            using (Bitmap reference = new Bitmap(1, 1))
            using (Graphics refGraphics = Graphics.FromImage(reference))
            {
                bool more = true;
                while (more)
                {
                    // The 1x1 bitmap's device context serves only as the reference device for the
                    // new metafile. It is released before the metafile is drawn on.
                    IntPtr hdc = refGraphics.GetHdc();
                    Metafile metafile = new Metafile(hdc, page, MetafileFrameUnit.Pixel, EmfType.EmfPlusDual);
                    refGraphics.ReleaseHdc(hdc);
                    using (Graphics g = Graphics.FromImage(metafile))
                    {
                        PrintPageEventArgs e = new PrintPageEventArgs(g, margin, page, DefaultPageSettings);
                        OnPrintPage(e);
                        // Pages stop when the grid reports no more pages or cancels. The page
                        // drawn on that pass is still added.
                        more = e.HasMorePages && !e.Cancel;
                    }
                    pages.Add(metafile);
                }
            }
            OnEndPrint(new PrintEventArgs());
            return pages;
        }
    }
}
