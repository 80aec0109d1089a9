// Stand-in for Syncfusion.Pdf (documents, sections, pages, graphics, fonts, brushes, pens, images,
// templates, security, loaded documents), written from Eden's callers. The work is handed on to
// PDFsharp: each page's drawing goes to an XGraphics of a PDFsharp page, header/footer templates are
// replayed on every page at save time. Units are points.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Fonts;
using Syncfusion.Pdf.Graphics;
using Sharp = PdfSharp.Pdf;

namespace Syncfusion.Pdf
{
    public enum PdfCompressionLevel { None, BestSpeed, Normal, Best }
    public enum PdfPageOrientation { Portrait, Landscape }
    [Flags] public enum PdfPermissionsFlags { Default = 0, Print = 4, EditContent = 8, CopyContent = 16, EditAnnotations = 32, FillFields = 256, AccessibilityCopyContent = 512, AssembleDocument = 1024, FullQualityPrint = 2048 }
    public enum PdfEncryptionKeySize { Key40Bit, Key128Bit, Key256Bit }

    public static class PdfPageSize
    {
        public static readonly SizeF A0 = new SizeF(2380, 3368), A1 = new SizeF(1684, 2380), A2 = new SizeF(1190, 1684), A3 = new SizeF(842, 1190), A4 = new SizeF(595, 842), A5 = new SizeF(421, 595), Letter = new SizeF(612, 792);
    }

    public class PdfPageSettings
    {
        public SizeF Size { get; set; } = PdfPageSize.A4;
        public PdfPageOrientation Orientation { get; set; }
        public PdfMargins Margins { get; set; } = new PdfMargins { All = 40 };
        /// <summary>The page size as laid out: landscape puts the long side across.</summary>
        public SizeF Oriented => Orientation == PdfPageOrientation.Landscape ? new SizeF(Math.Max(Size.Width, Size.Height), Math.Min(Size.Width, Size.Height)) : Size;
        public float Width => Oriented.Width;
        public float Height => Oriented.Height;
        internal PdfPageSettings Clone() => new PdfPageSettings { Size = Size, Orientation = Orientation, Margins = new PdfMargins { Left = Margins.Left, Top = Margins.Top, Right = Margins.Right, Bottom = Margins.Bottom } };
    }

    public class PdfSecurity
    {
        public PdfPermissionsFlags Permissions { get; set; } = PdfPermissionsFlags.Print | PdfPermissionsFlags.EditContent | PdfPermissionsFlags.CopyContent | PdfPermissionsFlags.FullQualityPrint;
        public string UserPassword { get; set; }
        public string OwnerPassword { get; set; }
        /// <summary>
        /// KeySize is never read in this stub, so the chosen key length has no effect on the
        /// encryption, unlike Syncfusion.
        /// </summary>
        public PdfEncryptionKeySize KeySize { get; set; }
        public void SetPermissions(PdfPermissionsFlags flags) => Permissions |= flags;
        /// <summary>
        /// Only the Print, FullQualityPrint, EditContent and CopyContent flags reach PDFsharp here.
        /// EditAnnotations, FillFields, AccessibilityCopyContent and AssembleDocument are dropped,
        /// unlike Syncfusion, which writes them into the encrypted file.
        /// </summary>
        internal void Apply(Sharp.PdfDocument doc)
        {
            if (string.IsNullOrEmpty(UserPassword) && string.IsNullOrEmpty(OwnerPassword)) return;
            var s = doc.SecuritySettings;
            if (!string.IsNullOrEmpty(UserPassword)) s.UserPassword = UserPassword;
            s.OwnerPassword = string.IsNullOrEmpty(OwnerPassword) ? UserPassword : OwnerPassword;
            s.PermitPrint = (Permissions & PdfPermissionsFlags.Print) != 0;
            s.PermitFullQualityPrint = (Permissions & PdfPermissionsFlags.FullQualityPrint) != 0;
            s.PermitModifyDocument = (Permissions & PdfPermissionsFlags.EditContent) != 0;
            s.PermitExtractContent = (Permissions & PdfPermissionsFlags.CopyContent) != 0;
        }
    }

    /// <summary>What documents built and loaded have in common: PDFsharp's document, saving, merging, security.</summary>
    public abstract class PdfDocumentBase
    {
        internal Sharp.PdfDocument Doc;
        public PdfSecurity Security { get; } = new PdfSecurity();
        public PdfCompressionLevel Compression { get; set; } = PdfCompressionLevel.Normal;
        internal abstract void Flush();

        public void Save(string path) { using (var f = File.Create(path)) Save(f); }
        public void Save(Stream stream)
        {
            Flush();
            Security.Apply(Doc);
            // Only None versus any other level matters in this stub: every other level turns on
            // PDFsharp's content-stream compression the same way, whereas Syncfusion compresses at
            // the chosen level.
            Doc.Options.CompressContentStreams = Compression != PdfCompressionLevel.None;
            Doc.Save(stream, false);
        }

        /// <summary>
        /// In this stub Close only finishes page drawing and stamps the templates. The completely
        /// flag is ignored and nothing is released, unlike Syncfusion, where Close releases the
        /// document.
        /// </summary>
        public void Close(bool completely) { Flush(); }

