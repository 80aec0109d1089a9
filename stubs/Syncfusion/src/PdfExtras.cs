// Stand-in for Syncfusion.Pdf tables, text layout, certificates/signatures and barcodes, written from
// Eden's callers. Drawing goes through the PdfGraphics of Pdf.cs (PDFsharp).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using PdfSharp.Drawing;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Pdf.Graphics
{
    public class PdfLayoutFormat
    {
        /// <summary>
        /// Break is never read in this stub, unlike Syncfusion, where it decides when an element
        /// moves to a new page; only Layout is checked here, by the text element.
        /// </summary>
        public PdfLayoutBreakType Break { get; set; }
        public PdfLayoutType Layout { get; set; }
    }

    public class PdfLayoutResult
    {
        public PdfLayoutResult(PdfPage page, RectangleF bounds) { Page = page; Bounds = bounds; }
        public PdfPage Page { get; }
        public RectangleF Bounds { get; }
    }

    public class EndPageLayoutEventArgs : EventArgs { }
    public class EndTextPageLayoutEventArgs : EndPageLayoutEventArgs
    {
        public EndTextPageLayoutEventArgs(PdfLayoutResult result) { Result = result; }
        public PdfLayoutResult Result { get; }
    }
    public delegate void EndPageLayoutEventHandler(object sender, EndPageLayoutEventArgs e);

    public abstract class PdfLayoutElement { }

    /// <summary>Text laid out in a box, going on to new pages of the same section when it does not fit.</summary>
    public class PdfTextElement : PdfLayoutElement
    {
        public PdfTextElement() { }
        public PdfTextElement(string text, PdfFont font) { Text = text; Font = font; }
        public string Text { get; set; }
        public PdfFont Font { get; set; }
        public PdfBrush Brush { get; set; }
        public PdfStringFormat StringFormat { get; set; }
        public event EndPageLayoutEventHandler EndPageLayout;

        public PdfLayoutResult Draw(PdfPage page, RectangleF bounds, PdfLayoutFormat format)
        {
            var lines = Wrap(Text ?? "", bounds.Width);
            float lh = Font.Height, y = bounds.Y;
            float maxY = bounds.Height > 0 ? bounds.Bottom : page.GetClientSize().Height;
            var start = 0;
            for (int i = 0; i <= lines.Count; i++)
            {
                bool pageFull = i < lines.Count && y + lh > maxY && i > start;
                if (i == lines.Count || pageFull)
                {
                    var block = string.Join("\n", lines.Skip(start).Take(i - start));
                    page.Graphics.DrawString(block, Font, Brush, new RectangleF(bounds.X, bounds.Y, bounds.Width, Math.Max(lh, (i - start) * lh)), StringFormat);
                    var result = new PdfLayoutResult(page, new RectangleF(bounds.X, bounds.Y, bounds.Width, (i - start) * lh));
                    if (i == lines.Count || format == null || format.Layout == PdfLayoutType.OnePage) { EndPageLayout?.Invoke(this, new EndTextPageLayoutEventArgs(result)); return result; }
                    page = page.Section != null ? page.Section.Pages.Add() : page;
                    EndPageLayout?.Invoke(this, new EndTextPageLayoutEventArgs(new PdfLayoutResult(page, result.Bounds)));
                    start = i; y = bounds.Y = 0;
                }
                y += lh;
            }
            return new PdfLayoutResult(page, bounds);
        }

        List<string> Wrap(string text, float width)
        {
            var res = new List<string>();
            foreach (var para in text.Replace("\r", "").Split('\n'))
            {
                var line = "";
                foreach (var w in para.Split(' '))
                {
                    var t = line.Length == 0 ? w : line + " " + w;
                    if (width > 0 && Font.MeasureString(t).Width > width && line.Length > 0) { res.Add(line); line = w; } else line = t;
                }
                res.Add(line);
            }
            return res;
        }
    }

}

namespace Syncfusion.Pdf.Tables
{
    public enum PdfBorderOverlapStyle { Overlap, Inside }

    public class PdfCellStyle
    {
        public PdfCellStyle() { }
        public PdfCellStyle(PdfFont font, PdfBrush fontBrush, PdfPen borderPen) { Font = font; TextBrush = fontBrush; BorderPen = borderPen; }
        public PdfFont Font { get; set; }
        public PdfBrush TextBrush { get; set; }
        public PdfPen BorderPen { get; set; }
        public PdfBrush BackgroundBrush { get; set; }
        public PdfStringFormat StringFormat { get; set; }
    }

