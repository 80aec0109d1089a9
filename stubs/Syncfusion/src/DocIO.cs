// Stand-in for Syncfusion.DocIO (Word documents: sections, paragraphs, text ranges, tables, find and
// replace), written from Eden's callers. The document is kept as a small object model; Open reads and
// Save writes .docx through DocumentFormat.OpenXml. The I-named types are classes here (callers only
// hold and call them). Alignment uses the WinForms HorizontalAlignment the callers name.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using HAlign = System.Windows.Forms.HorizontalAlignment;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Syncfusion.DocIO
{
    public enum FormatType { Automatic, Doc, Docx, Word2007, Word2010, Word2013, Rtf, Txt, Word }
}

namespace Syncfusion.DocIO.DLS
{
    public enum BreakType { LineBreak, PageBreak, ColumnBreak }
    public enum RowAlignment { Left, Center, Right }
    public enum TableRowHeightType { AtLeast, Exactly }
    public enum VerticalAlignment { Top, Middle, Bottom }
    public enum CellMerge { None, Start, Continue }
    public enum SectionBreakCode { NoBreak, NewColumn, NewPage, EvenPage, Oddpage }
    public enum ImportOptions { UseDestinationStyles, KeepSourceFormatting }
    public enum FieldType { FieldMergeField }

    /// <summary>A part of a document (paragraph, table, text range, break, row, cell, body).</summary>
    public abstract class IEntity
    {
        public IEntity Owner { get; internal set; }
        public WordDocument Document { get { for (var e = this; e != null; e = e.Owner) if (e is WordDocument d) return d; return null; } }
        public abstract IEntity Clone();
    }

    public class EntityCollection : List<IEntity>
    {
        readonly IEntity owner;
        internal EntityCollection(IEntity owner) { this.owner = owner; }
        public new void Add(IEntity e) { e.Owner = owner; base.Add(e); }
        public new void Insert(int index, IEntity e) { e.Owner = owner; base.Insert(Math.Max(0, Math.Min(index, Count)), e); }
    }