        /// <summary>Appends every page of the given PDF files to dest.</summary>
        public static PdfDocumentBase Merge(PdfDocumentBase dest, string[] files)
        {
            foreach (var f in files)
            {
                if (!File.Exists(f)) continue;
                using (var src = PdfSharp.Pdf.IO.PdfReader.Open(f, Sharp.IO.PdfDocumentOpenMode.Import))
                    foreach (var p in src.Pages) dest.ImportPage(p);
            }
            return dest;
        }

        internal virtual void ImportPage(Sharp.PdfPage p) => Doc.AddPage(p);
    }

    /// <summary>The document's header/footer and stamps, drawn on every page.</summary>
    public class PdfDocumentTemplate
    {
        public PdfPageTemplateElement Top { get; set; }
        public PdfPageTemplateElement Bottom { get; set; }
        public List<PdfPageTemplateElement> Stamps { get; } = new List<PdfPageTemplateElement>();
    }

    /// <summary>A new PDF document made of sections of pages.</summary>
    public class PdfDocument : PdfDocumentBase
    {
        public PdfDocument() { Doc = new Sharp.PdfDocument(); Pages = new PdfDocumentPageCollection(this); Sections = new PdfSectionCollection(this); }
        public PdfPageSettings PageSettings { get; set; } = new PdfPageSettings();
        public PdfDocumentPageCollection Pages { get; }
        public PdfSectionCollection Sections { get; }
        public PdfDocumentTemplate Template { get; } = new PdfDocumentTemplate();
        internal readonly List<PdfPage> AllPages = new List<PdfPage>();
        internal PdfSection DefaultSection;

        public static PdfDocument Merge(PdfDocument dest, string[] files) { PdfDocumentBase.Merge(dest, files); return dest; }

        internal override void ImportPage(Sharp.PdfPage p) { var np = Doc.AddPage(p); AllPages.Add(new PdfPage(this, null, np)); }

        internal PdfPage NewPage(PdfSection section)
        {
            var s = (section?.PageSettings ?? PageSettings).Oriented;
            var sp = Doc.AddPage();
            sp.Width = XUnit.FromPoint(s.Width); sp.Height = XUnit.FromPoint(s.Height);
            var p = new PdfPage(this, section, sp);
            AllPages.Add(p);
            return p;
        }

        /// <summary>Closes the pages' drawing and draws the templates on each page.</summary>
        internal override void Flush()
        {
            int n = AllPages.Count;
            for (int i = 0; i < n; i++)
            {
                var p = AllPages[i];
                if (!p.Stamped)
                {
                    var ctx = new PdfPageContext { PageNumber = i + 1, PageCount = n };
                    var m = p.Settings.Margins;
                    var size = p.Settings.Oriented;
                    var g = p.Graphics;
                    float ox = p.Origin.X, oy = p.Origin.Y;
                    if (Template.Top != null) g.Replay(Template.Top, m.Left - ox, m.Top - oy, ctx);
                    if (Template.Bottom != null) g.Replay(Template.Bottom, m.Left - ox, size.Height - m.Bottom - Template.Bottom.Height - oy, ctx);
                    foreach (var st in Template.Stamps) g.Replay(st, st.Location.X - ox, st.Location.Y - oy, ctx);
                    p.Stamped = true;
                }
                p.CloseGraphics();
            }
        }
    }

    public class PdfDocumentPageCollection
    {
        readonly PdfDocument doc;
        internal PdfDocumentPageCollection(PdfDocument d) { doc = d; }
        public PdfPage Add() { if (doc.DefaultSection == null) doc.DefaultSection = doc.Sections.Add(); return doc.DefaultSection.Pages.Add(); }
        public int Count => doc.AllPages.Count;
        public PdfPage this[int index] => doc.AllPages[index];
    }

    public class PdfSectionCollection : List<PdfSection>
    {
        readonly PdfDocument doc;
        internal PdfSectionCollection(PdfDocument d) { doc = d; }
        public PdfSection Add() { var s = new PdfSection(doc); base.Add(s); return s; }
    }

    public class PdfSection
    {
        internal PdfSection(PdfDocument doc) { Document = doc; PageSettings = doc.PageSettings.Clone(); Pages = new PdfSectionPageCollection(this); }
        internal PdfDocument Document { get; }
        public PdfPageSettings PageSettings { get; set; }
        public PdfSectionPageCollection Pages { get; }
    }

    public class PdfSectionPageCollection
    {
        readonly PdfSection section;
        readonly List<PdfPage> pages = new List<PdfPage>();
        internal PdfSectionPageCollection(PdfSection s) { section = s; }
        public PdfPage Add() { var p = section.Document.NewPage(section); pages.Add(p); return p; }
        public int Count => pages.Count;
        public PdfPage this[int index] => pages[index];
    }