    public class PdfLightTableStyle
    {
        public float CellPadding { get; set; }
        public float CellSpacing { get; set; }
        public PdfPen BorderPen { get; set; } = PdfPens.Black;
        /// <summary>
        /// BorderOverlapStyle is never read in this stub, unlike Syncfusion, where it controls how
        /// cell borders meet; every cell's border is simply stroked on its own rectangle.
        /// </summary>
        public PdfBorderOverlapStyle BorderOverlapStyle { get; set; }
        public PdfCellStyle DefaultStyle { get; set; } = new PdfCellStyle(new PdfStandardFont(PdfFontFamily.Helvetica, 8), PdfBrushes.Black, PdfPens.Black);
        public PdfCellStyle AlternateStyle { get; set; }
        /// <summary>
        /// ShowHeader is never read, so this stub never draws a header row, unlike Syncfusion,
        /// which draws the column names as a header when it is set.
        /// </summary>
        public bool ShowHeader { get; set; }
    }

    public class PdfColumn
    {
        public PdfStringFormat StringFormat { get; set; }
        public float Width { get; set; }
    }

    public class PdfColumnCollection : List<PdfColumn> { }

    public class BeginCellLayoutEventArgs : EventArgs
    {
        internal BeginCellLayoutEventArgs(PdfGraphics g, int row, int cell, RectangleF bounds, string value) { Graphics = g; RowIndex = row; CellIndex = cell; Bounds = bounds; Value = value; }
        public PdfGraphics Graphics { get; }
        public int RowIndex { get; }
        public int CellIndex { get; }
        public RectangleF Bounds { get; }
        public string Value { get; }
        public bool Skip { get; set; }
    }
    public class EndCellLayoutEventArgs : EventArgs
    {
        internal EndCellLayoutEventArgs(PdfGraphics g, int row, int cell, RectangleF bounds, string value) { Graphics = g; RowIndex = row; CellIndex = cell; Bounds = bounds; Value = value; }
        public PdfGraphics Graphics { get; }
        public int RowIndex { get; }
        public int CellIndex { get; }
        public RectangleF Bounds { get; }
        public string Value { get; }
    }
    public class BeginRowLayoutEventArgs : EventArgs
    {
        internal BeginRowLayoutEventArgs(int row, PdfCellStyle style) { RowIndex = row; CellStyle = style; }
        public int RowIndex { get; }
        public PdfCellStyle CellStyle { get; set; }
        public int[] ColumnSpanMap { get; set; }
        public float MinimalHeight { get; set; }
    }
    public delegate void BeginCellLayoutEventHandler(object sender, BeginCellLayoutEventArgs args);
    public delegate void EndCellLayoutEventHandler(object sender, EndCellLayoutEventArgs args);
    public delegate void BeginRowLayoutEventHandler(object sender, BeginRowLayoutEventArgs args);

