/*
 * Prints Text over pages: each page measures how many characters fit whole-lined in the margins,
 * draws them and moves the shared offset on, which OnBeginPrint resets so each print job starts
 * from the beginning.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Prints a plain text in one font, wrapped to the margins, on as many pages as it takes.
    /// </summary>
    public class MultipadPrintDocument : PrintDocument
    {
        /// <summary>
        /// Index in Text of the first character not yet printed.
        /// </summary>
        private int offset;

        public string Text { get; set; } = string.Empty;

        public Font Font { get; set; } = new Font("Arial", 10f);

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            offset = 0;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            string rest = (Text ?? string.Empty).Substring(offset);
            RectangleF area = e.MarginBounds;
            StringFormat format = new StringFormat(StringFormatFlags.LineLimit);
            int chars, lines;
            // With LineLimit, chars counts only the lines that fit completely in the area.
            e.Graphics.MeasureString(rest, Font, area.Size, format, out chars, out lines);
            e.Graphics.DrawString(rest.Substring(0, chars), Font, Brushes.Black, area, format);
            offset += chars;
            // When no character fits, chars is 0 and printing stops instead of adding empty pages.
            e.HasMorePages = chars > 0 && offset < (Text ?? string.Empty).Length;
        }
    }
}