    /// <summary>A page; its Graphics draws into the client area inside margins and header.</summary>
    public class PdfPageBase
    {
        internal Sharp.PdfPage Page;
        internal PdfGraphics graphics;
        internal bool Stamped;
        internal PdfPageBase(Sharp.PdfPage p) { Page = p; }
        internal virtual PdfPageSettings Settings => new PdfPageSettings { Size = new SizeF((float)Page.Width.Point, (float)Page.Height.Point), Margins = new PdfMargins() };
        internal virtual PointF Origin => PointF.Empty;
        public SizeF Size => new SizeF((float)Page.Width.Point, (float)Page.Height.Point);
        public PdfGraphics Graphics
        {
            get
            {
                if (graphics == null)
                {
                    graphics = new PdfGraphics(XGraphics.FromPdfPage(Page, XGraphicsPdfPageOptions.Append), Size);
                    graphics.Gfx.TranslateTransform(Origin.X, Origin.Y);
                }
                return graphics;
            }
        }
        internal void CloseGraphics() { graphics?.Gfx?.Dispose(); graphics = null; }
        public virtual SizeF GetClientSize() => Size;
        internal Func<byte[]> SourceBytes;
        /// <summary>The page as a template to draw on another page (read back from its document's PDF).</summary>
        public PdfTemplate CreateTemplate()
        {
            var form = XPdfForm.FromStream(new MemoryStream(SourceBytes()));
            form.PageNumber = Page.Owner.Pages.Cast<Sharp.PdfPage>().ToList().IndexOf(Page) + 1;
            return new PdfTemplate(form, Size);
        }
    }

    public class PdfPage : PdfPageBase
    {
        readonly PdfDocument doc;
        internal PdfSection Section;
        internal PdfPage(PdfDocument d, PdfSection s, Sharp.PdfPage p) : base(p) { doc = d; Section = s; if (s == null) Stamped = true; SourceBytes = () => { var ms = new MemoryStream(); d.Save(ms); return ms.ToArray(); }; }
        internal override PdfPageSettings Settings => Section?.PageSettings ?? doc?.PageSettings ?? base.Settings;
        internal override PointF Origin => Section == null ? PointF.Empty : new PointF(Settings.Margins.Left, Settings.Margins.Top + (doc.Template.Top?.Height ?? 0));
        public override SizeF GetClientSize()
        {
            if (Section == null) return Size;
            var m = Settings.Margins; var s = Settings.Oriented;
            return new SizeF(s.Width - m.Left - m.Right, s.Height - m.Top - m.Bottom - (doc.Template.Top?.Height ?? 0) - (doc.Template.Bottom?.Height ?? 0));
        }
    }

    internal class PdfPageContext { public int PageNumber; public int PageCount; }

    /// <summary>Chooses font files for PDFsharp from the system's font folders.</summary>
    internal class SystemFontResolver : IFontResolver
    {
        static readonly object gate = new object();
        static List<string> files;
        internal static void Install()
        {
            lock (gate)
            {
                if (GlobalFontSettings.FontResolver != null) return;
                try { GlobalFontSettings.FontResolver = new SystemFontResolver(); } catch (InvalidOperationException) { }
            }
        }

        static List<string> Files()
        {
            if (files != null) return files;
            var dirs = new[] { Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "/usr/share/fonts", "/usr/local/share/fonts", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts"), "/Library/Fonts", "/System/Library/Fonts" };
            files = dirs.Where(d => !string.IsNullOrEmpty(d) && Directory.Exists(d))
                .SelectMany(d => Directory.EnumerateFiles(d, "*.*", SearchOption.AllDirectories))
                .Where(f => f.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase)).ToList();
            return files;
        }

        static readonly Dictionary<string, string[]> alias = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            ["helvetica"] = new[] { "arial", "liberationsans", "dejavusans" },
            ["arial"] = new[] { "arial", "liberationsans", "dejavusans" },
            ["tahoma"] = new[] { "tahoma", "dejavusans" },
            ["verdana"] = new[] { "verdana", "dejavusans" },
            ["timesroman"] = new[] { "times", "liberationserif", "dejavuserif" },
            ["timesnewroman"] = new[] { "times", "liberationserif", "dejavuserif" },
            ["courier"] = new[] { "cour", "liberationmono", "dejavusansmono" },
            ["couriernew"] = new[] { "cour", "liberationmono", "dejavusansmono" },
        };

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            var key = (familyName ?? "").Replace(" ", "").ToLowerInvariant();
            var names = (alias.TryGetValue(key, out var a) ? a : new[] { key }).Concat(new[] { "dejavusans", "liberationsans", "arial" });
            foreach (var n in names)
            {
                var cands = Files().Where(f => Path.GetFileNameWithoutExtension(f).Replace("-", "").Replace("_", "").ToLowerInvariant().StartsWith(n)).ToList();
                if (cands.Count == 0) continue;
                string Pick(Func<string, bool> ok) => cands.FirstOrDefault(f => ok(Path.GetFileNameWithoutExtension(f).ToLowerInvariant()));
                bool IsB(string s) => s.Contains("bold") || s.EndsWith("bd") || s.EndsWith("bi");
                bool IsI(string s) => s.Contains("italic") || s.Contains("oblique") || s.EndsWith("i") && !s.EndsWith("bi") || s.EndsWith("bi");
                bool Plain(string s) => !IsB(s) && !IsI(s) && !s.Contains("condensed") && !s.Contains("light") && !s.Contains("mono") == !n.Contains("mono");
                var f = Pick(s => IsB(s) == bold && IsI(s) == italic && !s.Contains("condensed") && !s.Contains("light")) ?? Pick(s => IsB(s) == bold && !s.Contains("condensed")) ?? Pick(Plain) ?? cands[0];
                return new FontResolverInfo(f);
            }
            return null;
        }

        public byte[] GetFont(string faceName) => File.ReadAllBytes(faceName);
    }
}