    /// <summary>A table of text cells from a DataTable, a 2-D array or a list of rows, drawn row by row.</summary>
    public class PdfLightTable : PdfLayoutElement
    {
        object dataSource;
        List<string[]> rows = new List<string[]>();
        public PdfLightTableStyle Style { get; } = new PdfLightTableStyle();
        public PdfColumnCollection Columns { get; } = new PdfColumnCollection();
        public event BeginCellLayoutEventHandler BeginCellLayout;
        public event EndCellLayoutEventHandler EndCellLayout;
        public event BeginRowLayoutEventHandler BeginRowLayout;

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                rows = new List<string[]>();
                if (value is DataTable dt) foreach (DataRow r in dt.Rows) rows.Add(r.ItemArray.Select(v => Convert.ToString(v)).ToArray());
                else if (value is Array a && a.Rank == 2) for (int i = 0; i < a.GetLength(0); i++) rows.Add(Enumerable.Range(0, a.GetLength(1)).Select(j => Convert.ToString(a.GetValue(i, j))).ToArray());
                else if (value is IEnumerable e) foreach (var o in e) rows.Add(o is IEnumerable inner && !(o is string) ? inner.Cast<object>().Select(Convert.ToString).ToArray() : new[] { Convert.ToString(o) });
                int n = rows.Count == 0 ? 0 : rows.Max(r => r.Length);
                Columns.Clear();
                for (int i = 0; i < n; i++) Columns.Add(new PdfColumn());
            }
        }

        public void Draw(PdfGraphics g) => Draw(g, PointF.Empty, g.ClientSize.Width, float.MaxValue, null);
        public void Draw(PdfGraphics g, PointF location) => Draw(g, location, g.ClientSize.Width - location.X, float.MaxValue, null);

        /// <summary>Draws the table from location, going on to new pages of the same section when a page is full.</summary>
        public PdfLayoutResult Draw(PdfPage page, PointF location)
        {
            float width = page.GetClientSize().Width - location.X;
            int next = 0;
            RectangleF last = RectangleF.Empty;
            while (true)
            {
                var used = Draw(page.Graphics, location, width, page.GetClientSize().Height, r => next = r, next);
                last = used;
                if (next >= rows.Count || page.Section == null) return new PdfLayoutResult(page, last);
                page = page.Section.Pages.Add();
                location = new PointF(location.X, 0);
            }
        }

        RectangleF Draw(PdfGraphics g, PointF at, float width, float maxHeight, Action<int> stoppedAt, int from = 0)
        {
            int n = Columns.Count;
            if (n == 0) return new RectangleF(at, SizeF.Empty);
            float pad = Style.CellPadding, sp = Style.CellSpacing;
            var cw = Columns.Select(c => c.Width).ToArray();
            float fixedW = cw.Sum(), free = Math.Max(0, width - fixedW - sp * (n + 1));
            int auto = cw.Count(w => w <= 0);
            for (int i = 0; i < n; i++) if (cw[i] <= 0) cw[i] = free / Math.Max(1, auto);
            float y = at.Y + sp;
            int r = from;
            for (; r < rows.Count; r++)
            {
                var baseStyle = Style.AlternateStyle != null && r % 2 == 1 ? Style.AlternateStyle : Style.DefaultStyle;
                var re = new BeginRowLayoutEventArgs(r, baseStyle);
                BeginRowLayout?.Invoke(this, re);
                var style = re.CellStyle ?? baseStyle;
                var font = style.Font ?? Style.DefaultStyle.Font;
                float h = Math.Max(re.MinimalHeight, font.Height + 2 * pad);
                if (y + h > at.Y + maxHeight && r > from) break;
                float x = at.X + sp;
                for (int c = 0; c < n; c++)
                {
                    int span = re.ColumnSpanMap != null && c < re.ColumnSpanMap.Length && re.ColumnSpanMap[c] > 1 ? re.ColumnSpanMap[c] : 1;
                    float w = cw.Skip(c).Take(span).Sum() + sp * (span - 1);
                    var rect = new RectangleF(x, y, w, h);
                    var text = c < rows[r].Length ? rows[r][c] : "";
                    var be = new BeginCellLayoutEventArgs(g, r, c, rect, text);
                    BeginCellLayout?.Invoke(this, be);
                    if (!be.Skip)
                    {
                        if (style.BackgroundBrush != null) g.DrawRectangle(style.BackgroundBrush, rect);
                        var pen = style.BorderPen ?? Style.BorderPen;
                        if (pen != null) g.DrawRectangle(pen, rect);
                        g.DrawString(text, font, style.TextBrush ?? PdfBrushes.Black, RectangleF.Inflate(rect, -pad, -pad), Columns[c].StringFormat ?? style.StringFormat);
                    }
                    EndCellLayout?.Invoke(this, new EndCellLayoutEventArgs(g, r, c, rect, text));
                    x += w + sp; c += span - 1;
                }
                y += h + sp;
            }
            stoppedAt?.Invoke(r);
            return new RectangleF(at.X, at.Y, width, y - at.Y);
        }
    }
}

namespace Syncfusion.Pdf.Security
{
    public enum StoreType { MY, ROOT, CA }

    /// <summary>A certificate with its private key, taken from the user's or machine's store.</summary>
    public class PdfCertificate
    {
        internal X509Certificate2 Certificate { get; }
        public PdfCertificate(X509Certificate2 cert) { Certificate = cert; }