    public class CharacterFormat
    {
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }
        public bool SmallCaps { get; set; }
        public bool Shadow { get; set; }
        public bool Engrave { get; set; }
        public bool Emboss { get; set; }
        public float FontSize { get; set; }
        public string FontName { get; set; }
        public Color TextColor { get; set; } = Color.Empty;
        public Color TextBackgroundColor { get; set; } = Color.Empty;
        /// <summary>Name, size, bold, italic and underline together.</summary>
        public Font Font { get => new Font(FontName ?? "Times New Roman", FontSize > 0 ? FontSize : 10f, (Bold ? FontStyle.Bold : 0) | (Italic ? FontStyle.Italic : 0) | (Underline ? FontStyle.Underline : 0)); set { FontName = value.Name; FontSize = value.SizeInPoints; Bold = value.Bold; Italic = value.Italic; Underline = value.Underline; } }
        internal CharacterFormat Clone() => (CharacterFormat)MemberwiseClone();
    }

    public class ParagraphFormat
    {
        public HAlign HorizontalAlignment { get; set; }
        public float BeforeSpacing { get; set; }
        public float LeftIndent { get; set; }
        public float RightIndent { get; set; }
        public bool PageBreakBefore { get; set; }
        internal ParagraphFormat Clone() => (ParagraphFormat)MemberwiseClone();
    }

    public abstract class ParagraphItem : IEntity { public WParagraph OwnerParagraph => Owner as WParagraph; }

    public class IWTextRange : ParagraphItem
    {
        public string Text { get; set; } = "";
        public CharacterFormat CharacterFormat { get; internal set; } = new CharacterFormat();
        public override IEntity Clone() => new WTextRange { Text = Text, CharacterFormat = CharacterFormat.Clone() };
    }
    public class WTextRange : IWTextRange { public WTextRange() { } public WTextRange(WordDocument doc) { } }

    public class Break : ParagraphItem
    {
        public BreakType BreakType { get; set; }
        public override IEntity Clone() => new Break { BreakType = BreakType };
    }

    /// <summary>A paragraph or table in a text body.</summary>
    public abstract class TextBodyItem : IEntity { public WTextBody OwnerTextBody => Owner as WTextBody; }

    /// <summary>A paragraph: text ranges and breaks.</summary>
    public class IWParagraph : TextBodyItem
    {
        public IWParagraph() { Items = new EntityCollection(this); }
        public EntityCollection Items { get; }
        public ParagraphFormat ParagraphFormat { get; internal set; } = new ParagraphFormat();
        public string Text
        {
            get => string.Concat(Items.Select(i => i is IWTextRange r ? r.Text : i is Break b && b.BreakType == BreakType.LineBreak ? "\v" : ""));
            set { Items.Clear(); AppendText(value); }
        }
        public IWTextRange AppendText(string text) { var r = new WTextRange { Text = text ?? "" }; var last = Items.OfType<IWTextRange>().LastOrDefault(); if (last != null) r.CharacterFormat = last.CharacterFormat.Clone(); Items.Add(r); return r; }
        /// <summary>A merge field, kept as its display text «name» (as fields read from a .docx are).</summary>
        public IWTextRange AppendField(string fieldName, FieldType type) => AppendText("\u00AB" + fieldName + "\u00BB");
        public Break AppendBreak(BreakType type) { var b = new Break { BreakType = type }; Items.Add(b); return b; }
        public override IEntity Clone() { var p = new WParagraph { ParagraphFormat = ParagraphFormat.Clone() }; foreach (var i in Items) p.Items.Add(i.Clone()); return p; }

        /// <summary>The first match of the pattern in this paragraph's text.</summary>
        public TextSelection Find(Regex pattern) { var m = pattern.Match(Text); return m.Success && m.Length > 0 ? new TextSelection(this, m.Index, m.Length) : null; }

        /// <summary>Splits text ranges so [start, start+length) is covered by whole ranges; returns them.</summary>
        internal List<IWTextRange> Isolate(int start, int length)
        {
            int pos = 0;
            var res = new List<IWTextRange>();
            for (int i = 0; i < Items.Count; i++)
            {
                int len = Items[i] is IWTextRange tr ? tr.Text.Length : Items[i] is Break b && b.BreakType == BreakType.LineBreak ? 1 : 0;
                if (Items[i] is IWTextRange r && len > 0 && pos < start + length && pos + len > start)
                {
                    int a = Math.Max(0, start - pos), e = Math.Min(len, start + length - pos);
                    if (a > 0) { var before = (IWTextRange)r.Clone(); before.Text = r.Text.Substring(0, a); Items.Insert(i, before); i++; r.Text = r.Text.Substring(a); pos += a; len -= a; e -= a; }
                    if (e < len) { var after = (IWTextRange)r.Clone(); after.Text = r.Text.Substring(e); Items.Insert(i + 1, after); r.Text = r.Text.Substring(0, e); len = e; }
                    res.Add(r);
                }
                pos += len;
            }
            return res;
        }

        /// <summary>Replaces the text at [start, start+length) by items (kept in the first range's format where they are text).</summary>
        internal void ReplaceAt(int start, int length, IEnumerable<ParagraphItem> with)
        {
            var ranges = Isolate(start, length);
            if (ranges.Count == 0) return;
            int at = Items.IndexOf(ranges[0]);
            foreach (var r in ranges) Items.Remove(r);
            foreach (var item in with) { if (item is IWTextRange t && !t.CharacterFormat.Bold && t.CharacterFormat.FontSize == 0 && t.CharacterFormat.FontName == null) t.CharacterFormat = ranges[0].CharacterFormat.Clone(); Items.Insert(at++, item); }
        }
    }
    public class WParagraph : IWParagraph { public WParagraph() { } public WParagraph(WordDocument doc) { } }

    /// <summary>Found text in a paragraph.</summary>
    public class TextSelection
    {
        readonly IWParagraph para; readonly int start, length;
        internal TextSelection(IWParagraph p, int start, int length) { para = p; this.start = start; this.length = length; }
        public string SelectedText => para.Text.Substring(start, length);
        /// <summary>The found text as one text range (ranges are split and joined as needed).</summary>
        public WTextRange GetAsOneRange()
        {
            var rs = para.Isolate(start, length);
            if (rs.Count == 0) return null;
            var one = rs[0];
            one.Text = string.Concat(rs.Select(r => r.Text));
            foreach (var r in rs.Skip(1)) para.Items.Remove(r);
            if (one is WTextRange w) return w;
            var nw = new WTextRange { Text = one.Text, CharacterFormat = one.CharacterFormat };
            para.Items[para.Items.IndexOf(one)] = nw; nw.Owner = para;
            return nw;
        }
    }

    /// <summary>Paragraphs and tables in order.</summary>
    public class WTextBody : IEntity
    {
        public WTextBody() { ChildEntities = new EntityCollection(this); }
        public EntityCollection ChildEntities { get; }
        /// <summary>
        /// Each read builds a fresh list from the body's current paragraphs (and Tables below a
        /// fresh list of its tables), rather than the live collections Syncfusion returns.
        /// </summary>
        public List<IWParagraph> Paragraphs => new ParagraphList(this);
        public List<IWTable> Tables => ChildEntities.OfType<IWTable>().ToList();
        public IWParagraph AddParagraph() { var p = new WParagraph(); ChildEntities.Add(p); return p; }
        public IWTable AddTable() { var t = new WTable(); ChildEntities.Add(t); return t; }
        public override IEntity Clone() { var b = new WTextBody(); CopyTo(b); return b; }
        internal void CopyTo(WTextBody b) { foreach (var e in ChildEntities) b.ChildEntities.Add(e.Clone()); }

        /// <summary>The body's paragraphs (a removal takes the paragraph out of the body).</summary>
        class ParagraphList : List<IWParagraph>
        {
            readonly WTextBody body;
            public ParagraphList(WTextBody b) : base(b.ChildEntities.OfType<IWParagraph>()) { body = b; }
            public new void RemoveAt(int i) { body.ChildEntities.Remove(this[i]); base.RemoveAt(i); }
            public new void Add(IWParagraph p) { body.ChildEntities.Add(p); base.Add(p); }
        }

        internal IEnumerable<IWParagraph> AllParagraphs() => ChildEntities.SelectMany(e => e is IWParagraph p ? new[] { p } : e is IWTable t ? t.Rows.SelectMany(r => r.Cells).SelectMany(c => c.AllParagraphs()) : Enumerable.Empty<IWParagraph>());
    }

    public class HeaderFooter : WTextBody { }

    public class WHeadersFooters
    {
        public HeaderFooter FirstPageHeader { get; } = new HeaderFooter();
        internal WHeadersFooters Clone() { var h = new WHeadersFooters(); FirstPageHeader.CopyTo(h.FirstPageHeader); return h; }
    }

    public class MarginsF { public float Left { get; set; } = 72; public float Top { get; set; } = 72; public float Right { get; set; } = 72; public float Bottom { get; set; } = 72; }

    public class WPageSetup
    {
        public SizeF PageSize { get; set; } = new SizeF(595.3f, 841.9f);
        public MarginsF Margins { get; set; } = new MarginsF();
        public bool DifferentFirstPage { get; set; }
        internal WPageSetup Clone() => new WPageSetup { PageSize = PageSize, DifferentFirstPage = DifferentFirstPage, Margins = new MarginsF { Left = Margins.Left, Top = Margins.Top, Right = Margins.Right, Bottom = Margins.Bottom } };
    }

    public class IWSection : IEntity
    {
        public IWSection() { Body = new WTextBody { Owner = this }; }
        public WTextBody Body { get; private set; }
        public List<IWParagraph> Paragraphs => Body.Paragraphs;
        public List<IWTable> Tables => Body.Tables;
        public WPageSetup PageSetup { get; private set; } = new WPageSetup();
        public WHeadersFooters HeadersFooters { get; private set; } = new WHeadersFooters();
        public SectionBreakCode BreakCode { get; set; } = SectionBreakCode.NewPage;
        public IWParagraph AddParagraph() => Body.AddParagraph();
        public IWTable AddTable() => Body.AddTable();
        public override IEntity Clone() { var s = new WSection { PageSetup = PageSetup.Clone(), HeadersFooters = HeadersFooters.Clone(), BreakCode = BreakCode }; Body.CopyTo(s.Body); return s; }
    }
    public class WSection : IWSection { public WSection() { } public WSection(WordDocument doc) { } }

    public class Border { public float LineWidth { get; set; } = 0.5f; public Color Color { get; set; } = Color.Black; public BorderLineStyle BorderType { get; set; } = BorderLineStyle.Single; }
    // Named BorderLineStyle so callers that also use the WinForms BorderStyle stay unambiguous.
    public enum BorderLineStyle { None, Single, Double, Dot, DotDash, DoubleWave, Emboss3D, DashDotStroked, DashLargeGap, Wave }
    public class Borders
    {
        public Border Top { get; } = new Border();
        public Border Bottom { get; } = new Border();
        public Border Left { get; } = new Border();
        public Border Right { get; } = new Border();
        public float LineWidth { set { Top.LineWidth = Bottom.LineWidth = Left.LineWidth = Right.LineWidth = value; } }
        public BorderLineStyle BorderType { set { Top.BorderType = Bottom.BorderType = Left.BorderType = Right.BorderType = value; } }
        public Color Color { set { Top.Color = Bottom.Color = Left.Color = Right.Color = value; } }
        public bool Shadow { get; set; }
        /// <summary>Space between the border and the text, in points.</summary>
        public float Space { get; set; }
        internal Borders Clone() { var b = new Borders { Shadow = Shadow, Space = Space }; foreach (var (s, d) in new[] { (Top, b.Top), (Bottom, b.Bottom), (Left, b.Left), (Right, b.Right) }) { d.LineWidth = s.LineWidth; d.Color = s.Color; d.BorderType = s.BorderType; } return b; }
    }

    public class CellFormat
    {
        public Borders Borders { get; internal set; } = new Borders();
        public Color BackColor { get; set; } = Color.Empty;
        public VerticalAlignment VerticalAlignment { get; set; }
        public CellMerge VerticalMerge { get; set; }
        public CellMerge HorizontalMerge { get; set; }
        public bool TextWrap { get; set; } = true;
        internal CellFormat Clone() { var c = (CellFormat)MemberwiseClone(); c.Borders = Borders.Clone(); return c; }
    }

    public class Paddings { public float Left { get; set; } public float Top { get; set; } public float Right { get; set; } public float Bottom { get; set; } public float All { set { Left = Top = Right = Bottom = value; } } internal Paddings Clone() => (Paddings)MemberwiseClone(); }
    public class RowFormat
    {
        public RowAlignment HorizontalAlignment { get; set; }
        public bool WrapTextAround { get; set; }
        public Borders Borders { get; private set; } = new Borders();
        public Paddings Paddings { get; private set; } = new Paddings();
        public float CellSpacing { get; set; }
        public bool IsBreakAcrossPages { get; set; } = true;
        internal RowFormat Clone() { var r = (RowFormat)MemberwiseClone(); r.Borders = Borders.Clone(); r.Paddings = Paddings.Clone(); return r; }
    }

    public class WTableCell : WTextBody
    {
        public CellFormat CellFormat { get; internal set; } = new CellFormat();
        public float Width { get; set; } = 72;
        public WTableRow OwnerRow => Owner as WTableRow;
        public override IEntity Clone() { var c = new WTableCell { CellFormat = CellFormat.Clone(), Width = Width }; CopyTo(c); return c; }
    }

    public class WTableRow : IEntity
    {
        public List<WTableCell> Cells { get; } = new List<WTableCell>();
        public float Height { get; set; }
        public TableRowHeightType HeightType { get; set; }
        public bool IsHeader { get; set; }
        public RowFormat RowFormat { get; internal set; } = new RowFormat();
        public WTableCell AddCell() { var c = new WTableCell { Owner = this }; Cells.Add(c); return c; }
        public override IEntity Clone() { var r = new WTableRow { Height = Height, HeightType = HeightType, IsHeader = IsHeader, RowFormat = RowFormat.Clone() }; foreach (var c in Cells) { var cc = (WTableCell)c.Clone(); cc.Owner = r; r.Cells.Add(cc); } return r; }
    }

    public class IWTable : TextBodyItem
    {
        public List<WTableRow> Rows { get; } = new List<WTableRow>();
        /// <summary>Adds a row; with isCopyFormat the new row takes the last row's cells (empty) and formats.</summary>
        public WTableRow AddRow(bool isCopyFormat, bool autoMerge)
        {
            var r = new WTableRow { Owner = this };
            var last = Rows.LastOrDefault();
            if (isCopyFormat && last != null) { r.Height = last.Height; r.HeightType = last.HeightType; foreach (var c in last.Cells) { var nc = r.AddCell(); nc.Width = c.Width; nc.CellFormat = c.CellFormat.Clone(); } }
            Rows.Add(r);
            return r;
        }
        public WTableRow AddRow() => AddRow(true, false);
        public WTableRow AddRow(bool isCopyFormat) => AddRow(isCopyFormat, false);
        /// <summary>The cell at row, column.</summary>
        public WTableCell this[int row, int col] => Rows[row].Cells[col];
        /// <summary>Makes rows x cols empty cells of the given width (points), each row in a copy of format.</summary>
        public void ResetCells(int rows, int cols, RowFormat format, float cellWidth)
        {
            ResetCells(rows, cols);
            foreach (var r in Rows) { r.RowFormat = format.Clone(); foreach (var c in r.Cells) { c.Width = cellWidth; c.CellFormat.Borders = format.Borders.Clone(); } }
        }
        /// <summary>Makes rows x cols empty cells.</summary>
        public void ResetCells(int rows, int cols) { Rows.Clear(); for (int i = 0; i < rows; i++) { var r = new WTableRow { Owner = this }; for (int j = 0; j < cols; j++) r.AddCell().AddParagraph(); Rows.Add(r); } }
        public override IEntity Clone() { var t = new WTable(); foreach (var r in Rows) { var rr = (WTableRow)r.Clone(); rr.Owner = t; t.Rows.Add(rr); } return t; }
    }
    public enum BuiltinTableStyle { TableGrid, TableGrid1, TableGrid2, TableGrid3, TableGrid4, TableGrid5, TableGrid6, TableGrid7, TableGrid8 }
    public class WTable : IWTable
    {
        public WTable() { }
        public WTable(WordDocument doc) { }
        /// <summary>The grid styles are kept as single lines round every cell.</summary>
        public void ApplyStyle(BuiltinTableStyle style) { foreach (var r in Rows) foreach (var c in r.Cells) c.CellFormat.Borders.BorderType = BorderLineStyle.Single; }
    }

    /// <summary>Items to put in place of found text.</summary>
    public class TextBodyPart
    {
        public TextBodyPart(WordDocument doc) { }
        public List<IEntity> BodyItems { get; } = new List<IEntity>();
    }

    public class BuiltinDocumentProperties
    {
        public string ApplicationName { get; set; }
        public string Author { get; set; }
        public string Company { get; set; }
        public DateTime CreateDate { get; set; } = DateTime.Now;
    }

    /// <summary>A Word document: sections of paragraphs and tables.</summary>
    public class WordDocument : IEntity
    {
        public WordDocument() { }
        public WordDocument(string path) { Open(path); }
        public WordDocument(Stream stream, FormatType type) { Open(stream, type); }
        public List<IWSection> Sections { get; } = new List<IWSection>();
        public IWSection LastSection => Sections.LastOrDefault();
        public BuiltinDocumentProperties BuiltinDocumentProperties { get; } = new BuiltinDocumentProperties();
        string password;
        MailMerge mailMerge;
        public MailMerge MailMerge => mailMerge ?? (mailMerge = new MailMerge(this));
        internal IEnumerable<IWParagraph> Paragraphs() => AllParagraphs();

        public IWSection AddSection() { var s = new WSection { Owner = this }; Sections.Add(s); return s; }
        public override IEntity Clone() { var d = new WordDocument(); foreach (var s in Sections) { var c = (IWSection)s.Clone(); c.Owner = d; d.Sections.Add(c); } return d; }
        /// <summary>
        /// Close does nothing in this stub, unlike Syncfusion, whose Close releases the document's
        /// resources.
        /// </summary>
        public void Close() { }
        /// <summary>
        /// UpdateDocumentFields does nothing here, unlike Syncfusion, which recalculates field
        /// results; merge fields stay as their «name» text.
        /// </summary>
        public void UpdateDocumentFields() { }
        /// <summary>Asks Word for the password when the saved file is opened for editing.</summary>
        public void EncryptDocument(string password) { this.password = password; }

        IEnumerable<IWParagraph> AllParagraphs() => Sections.SelectMany(s => s.Body.AllParagraphs().Concat(s.HeadersFooters.FirstPageHeader.AllParagraphs()));

        static Regex Pattern(string text, bool caseSensitive, bool wholeWord) => new Regex((wholeWord ? @"(?<!\w)" : "") + Regex.Escape(text) + (wholeWord ? @"(?!\w)" : ""), caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);

        /// <summary>Replaces every occurrence in every paragraph; returns how many.</summary>
        public int Replace(string given, string replace, bool caseSensitive, bool wholeWord) => Replace(Pattern(given, caseSensitive, wholeWord), replace);
        public int Replace(Regex pattern, string replace)
        {
            int n = 0;
            foreach (var p in AllParagraphs().ToList())
                foreach (Match m in pattern.Matches(p.Text).Cast<Match>().Reverse())
                {
                    var parts = (replace ?? "").Replace("\r\n", "\n").Split('\n');
                    var items = new List<ParagraphItem>();
                    for (int i = 0; i < parts.Length; i++) { if (i > 0) items.Add(new Break { BreakType = BreakType.LineBreak }); items.Add(new WTextRange { Text = parts[i] }); }
                    p.ReplaceAt(m.Index, m.Length, items); n++;
                }
            return n;
        }

        /// <summary>Replaces the first occurrence by the part's items: one paragraph goes inline, more are put after the paragraph.</summary>
        public int Replace(string given, TextBodyPart part, bool caseSensitive, bool wholeWord)
        {
            var rx = Pattern(given, caseSensitive, wholeWord);
            foreach (var p in AllParagraphs())
            {
                var m = rx.Match(p.Text);
                if (!m.Success) continue;
                var paras = part.BodyItems.OfType<IWParagraph>().ToList();
                if (part.BodyItems.Count == 1 && paras.Count == 1) p.ReplaceAt(m.Index, m.Length, paras[0].Items.Select(i => (ParagraphItem)i.Clone()).ToList());
                else
                {
                    p.ReplaceAt(m.Index, m.Length, new ParagraphItem[0]);
                    var body = p.OwnerTextBody; int at = body.ChildEntities.IndexOf(p) + 1;
                    foreach (var e in part.BodyItems) body.ChildEntities.Insert(at++, e.Clone());
                }
                return 1;
            }
            return 0;
        }

        public TextSelection Find(string given, bool caseSensitive, bool wholeWord) => Find(Pattern(given, caseSensitive, wholeWord));
        public TextSelection Find(Regex pattern) { foreach (var p in AllParagraphs()) { var s = p.Find(pattern); if (s != null) return s; } return null; }

        /// <summary>
        /// The options argument is ignored and the sections are cloned as they are, unlike
        /// Syncfusion, where UseDestinationStyles and KeepSourceFormatting change how styles are
        /// carried over.
        /// </summary>
        public void ImportContent(WordDocument doc, ImportOptions options) { foreach (var s in doc.Sections) { var c = (IWSection)s.Clone(); c.Owner = this; Sections.Add(c); } }

        /// <summary>
        /// Every Open reads the input as .docx: the FormatType given to any overload is ignored,
        /// unlike Syncfusion, which also opens Doc, Rtf and Txt and detects the format for
        /// Automatic.
        /// </summary>
        public void Open(string path) { using (var f = File.OpenRead(path)) Open(f, FormatType.Docx); }
        public void Open(string path, FormatType type) => Open(path);
        public void Open(Stream stream, FormatType type) { Sections.Clear(); DocxIO.Read(this, stream); }
        /// <summary>
        /// Both Save overloads ignore the FormatType and always write .docx, unlike Syncfusion,
        /// which writes the format asked for, such as Doc, Rtf or Txt.
        /// </summary>
        public void Save(string path) { using (var f = File.Create(path)) Save(f, FormatType.Docx); }
        public void Save(string path, FormatType type) => Save(path);
        public void Save(Stream stream, FormatType type) => DocxIO.Write(this, stream, password);
    }

    /// <summary>Reads and writes the model as .docx with the Open XML SDK.</summary>
    internal static class DocxIO
    {
        const float Twip = 20f;

        internal static void Read(WordDocument doc, Stream stream)
        {
            using (var wd = WordprocessingDocument.Open(stream, false))
            {
                // Only the main body is read: headers and footers are not loaded, so
                // HeadersFooters stays empty after Open, unlike Syncfusion, which loads them.
                var body = wd.MainDocumentPart.Document.Body;
                var sec = doc.AddSection();
                foreach (var el in body.Elements())
                {
                    if (el is W.Paragraph p)
                    {
                        sec.Body.ChildEntities.Add(ReadPara(p));
                        var sp = p.ParagraphProperties?.GetFirstChild<W.SectionProperties>();
                        if (sp != null) { ReadSect(sec, sp); sec = doc.AddSection(); }
                    }
                    else if (el is W.Table t) sec.Body.ChildEntities.Add(ReadTable(t));
                    else if (el is W.SectionProperties sp) ReadSect(sec, sp);
                }
                // Of the package properties only the author is read back; Syncfusion fills the
                // other built-in properties from the file as well.
                var props = wd.PackageProperties;
                doc.BuiltinDocumentProperties.Author = props.Creator;
            }
        }

        static void ReadSect(IWSection s, W.SectionProperties sp)
        {
            var size = sp.GetFirstChild<W.PageSize>();
            if (size?.Width != null && size.Height != null) s.PageSetup.PageSize = new SizeF(size.Width.Value / Twip, size.Height.Value / Twip);
            var m = sp.GetFirstChild<W.PageMargin>();
            if (m != null) s.PageSetup.Margins = new MarginsF { Left = (m.Left?.Value ?? 1440) / Twip, Right = (m.Right?.Value ?? 1440) / Twip, Top = (m.Top?.Value ?? 1440) / Twip, Bottom = (m.Bottom?.Value ?? 1440) / Twip };
        }

        static WParagraph ReadPara(W.Paragraph p)
        {
            var wp = new WParagraph();
            var jc = p.ParagraphProperties?.Justification?.Val;
            if (jc != null) wp.ParagraphFormat.HorizontalAlignment = jc.Value == W.JustificationValues.Center ? HAlign.Center : jc.Value == W.JustificationValues.Right || jc.Value == W.JustificationValues.End ? HAlign.Right : HAlign.Left;
            foreach (var r in p.Descendants<W.Run>())
            {
                var cf = new CharacterFormat();
                var rp = r.RunProperties;
                if (rp != null)
                {
                    cf.Bold = rp.Bold != null && (rp.Bold.Val == null || rp.Bold.Val.Value);
                    cf.Italic = rp.Italic != null && (rp.Italic.Val == null || rp.Italic.Val.Value);
                    cf.Underline = rp.Underline != null;
                    if (rp.FontSize?.Val != null && float.TryParse(rp.FontSize.Val.Value, out var hs)) cf.FontSize = hs / 2f;
                    cf.FontName = rp.RunFonts?.Ascii?.Value;
                    if (rp.Color?.Val != null && rp.Color.Val.Value.Length == 6) cf.TextColor = ColorTranslator.FromHtml("#" + rp.Color.Val.Value);
                }
                foreach (var c in r.ChildElements)
                {
                    if (c is W.Text t) wp.Items.Add(new WTextRange { Text = t.Text, CharacterFormat = cf.Clone() });
                    else if (c is W.TabChar) wp.Items.Add(new WTextRange { Text = "\t", CharacterFormat = cf.Clone() });
                    else if (c is W.Break b) wp.Items.Add(new Break { BreakType = b.Type?.Value == W.BreakValues.Page ? BreakType.PageBreak : BreakType.LineBreak });
                }
            }
            return wp;
        }

        static WTable ReadTable(W.Table t)
        {
            var wt = new WTable();
            foreach (var tr in t.Elements<W.TableRow>())
            {
                var row = new WTableRow { Owner = wt };
                var h = tr.TableRowProperties?.GetFirstChild<W.TableRowHeight>();
                if (h?.Val != null) { row.Height = h.Val.Value / Twip; row.HeightType = h.HeightType?.Value == W.HeightRuleValues.Exact ? TableRowHeightType.Exactly : TableRowHeightType.AtLeast; }
                row.IsHeader = tr.TableRowProperties?.GetFirstChild<W.TableHeader>() != null;
                foreach (var tc in tr.Elements<W.TableCell>())
                {
                    var cell = row.AddCell();
                    var w = tc.TableCellProperties?.TableCellWidth?.Width?.Value;
                    if (w != null && float.TryParse(w, out var tw)) cell.Width = tw / Twip;
                    foreach (var el in tc.Elements()) { if (el is W.Paragraph p) cell.ChildEntities.Add(ReadPara(p)); else if (el is W.Table it) cell.ChildEntities.Add(ReadTable(it)); }
                }
                wt.Rows.Add(row);
            }
            return wt;
        }

        internal static void Write(WordDocument doc, Stream stream, string password)
        {
            using (var ms = new MemoryStream())
            {
                using (var wd = WordprocessingDocument.Create(ms, WordprocessingDocumentType.Document))
                {
                    var main = wd.AddMainDocumentPart();
                    var body = new W.Body();
                    var secs = doc.Sections.Count == 0 ? new List<IWSection> { new WSection() } : doc.Sections;
                    for (int i = 0; i < secs.Count; i++)
                    {
                        var s = secs[i];
                        foreach (var e in s.Body.ChildEntities) body.Append(WriteEntity(e));
                        var sp = WriteSect(main, s);
                        if (i < secs.Count - 1) body.Append(new W.Paragraph(new W.ParagraphProperties(sp)));
                        else body.Append(sp);
                    }
                    main.Document = new W.Document(body);
                    var set = main.AddNewPart<DocumentSettingsPart>();
                    set.Settings = new W.Settings();
                    if (!string.IsNullOrEmpty(password))
                    {
                        // Editing is restricted to reading unless the password is given (Word's document protection).
                        var salt = new byte[16]; new System.Security.Cryptography.RNGCryptoServiceProvider().GetBytes(salt);
                        byte[] hash;
                        using (var sha = System.Security.Cryptography.SHA512.Create()) hash = sha.ComputeHash(salt.Concat(System.Text.Encoding.Unicode.GetBytes(password)).ToArray());
                        // The password only adds read-only editing protection to the settings
                        // part; the package itself is not encrypted, so the file opens without it,
                        // unlike Syncfusion's EncryptDocument, which encrypts the file and asks
                        // for the password on opening.
                        set.Settings.Append(new W.DocumentProtection { Edit = W.DocumentProtectionValues.ReadOnly, Enforcement = true, AlgorithmName = "SHA-512", SpinCount = 0, SaltValue = Convert.ToBase64String(salt), HashValue = Convert.ToBase64String(hash) });
                    }
                    // Only Author and CreateDate are saved; ApplicationName and Company are not
                    // written, unlike Syncfusion, which stores them in the document properties.
                    var bp = doc.BuiltinDocumentProperties;
                    wd.PackageProperties.Creator = bp.Author;
                    wd.PackageProperties.Created = bp.CreateDate;
                }
                ms.Position = 0; ms.CopyTo(stream);
            }
        }

        static W.SectionProperties WriteSect(MainDocumentPart main, IWSection s)
        {
            var ps = s.PageSetup;
            var size = ps.PageSize;
            // BreakCode is not written, so Word treats every section after the first as starting
            // on a new page whatever the code says; Syncfusion writes the section break type.
            var sp = new W.SectionProperties();
            var hf = s.HeadersFooters.FirstPageHeader;
            if (hf.ChildEntities.Count > 0)
            {
                var part = main.AddNewPart<HeaderPart>();
                part.Header = new W.Header(hf.ChildEntities.Select(WriteEntity).ToArray());
                sp.Append(new W.HeaderReference { Type = W.HeaderFooterValues.First, Id = main.GetIdOfPart(part) });
            }
            sp.Append(new W.PageSize { Width = (uint)(size.Width * Twip), Height = (uint)(size.Height * Twip), Orient = size.Width > size.Height ? W.PageOrientationValues.Landscape : W.PageOrientationValues.Portrait });
            sp.Append(new W.PageMargin { Left = (uint)(ps.Margins.Left * Twip), Right = (uint)(ps.Margins.Right * Twip), Top = (int)(ps.Margins.Top * Twip), Bottom = (int)(ps.Margins.Bottom * Twip) });
            if (ps.DifferentFirstPage) sp.Append(new W.TitlePage());
            return sp;
        }

        static OpenXmlElement WriteEntity(IEntity e) => e is IWTable t ? WriteTable(t) : e is IWParagraph p ? WritePara(p) : (OpenXmlElement)new W.Paragraph();

        static W.Paragraph WritePara(IWParagraph p)
        {
            var f = p.ParagraphFormat;
            var pp = new W.ParagraphProperties();
            if (f.PageBreakBefore) pp.Append(new W.PageBreakBefore());
            if (f.BeforeSpacing != 0) pp.Append(new W.SpacingBetweenLines { Before = ((int)(f.BeforeSpacing * Twip)).ToString() });
            if (f.LeftIndent != 0 || f.RightIndent != 0) pp.Append(new W.Indentation { Left = ((int)(f.LeftIndent * Twip)).ToString(), Right = ((int)(f.RightIndent * Twip)).ToString() });
            if (f.HorizontalAlignment != HAlign.Left) pp.Append(new W.Justification { Val = f.HorizontalAlignment == HAlign.Center ? W.JustificationValues.Center : W.JustificationValues.Right });
            var wp = new W.Paragraph(pp);
            foreach (var item in p.Items)
            {
                if (item is Break b) { wp.Append(new W.Run(new W.Break { Type = b.BreakType == BreakType.PageBreak ? W.BreakValues.Page : b.BreakType == BreakType.ColumnBreak ? W.BreakValues.Column : W.BreakValues.TextWrapping })); continue; }
                if (!(item is IWTextRange r)) continue;
                var run = new W.Run(RunProps(r.CharacterFormat));
                var lines = r.Text.Replace("\r\n", "\n").Replace('\v', '\n').Split('\n');
                for (int i = 0; i < lines.Length; i++) { if (i > 0) run.Append(new W.Break()); run.Append(new W.Text(lines[i]) { Space = SpaceProcessingModeValues.Preserve }); }
                wp.Append(run);
            }
            return wp;
        }

        static W.RunProperties RunProps(CharacterFormat c)
        {
            var rp = new W.RunProperties();
            if (c.FontName != null) rp.Append(new W.RunFonts { Ascii = c.FontName, HighAnsi = c.FontName, ComplexScript = c.FontName });
            if (c.Bold) rp.Append(new W.Bold());
            if (c.Italic) rp.Append(new W.Italic());
            if (c.SmallCaps) rp.Append(new W.SmallCaps());
            if (c.Shadow) rp.Append(new W.Shadow());
            if (c.Emboss) rp.Append(new W.Emboss());
            if (c.Engrave) rp.Append(new W.Imprint());
            if (!c.TextColor.IsEmpty) rp.Append(new W.Color { Val = Hex(c.TextColor) });
            if (c.FontSize > 0) rp.Append(new W.FontSize { Val = ((int)Math.Round(c.FontSize * 2)).ToString() });
            if (!c.TextBackgroundColor.IsEmpty) rp.Append(new W.Shading { Val = W.ShadingPatternValues.Clear, Fill = Hex(c.TextBackgroundColor) });
            if (c.Underline) rp.Append(new W.Underline { Val = W.UnderlineValues.Single });
            return rp;
        }

        static string Hex(Color c) => $"{c.R:X2}{c.G:X2}{c.B:X2}";

        static W.Table WriteTable(IWTable t)
        {
            var wt = new W.Table(new W.TableProperties(new W.TableLayout { Type = W.TableLayoutValues.Fixed }));
            var first = t.Rows.FirstOrDefault();
            if (first?.RowFormat.HorizontalAlignment == RowAlignment.Center) wt.GetFirstChild<W.TableProperties>().Append(new W.TableJustification { Val = W.TableRowAlignmentValues.Center });
            if (first != null) wt.Append(new W.TableGrid(first.Cells.Select(c => new W.GridColumn { Width = ((int)(c.Width * Twip)).ToString() })));
            foreach (var r in t.Rows)
            {
                // Row borders, paddings, cell spacing, WrapTextAround and IsBreakAcrossPages are
                // not written, unlike Syncfusion, which saves these row settings.
                var trp = new W.TableRowProperties();
                if (r.IsHeader) trp.Append(new W.TableHeader());
                if (r.Height > 0) trp.Append(new W.TableRowHeight { Val = (uint)(r.Height * Twip), HeightType = r.HeightType == TableRowHeightType.Exactly ? W.HeightRuleValues.Exact : W.HeightRuleValues.AtLeast });
                var tr = new W.TableRow(trp);
                foreach (var c in r.Cells)
                {
                    var f = c.CellFormat;
                    var tcp = new W.TableCellProperties(new W.TableCellWidth { Width = ((int)(c.Width * Twip)).ToString(), Type = W.TableWidthUnitValues.Dxa });
                    if (f.HorizontalMerge == CellMerge.Start) tcp.Append(new W.HorizontalMerge { Val = W.MergedCellValues.Restart });
                    else if (f.HorizontalMerge == CellMerge.Continue) tcp.Append(new W.HorizontalMerge { Val = W.MergedCellValues.Continue });
                    if (f.VerticalMerge == CellMerge.Start) tcp.Append(new W.VerticalMerge { Val = W.MergedCellValues.Restart });
                    else if (f.VerticalMerge == CellMerge.Continue) tcp.Append(new W.VerticalMerge { Val = W.MergedCellValues.Continue });
                    var b = f.Borders;
                    tcp.Append(new W.TableCellBorders(Edge(new W.TopBorder(), b.Top), Edge(new W.LeftBorder(), b.Left), Edge(new W.BottomBorder(), b.Bottom), Edge(new W.RightBorder(), b.Right)));
                    if (!f.BackColor.IsEmpty) tcp.Append(new W.Shading { Val = W.ShadingPatternValues.Clear, Fill = Hex(f.BackColor) });
                    if (!f.TextWrap) tcp.Append(new W.NoWrap());
                    tcp.Append(new W.TableCellVerticalAlignment { Val = f.VerticalAlignment == VerticalAlignment.Middle ? W.TableVerticalAlignmentValues.Center : f.VerticalAlignment == VerticalAlignment.Bottom ? W.TableVerticalAlignmentValues.Bottom : W.TableVerticalAlignmentValues.Top });
                    var tc = new W.TableCell(tcp);
                    foreach (var e in c.ChildEntities) tc.Append(WriteEntity(e));
                    if (!c.ChildEntities.OfType<IWParagraph>().Any() || c.ChildEntities.LastOrDefault() is IWTable) tc.Append(new W.Paragraph());
                    tr.Append(tc);
                }
                wt.Append(tr);
            }
            return wt;
        }

        static T Edge<T>(T e, Border b) where T : W.BorderType
        {
            e.Val = b.BorderType == BorderLineStyle.None || b.LineWidth <= 0 ? W.BorderValues.Nil : b.BorderType == BorderLineStyle.Double ? W.BorderValues.Double : b.BorderType == BorderLineStyle.Dot ? W.BorderValues.Dotted : b.BorderType == BorderLineStyle.DotDash ? W.BorderValues.DotDash : b.BorderType == BorderLineStyle.DoubleWave ? W.BorderValues.DoubleWave : b.BorderType == BorderLineStyle.Emboss3D ? W.BorderValues.ThreeDEmboss : b.BorderType == BorderLineStyle.DashDotStroked ? W.BorderValues.DashDotStroked : b.BorderType == BorderLineStyle.DashLargeGap ? W.BorderValues.Dashed : b.BorderType == BorderLineStyle.Wave ? W.BorderValues.Wave : W.BorderValues.Single;
            e.Size = (uint)Math.Max(2, b.LineWidth * 8);
            e.Color = Hex(b.Color);
            return e;
        }
    }
}