namespace Syncfusion.Pdf.Graphics
{
    public enum PdfFontFamily { Helvetica, Courier, TimesRoman, Symbol, ZapfDingbats }
    [Flags] public enum PdfFontStyle { Regular = 0, Bold = 1, Italic = 2, Underline = 4, Strikeout = 8 }
    public enum PdfTextAlignment { Left, Center, Right, Justify }
    public enum PdfVerticalAlignment { Top, Middle, Bottom }
    public enum PdfGraphicsUnit { Centimeter, Pica, Pixel, Point, Inch, Document, Millimeter }
    public enum PdfImageType { Bitmap, Metafile }
    public enum PdfExtend { None, Start, End, Both }
    public enum PdfLayoutType { Paginate, OnePage }
    public enum PdfLayoutBreakType { FitPage, FitElement, FitColumnsToPage }

    public class PdfMargins
    {
        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }
        public float All { set { Left = Top = Right = Bottom = value; } }
    }

    /// <summary>A font given to PDFsharp by family name, size and style.</summary>
    public abstract class PdfFont
    {
        protected PdfFont(string family, float size, PdfFontStyle style)
        {
            Syncfusion.Pdf.SystemFontResolver.Install();
            Size = size; Style = style;
            var st = ((style & PdfFontStyle.Bold) != 0 ? XFontStyleEx.Bold : 0) | ((style & PdfFontStyle.Italic) != 0 ? XFontStyleEx.Italic : 0) | ((style & PdfFontStyle.Underline) != 0 ? XFontStyleEx.Underline : 0) | ((style & PdfFontStyle.Strikeout) != 0 ? XFontStyleEx.Strikeout : 0);
            XFont = new XFont(family, size, st);
        }
        internal XFont XFont { get; }
        public float Size { get; }
        public PdfFontStyle Style { get; }
        public float Height => (float)XFont.GetHeight();
        public SizeF MeasureString(string text) { using (var g = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards)) { var s = g.MeasureString(text ?? "", XFont); return new SizeF((float)s.Width, (float)s.Height); } }
    }

    public class PdfStandardFont : PdfFont
    {
        public PdfStandardFont(PdfFontFamily family, float size) : this(family, size, PdfFontStyle.Regular) { }
        /// <summary>
        /// Syncfusion writes the standard PDF base fonts, but this stub loads system TrueType faces
        /// (Courier New, Times New Roman, otherwise Arial). Symbol and ZapfDingbats therefore come
        /// out as Arial.
        /// </summary>
        public PdfStandardFont(PdfFontFamily family, float size, PdfFontStyle style) : base(family == PdfFontFamily.Courier ? "Courier New" : family == PdfFontFamily.TimesRoman ? "Times New Roman" : "Arial", size, style) { }
    }

    public class PdfTrueTypeFont : PdfFont
    {
        /// <summary>
        /// The unicode flag is ignored in this stub; the font is always resolved from the system's
        /// TrueType files.
        /// </summary>
        public PdfTrueTypeFont(Font font, bool unicode) : base(font.Name, font.SizeInPoints, (font.Bold ? PdfFontStyle.Bold : 0) | (font.Italic ? PdfFontStyle.Italic : 0) | (font.Underline ? PdfFontStyle.Underline : 0)) { }
        public PdfTrueTypeFont(Font font, float size) : base(font.Name, size, (font.Bold ? PdfFontStyle.Bold : 0) | (font.Italic ? PdfFontStyle.Italic : 0)) { }
    }

    public abstract class PdfBrush { internal abstract XBrush XBrush(XRect area); }

    public class PdfSolidBrush : PdfBrush
    {
        public PdfSolidBrush(Color color) { Color = color; }
        public Color Color { get; set; }
        internal override XBrush XBrush(XRect area) => new XSolidBrush(XColor.FromArgb(Color.ToArgb()));
    }

    public class PdfLinearGradientBrush : PdfBrush
    {
        readonly PointF start, end; readonly Color c1, c2;
        public PdfLinearGradientBrush(PointF start, PointF end, Color color1, Color color2) { this.start = start; this.end = end; c1 = color1; c2 = color2; }
        /// <summary>
        /// Extend is never read in this stub, so the gradient is never extended past start or end,
        /// unlike Syncfusion.
        /// </summary>
        public PdfExtend Extend { get; set; }
        internal override XBrush XBrush(XRect area) => new XLinearGradientBrush(new XPoint(start.X, start.Y), new XPoint(end.X, end.Y), XColor.FromArgb(c1.ToArgb()), XColor.FromArgb(c2.ToArgb()));
    }

    public static class PdfBrushes
    {
        public static PdfBrush Black => new PdfSolidBrush(Color.Black);
        public static PdfBrush Blue => new PdfSolidBrush(Color.Blue);
        public static PdfBrush DarkBlue => new PdfSolidBrush(Color.DarkBlue);
        public static PdfBrush DarkGray => new PdfSolidBrush(Color.DarkGray);
        public static PdfBrush LightBlue => new PdfSolidBrush(Color.LightBlue);
        public static PdfBrush White => new PdfSolidBrush(Color.White);
        public static PdfBrush Red => new PdfSolidBrush(Color.Red);
    }

    public class PdfPen
    {
        public PdfPen(Color color) : this(color, 1f) { }
        public PdfPen(Color color, float width) { Color = color; Width = width; }
        public Color Color { get; set; }
        public float Width { get; set; }
        internal XPen XPen => new XPen(XColor.FromArgb(Color.ToArgb()), Width);
    }

    public static class PdfPens
    {
        public static PdfPen Black => new PdfPen(Color.Black);
        public static PdfPen DarkBlue => new PdfPen(Color.DarkBlue);
        public static PdfPen DarkGray => new PdfPen(Color.DarkGray);
        public static PdfPen Green => new PdfPen(Color.Green);
        public static PdfPen Red => new PdfPen(Color.Red);
    }

    public class PdfStringFormat
    {
        public PdfStringFormat() { }
        public PdfStringFormat(PdfTextAlignment alignment, PdfVerticalAlignment lineAlignment) { Alignment = alignment; LineAlignment = lineAlignment; }
        public PdfTextAlignment Alignment { get; set; }
        public PdfVerticalAlignment LineAlignment { get; set; }
        /// <summary>
        /// ParagraphIndent and RightToLeft are stored but never read by PdfGraphics in this stub,
        /// unlike Syncfusion, which indents the first line and lays out right-to-left text.
        /// </summary>
        public float ParagraphIndent { get; set; }
        public bool RightToLeft { get; set; }
    }

    public class PdfUnitConvertor
    {
        static float PerPoint(PdfGraphicsUnit u) => u switch { PdfGraphicsUnit.Point => 1f, PdfGraphicsUnit.Pixel => 72f / 96f, PdfGraphicsUnit.Inch => 72f, PdfGraphicsUnit.Centimeter => 72f / 2.54f, PdfGraphicsUnit.Millimeter => 72f / 25.4f, PdfGraphicsUnit.Pica => 12f, _ => 72f / 300f };
        /// <summary>Pixels (96 per inch) to the unit.</summary>
        public float ConvertFromPixels(float pixels, PdfGraphicsUnit to) => pixels * 72f / 96f / PerPoint(to);
        /// <summary>The unit to pixels (96 per inch).</summary>
        public float ConvertToPixels(float value, PdfGraphicsUnit from) => value * PerPoint(from) * 96f / 72f;
    }

    /// <summary>An image to draw: kept as PNG bytes for PDFsharp.</summary>
    public abstract class PdfImage
    {
        byte[] png;
        protected Image Source;
        protected PdfImage(Image source) { Source = source; }
        public float Width => Source.Width;
        public float Height => Source.Height;
        public SizeF PhysicalDimension => new SizeF(Source.Width * 72f / Math.Max(1f, Source.HorizontalResolution), Source.Height * 72f / Math.Max(1f, Source.VerticalResolution));
        public float HorizontalResolution => Source.HorizontalResolution;
        public float VerticalResolution => Source.VerticalResolution;
        protected virtual Image Raster() => Source;
        internal XImage ToXImage()
        {
            if (png == null) { using (var ms = new MemoryStream()) { Raster().Save(ms, ImageFormat.Png); png = ms.ToArray(); } }
            return XImage.FromStream(new MemoryStream(png));
        }

        /// <summary>RTF text laid out in a box of the given width (points), as an image.</summary>
        public static PdfImage FromRtf(string rtf, float width, PdfImageType type)
        {
            string text;
            // This stub keeps only the RTF's plain text and redraws it in black 10-point Arial.
            // Fonts, colours and other formatting are lost, unlike Syncfusion, which renders the
            // rich text itself.
            using (var rtb = new System.Windows.Forms.RichTextBox()) { try { rtb.Rtf = rtf; } catch (ArgumentException) { rtb.Text = rtf; } text = rtb.Text; }
            int w = Math.Max(1, (int)(width * 96f / 72f));
            using (var font = new Font("Arial", 10f))
            {
                SizeF sz;
                using (var tmp = new Bitmap(1, 1)) using (var g0 = System.Drawing.Graphics.FromImage(tmp)) sz = g0.MeasureString(text, font, w);
                var bmp = new Bitmap(w, Math.Max(1, (int)Math.Ceiling(sz.Height)));
                bmp.SetResolution(96, 96);
                using (var g = System.Drawing.Graphics.FromImage(bmp)) { g.Clear(Color.Transparent); g.DrawString(text, font, Brushes.Black, new RectangleF(0, 0, w, bmp.Height)); }
                return type == PdfImageType.Metafile ? (PdfImage)new PdfMetafile(bmp) : new PdfBitmap(bmp);
            }
        }
    }

    public class PdfBitmap : PdfImage { public PdfBitmap(Image image) : base(image) { } }

    /// <summary>A metafile, drawn into a bitmap at twice its resolution for PDFsharp.</summary>
    public class PdfMetafile : PdfImage
    {
        public PdfMetafile(Image metafile) : base(metafile) { }
        /// <summary>
        /// This stub rasterizes the metafile into a bitmap, so the PDF gets pixels instead of the
        /// vector drawing Syncfusion keeps.
        /// </summary>
        protected override Image Raster()
        {
            if (!(Source is Metafile)) return Source;
            int w = Math.Max(1, Source.Width * 2), h = Math.Max(1, Source.Height * 2);
            var bmp = new Bitmap(w, h);
            bmp.SetResolution(Source.HorizontalResolution * 2, Source.VerticalResolution * 2);
            using (var g = System.Drawing.Graphics.FromImage(bmp)) { g.Clear(Color.Transparent); g.DrawImage(Source, new Rectangle(0, 0, w, h)); }
            return bmp;
        }
        public void Draw(PdfPageBase page, PointF location) => page.Graphics.DrawImage(this, location, PhysicalDimension);
    }

    /// <summary>Another page (or recorded drawing) to place on a page.</summary>
    public class PdfTemplate
    {
        internal readonly XPdfForm Form;
        internal PdfTemplate(XPdfForm form, SizeF size) { Form = form; Size = size; }
        public SizeF Size { get; }
    }

    /// <summary>A header, footer or stamp: its Graphics records drawing that is replayed on every page.</summary>
    public class PdfPageTemplateElement
    {
        public PdfPageTemplateElement(RectangleF bounds) { Bounds = bounds; Graphics = new PdfGraphics(null, bounds.Size); }
        public PdfPageTemplateElement(SizeF size) : this(new RectangleF(PointF.Empty, size)) { }
        /// <summary>
        /// Background is never read in this stub; headers, footers and stamps are always drawn on
        /// top of the page's content, unlike Syncfusion, where a background template goes behind
        /// it.
        /// </summary>
        public bool Background { get; set; }
        public RectangleF Bounds { get; set; }
        public PointF Location { get => Bounds.Location; set => Bounds = new RectangleF(value, Bounds.Size); }
        public float Width => Bounds.Width;
        public float Height => Bounds.Height;
        public PdfGraphics Graphics { get; }
    }

    /// <summary>Draws on a page through PDFsharp's XGraphics, or records the drawing for a template.</summary>
    public class PdfGraphics
    {
        internal XGraphics Gfx;
        readonly List<Action<XGraphics, Syncfusion.Pdf.PdfPageContext>> recorded = new List<Action<XGraphics, Syncfusion.Pdf.PdfPageContext>>();
        internal PdfGraphics(XGraphics gfx, SizeF size) { Gfx = gfx; ClientSize = size; }
        public SizeF ClientSize { get; }

        internal void Do(Action<XGraphics, Syncfusion.Pdf.PdfPageContext> a) { if (Gfx != null) a(Gfx, new Syncfusion.Pdf.PdfPageContext()); else recorded.Add(a); }

        internal void Replay(PdfPageTemplateElement t, float x, float y, Syncfusion.Pdf.PdfPageContext ctx)
        {
            var st = Gfx.Save();
            Gfx.TranslateTransform(x, y);
            foreach (var a in t.Graphics.recorded) a(Gfx, ctx);
            Gfx.Restore(st);
        }

        static XRect R(RectangleF r) => new XRect(r.X, r.Y, r.Width, r.Height);

        /// <summary>
        /// This stub ignores the alpha, so everything is drawn opaque, unlike Syncfusion, which
        /// makes later drawing translucent.
        /// </summary>
        public void SetTransparency(float alpha) { }
        public void RotateTransform(float angle) => Do((g, c) => g.RotateTransform(angle));
        public void DrawString(string s, PdfFont font, PdfBrush brush, float x, float y) => DrawString(s, font, brush, new PointF(x, y));
        public void SetClip(RectangleF r) => Do((g, c) => g.IntersectClip(R(r)));
        public void DrawLine(PdfPen pen, PointF a, PointF b) => Do((g, c) => g.DrawLine(pen.XPen, a.X, a.Y, b.X, b.Y));
        public void DrawLine(PdfPen pen, float x1, float y1, float x2, float y2) => DrawLine(pen, new PointF(x1, y1), new PointF(x2, y2));
        public void DrawRectangle(PdfPen pen, RectangleF r) => Do((g, c) => g.DrawRectangle(pen.XPen, R(r)));
        public void DrawRectangle(PdfBrush brush, RectangleF r) => Do((g, c) => g.DrawRectangle(brush.XBrush(R(r)), R(r)));
        public void DrawRectangle(PdfPen pen, PdfBrush brush, RectangleF r) => Do((g, c) => g.DrawRectangle(pen?.XPen, brush?.XBrush(R(r)), R(r)));
        public void DrawEllipse(PdfPen pen, RectangleF r) => Do((g, c) => g.DrawEllipse(pen.XPen, R(r)));
        public void DrawEllipse(PdfBrush brush, RectangleF r) => Do((g, c) => g.DrawEllipse(brush.XBrush(R(r)), R(r)));
        public void DrawImage(PdfImage image, PointF p) => DrawImage(image, p, image.PhysicalDimension);
        public void DrawImage(PdfImage image, float x, float y, float w, float h) => DrawImage(image, new PointF(x, y), new SizeF(w, h));
        public void DrawImage(PdfImage image, RectangleF r) => DrawImage(image, r.Location, r.Size);
        public void DrawImage(PdfImage image, PointF p, SizeF s) { var xi = image.ToXImage(); Do((g, c) => g.DrawImage(xi, p.X, p.Y, s.Width, s.Height)); }
        public void DrawPdfTemplate(PdfTemplate t, PointF p) => Do((g, c) => g.DrawImage(t.Form, p.X, p.Y, t.Size.Width, t.Size.Height));

        public void DrawString(string s, PdfFont font, PdfBrush brush, PointF p) => DrawString(s, font, null, brush, p, null);
        public void DrawString(string s, PdfFont font, PdfBrush brush, PointF p, PdfStringFormat f) => DrawString(s, font, null, brush, p, f);
        /// <summary>
        /// The pen is ignored in this stub, so text is only filled and never outlined, unlike
        /// Syncfusion.
        /// </summary>
        public void DrawString(string s, PdfFont font, PdfPen pen, PdfBrush brush, PointF p, PdfStringFormat f)
            => Do((g, c) => g.DrawString(s ?? "", font.XFont, (brush ?? PdfBrushes.Black).XBrush(new XRect(p.X, p.Y, 1, 1)), new XPoint(p.X, p.Y), Format(f, true)));
        public void DrawString(string s, PdfFont font, PdfBrush brush, RectangleF r) => DrawString(s, font, brush, r, null);
        /// <summary>Text in a box: one line is aligned by the format; longer text wraps (left aligned, or justified).</summary>
        public void DrawString(string s, PdfFont font, PdfBrush brush, RectangleF r, PdfStringFormat f)
        {
            Do((g, c) =>
            {
                var xb = (brush ?? PdfBrushes.Black).XBrush(R(r));
                var size = g.MeasureString(s ?? "", font.XFont);
                // When text wraps, only the horizontal alignment is passed on; the format's
                // LineAlignment is not applied, unlike Syncfusion, which also places wrapped text
                // vertically.
                if (size.Width <= r.Width || r.Width <= 0) { g.DrawString(s ?? "", font.XFont, xb, r.Width <= 0 ? new XRect(r.X, r.Y, size.Width, Math.Max(r.Height, size.Height)) : R(r), Format(f, false)); return; }
                var tf = new XTextFormatter(g) { Alignment = f?.Alignment == PdfTextAlignment.Center ? XParagraphAlignment.Center : f?.Alignment == PdfTextAlignment.Right ? XParagraphAlignment.Right : f?.Alignment == PdfTextAlignment.Justify ? XParagraphAlignment.Justify : XParagraphAlignment.Left };
                tf.DrawString(s ?? "", font.XFont, xb, R(r), XStringFormats.TopLeft);
            });
        }

        internal static XStringFormat Format(PdfStringFormat f, bool atPoint)
        {
            var x = new XStringFormat
            {
                Alignment = f?.Alignment == PdfTextAlignment.Center ? XStringAlignment.Center : f?.Alignment == PdfTextAlignment.Right ? XStringAlignment.Far : XStringAlignment.Near,
                LineAlignment = f?.LineAlignment == PdfVerticalAlignment.Middle ? XLineAlignment.Center : f?.LineAlignment == PdfVerticalAlignment.Bottom ? XLineAlignment.Far : XLineAlignment.Near,
            };
            if (atPoint && (f == null || f.LineAlignment == PdfVerticalAlignment.Top)) x.LineAlignment = XLineAlignment.Near;
            return x;
        }
    }

    /// <summary>Text that is worked out when a page is drawn (page number, page count).</summary>
    public abstract class PdfAutomaticField
    {
        protected PdfAutomaticField(PdfFont font, PdfBrush brush) { Font = font; Brush = brush; }
        public PdfFont Font { get; set; }
        public PdfBrush Brush { get; set; }
        public RectangleF Bounds { get; set; }
        internal abstract string Value(Syncfusion.Pdf.PdfPageContext c);
        public void Draw(PdfGraphics graphics, PointF location)
            => graphics.Do((g, c) => g.DrawString(Value(c), Font.XFont, Brush.XBrush(new XRect(location.X, location.Y, 1, 1)), new XPoint(location.X, location.Y), XStringFormats.TopLeft));
    }

    public class PdfPageNumberField : PdfAutomaticField
    {
        public PdfPageNumberField(PdfFont font, PdfBrush brush) : base(font, brush) { }
        internal override string Value(Syncfusion.Pdf.PdfPageContext c) => c.PageNumber.ToString();
    }

    public class PdfPageCountField : PdfAutomaticField
    {
        public PdfPageCountField(PdfFont font, PdfBrush brush) : base(font, brush) { }
        internal override string Value(Syncfusion.Pdf.PdfPageContext c) => c.PageCount.ToString();
    }

    /// <summary>A format string filled with other automatic fields.</summary>
    public class PdfCompositeField : PdfAutomaticField
    {
        readonly string text; readonly PdfAutomaticField[] fields;
        public PdfCompositeField(PdfFont font, PdfBrush brush, string text, params PdfAutomaticField[] fields) : base(font, brush) { this.text = text; this.fields = fields; }
        internal override string Value(Syncfusion.Pdf.PdfPageContext c) => string.Format(text, fields.Select(f => (object)f.Value(c)).ToArray());
    }
}