        /// <summary>Finds a certificate by serial number (as bytes, in either byte order) in the store.</summary>
        public static PdfCertificate FindBySerialId(StoreType type, byte[] serial)
        {
            var name = type == StoreType.ROOT ? StoreName.Root : type == StoreType.CA ? StoreName.CertificateAuthority : StoreName.My;
            foreach (var loc in new[] { StoreLocation.CurrentUser, StoreLocation.LocalMachine })
            {
                var store = new X509Store(name, loc);
                try
                {
                    store.Open(OpenFlags.ReadOnly);
                    foreach (var c in store.Certificates)
                    {
                        var s = c.GetSerialNumber();
                        if (s.SequenceEqual(serial) || Enumerable.Reverse(s).SequenceEqual(serial)) return new PdfCertificate(c);
                    }
                }
                catch (System.Security.Cryptography.CryptographicException) { }
                finally { store.Close(); }
            }
            return null;
        }
    }

    /// <summary>Signs the document with the certificate when it is saved (PDFsharp's digital signature).</summary>
    public class PdfSignature
    {
        /// <summary>
        /// page is ignored and the signature gets an empty rectangle, so nothing is placed on that
        /// page, unlike Syncfusion, which adds the signature field to it; name only fills the
        /// contact info and reason.
        /// </summary>
        public PdfSignature(PdfDocument document, PdfPageBase page, PdfCertificate certificate, string name)
        {
            var signer = new PdfSharp.Pdf.Signatures.PdfSharpDefaultSigner(certificate.Certificate, PdfSharp.Pdf.Signatures.PdfMessageDigestType.SHA256);
            PdfSharp.Pdf.Signatures.DigitalSignatureHandler.ForDocument(document.Doc, signer, new PdfSharp.Pdf.Signatures.DigitalSignatureOptions { ContactInfo = name, Reason = name, Rectangle = new XRect(0, 0, 0, 0) });
        }
    }
}

namespace Syncfusion.Pdf.Barcode
{
    /// <summary>A Code 39 barcode drawn as bars.</summary>
    public class PdfCode39Barcode
    {
        static readonly Dictionary<char, string> patterns = new Dictionary<char, string>
        {
            ['0'] = "000110100", ['1'] = "100100001", ['2'] = "001100001", ['3'] = "101100000", ['4'] = "000110001", ['5'] = "100110000", ['6'] = "001110000", ['7'] = "000100101", ['8'] = "100100100", ['9'] = "001100100",
            ['A'] = "100001001", ['B'] = "001001001", ['C'] = "101001000", ['D'] = "000011001", ['E'] = "100011000", ['F'] = "001011000", ['G'] = "000001101", ['H'] = "100001100", ['I'] = "001001100", ['J'] = "000011100",
            ['K'] = "100000011", ['L'] = "001000011", ['M'] = "101000010", ['N'] = "000010011", ['O'] = "100010010", ['P'] = "001010010", ['Q'] = "000000111", ['R'] = "100000110", ['S'] = "001000110", ['T'] = "000010110",
            ['U'] = "110000001", ['V'] = "011000001", ['W'] = "111000000", ['X'] = "010010001", ['Y'] = "110010000", ['Z'] = "011010000", ['-'] = "010000101", ['.'] = "110000100", [' '] = "011000100", ['$'] = "010101000",
            ['/'] = "010100010", ['+'] = "010001010", ['%'] = "000101010", ['*'] = "010010100",
        };
        public float BarHeight { get; set; } = 30;
        const float NarrowBarWidth = 1;
        public string Text { get; set; } = "";

        /// <summary>Draws *TEXT* (start/stop added) with its text below.</summary>
        public void Draw(PdfPageBase page, PointF location)
        {
            var g = page.Graphics;
            float x = location.X, n = NarrowBarWidth, w = n * 3;
            var black = PdfBrushes.Black;
            foreach (var ch in "*" + Text.ToUpperInvariant() + "*")
            {
                if (!patterns.TryGetValue(ch, out var p)) continue;
                for (int i = 0; i < 9; i++)
                {
                    float ew = p[i] == '1' ? w : n;
                    if (i % 2 == 0) g.DrawRectangle(black, new RectangleF(x, location.Y, ew, BarHeight));
                    x += ew;
                }
                x += n;
            }
            g.DrawString(Text, new PdfStandardFont(PdfFontFamily.Helvetica, 8), black, new RectangleF(location.X, location.Y + BarHeight, x - location.X, 10), new PdfStringFormat(PdfTextAlignment.Center, PdfVerticalAlignment.Top));
        }
    }
}