namespace Syncfusion.Pdf.Parsing
{
    /// <summary>An existing PDF file opened with PDFsharp for changing and saving.</summary>
    public class PdfLoadedDocument : PdfDocumentBase
    {
        readonly List<PdfPageBase> pages;
        public PdfLoadedDocument(string path)
        {
            var bytes = File.ReadAllBytes(path);
            Doc = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(bytes), Sharp.IO.PdfDocumentOpenMode.Modify);
            pages = Doc.Pages.Cast<Sharp.PdfPage>().Select(p => new PdfPageBase(p) { SourceBytes = () => bytes }).ToList();
        }
        public IList<PdfPageBase> Pages => pages;
        internal override void Flush() { foreach (var p in pages) p.CloseGraphics(); }
    }
}

namespace Syncfusion.GridHelperClasses
{
    using Syncfusion.Windows.Forms.Grid;

    public class PDFHeaderFooterEventArgs : EventArgs
    {
        public PDFHeaderFooterEventArgs(PdfPageTemplateElement template) { HeaderFooterTemplate = template; }
        public PdfPageTemplateElement HeaderFooterTemplate { get; }
    }
    public delegate void PDFHeaderFooterEventHandler(object sender, PDFHeaderFooterEventArgs e);

    public class PDFExportingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public PDFExportingEventArgs(Syncfusion.Pdf.PdfDocument document) { PdfDocument = document; }
        public Syncfusion.Pdf.PdfDocument PdfDocument { get; }
    }
    public class PDFExportedEventArgs : EventArgs
    {
        public PDFExportedEventArgs(Syncfusion.Pdf.PdfDocument document) { PdfDocument = document; }
        public Syncfusion.Pdf.PdfDocument PdfDocument { get; }
    }

    /// <summary>The parts of a grid-to-PDF export that a subclass builds on: header/footer templates,
    /// unit conversion, and placing page metafiles on the pages of a section.</summary>
    public class GridPDFConverter
    {
        public GridPDFConverter() : this(false, false) { }
        public GridPDFConverter(bool showHeader, bool showFooter) { ShowHeader = showHeader; ShowFooter = showFooter; }
        public bool ShowHeader { get; set; }
        public bool ShowFooter { get; set; }
        public float HeaderHeight { get; set; } = 30;
        public float FooterHeight { get; set; } = 30;
        public PdfMargins Margins { get; set; } = new PdfMargins { All = 20 };
        public event PDFHeaderFooterEventHandler DrawPDFHeader;
        public event PDFHeaderFooterEventHandler DrawPDFFooter;
        protected virtual void OnPDFExporting(PDFExportingEventArgs e) { }
        protected virtual void OnPDFExported(PDFExportedEventArgs e) { }

        /// <summary>Makes the document's header and footer templates and lets the handlers draw them.</summary>
        protected void DrawHeaderFooter(Syncfusion.Pdf.PdfDocument document, bool showHeader, bool showFooter)
        {
            var s = document.Sections.Count > 0 ? document.Sections[document.Sections.Count - 1].PageSettings : document.PageSettings;
            float width = s.Width - s.Margins.Left - s.Margins.Right;
            if (showHeader) { var t = new PdfPageTemplateElement(new RectangleF(0, 0, width, HeaderHeight)); DrawPDFHeader?.Invoke(this, new PDFHeaderFooterEventArgs(t)); document.Template.Top = t; }
            if (showFooter) { var t = new PdfPageTemplateElement(new RectangleF(0, 0, width, FooterHeight)); DrawPDFFooter?.Invoke(this, new PDFHeaderFooterEventArgs(t)); document.Template.Bottom = t; }
        }

        protected Size PointToPixelConverter(SizeF size)
        {
            var c = new PdfUnitConvertor();
            return new Size((int)c.ConvertToPixels(size.Width, PdfGraphicsUnit.Point), (int)c.ConvertToPixels(size.Height, PdfGraphicsUnit.Point));
        }

        /// <summary>Puts metafile i on page i of the section, scaled to the page's client area.</summary>
        protected void ConvertMetafilesToPdf(List<Metafile> metafiles, Syncfusion.Pdf.PdfSection section)
        {
            for (int i = 0; i < metafiles.Count && i < section.Pages.Count; i++)
            {
                var page = section.Pages[i];
                var client = page.GetClientSize();
                var img = new PdfMetafile(metafiles[i]);
                var dim = img.PhysicalDimension;
                float scale = Math.Min(1f, Math.Min(client.Width / Math.Max(1f, dim.Width), client.Height / Math.Max(1f, dim.Height)));
                page.Graphics.DrawImage(img, PointF.Empty, new SizeF(dim.Width * scale, dim.Height * scale));
            }
        }
    }
}
