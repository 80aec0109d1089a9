using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Syncfusion.Pdf.Graphics;

namespace Eden.Src.MyGraphics
{
   /// <summary>
   /// Draws the static page commands that Draw, Dru and LineMove put on a page
   /// ("CODE;field;field;..."), in millimetres on myGraph. Coordinates given by a script
   /// (STR, NRS, ORG, LIN, REC, BOX, CIR, RIN, PIE, EMF, RTF, BAR) are moved by
   /// DrawLeftMargin / DrawTopMargin; BOY, LID and EMP come from the row layout, already placed.
   /// </summary>
   public abstract class MyImageStatic : MyImageDiagram
   {
      private readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();

      /// <summary>Font of a page command; fontStyle is the FontStyle value (1 bold, 2 italic, ...).</summary>
      public Font MyFont(string fontName, float fontSize, int fontStyle)
      {
         if (fontSize <= 0) fontSize = 8;
         string key = fontName + "|" + fontSize.ToString(CultureInfo.InvariantCulture) + "|" + fontStyle;
         Font f;
         if (!fonts.TryGetValue(key, out f))
         {
            f = new Font(string.IsNullOrEmpty(fontName) ? "Arial" : fontName, fontSize, (FontStyle)fontStyle);
            fonts.Add(key, f);
         }
         return f;
      }

      /// <summary>Whether a text's place and box are taken in pixels, not in the page unit as lines' (libgdiplus, under Mono)</summary>
      private static readonly bool TextInPixels = Type.GetType("Mono.Runtime") != null;

      /// <summary>Size of s in font on gPRN in the page unit, laid into layout (in the page unit; empty: unbounded), as on .NET (libgdiplus measures in 96-dpi pixels whatever the unit)</summary>
      public SizeF MeasureString(string s, Font font, SizeF layout = default(SizeF))
      {
         float k = TextInPixels && gPRN.PageUnit == GraphicsUnit.Millimeter ? 96f / inchToMM : 1f;
         SizeF size = gPRN.MeasureString(s, font, new SizeF(layout.Width * k, layout.Height * k));
         return new SizeF(size.Width / k, size.Height / k);
      }

      /// <summary>
      /// Draws s at xy, turned by angle degrees (counter-clockwise) around xy. With a width and
      /// height the text is laid into that box by format, else it starts at xy.
      /// </summary>
      public void MyDrawString(Graphics g, int angle, string s, Font font, PointF xy, Color c, float width, float height, StringFormat format)
      {
         if (g == null || string.IsNullOrEmpty(s)) return;
         using (Brush b = new SolidBrush(c))
         {
            GraphicsState st = null;
            if (angle != 0)
            {
               st = g.Save();
               g.TranslateTransform(xy.X, xy.Y);
               g.RotateTransform(-angle);
               xy = PointF.Empty;
            }
            if (TextInPixels && g.PageUnit == GraphicsUnit.Millimeter)
            {
               float kx = g.DpiX / inchToMM, ky = g.DpiY / inchToMM;
               xy = new PointF(xy.X * kx, xy.Y * ky);
               width *= kx;
               height *= ky;
            }
            if (width > 0 && height > 0)
               g.DrawString(s, font, b, new RectangleF(xy.X, xy.Y, width, height), format ?? StringFormat.GenericDefault);
            else if (format != null)
               g.DrawString(s, font, b, xy, format);
            else
               g.DrawString(s, font, b, xy);
            if (st != null) g.Restore(st);
         }
      }

      /// <summary>Drop shadow of a box: the box shifted by cien, filled in translucent grey.</summary>
      public void RectCien(RectangleF rectangle, int cien)
      {
         using (Brush b = new SolidBrush(Color.FromArgb(80, Color.Gray)))
            myGraph.FillRectangle(b, rectangle);
      }

      /// <summary>Draws the picture kept in SpoolStream under name into rectangle (natural size when it has none).</summary>
      public void drawSpoolStream(string name, RectangleF rectangle)
      {
         Image img = SpoolImage(name);
         if (img == null) return;
         if (rectangle.Width <= 0 || rectangle.Height <= 0)
            rectangle.Size = new SizeF(img.Width / img.HorizontalResolution * inchToMM, img.Height / img.VerticalResolution * inchToMM);
         myGraph.DrawImage(img, rectangle);
         img.Dispose();
      }

      private Image SpoolImage(string name)
      {
         MemoryStream ms;
         if (name == null || !SpoolStream.TryGetValue(name, out ms) || ms == null || ms.Length == 0) return null;
         ms.Position = 0;
         try { return Image.FromStream(new MemoryStream(ms.ToArray())); }
         catch (ArgumentException) { return null; }
      }

      /// <summary>
      /// Text between double quotes is one field: its ';' become '`' (put back by linesRaport)
      /// and the quotes are dropped.
      /// </summary>
      protected void ciapkiBuilder(ref StringBuilder ss)
      {
         fl_cudz = false;
         StringBuilder nsb = new StringBuilder(ss.Length);
         for (int i = 0; i < ss.Length; i++)
         {
            char ch = ss[i];
            if (ch == cudzyslow) { fl_cudz = !fl_cudz; continue; }
            nsb.Append(fl_cudz && ch == srednik ? '`' : ch);
         }
         ss = nsb;
      }

      /// <summary>Every distinct begTag...endTag (tags included) in the text of the RTF stream, joined by ','.</summary>
      public string GetRtfTag(string nameStream, string begTag, string endTag)
      {
         string text = RtfText(nameStream);
         List<string> tags = new List<string>();
         int i = 0;
         while (!string.IsNullOrEmpty(begTag) && (i = text.IndexOf(begTag, i, StringComparison.Ordinal)) >= 0)
         {
            int j = text.IndexOf(endTag, i + begTag.Length, StringComparison.Ordinal);
            if (j < 0) break;
            string tag = text.Substring(i, j + endTag.Length - i);
            if (!tags.Contains(tag)) tags.Add(tag);
            i = j + endTag.Length;
         }
         return string.Join(",", tags.ToArray());
      }

      private string RtfText(string nameStream)
      {
         MemoryStream ms;
         if (!SpoolStream.TryGetValue(nameStream, out ms)) return string.Empty;
         using (RichTextBoxEx rtb = new RichTextBoxEx())
         {
            ms.Position = 0;
            rtb.LoadFile(new MemoryStream(ms.ToArray()), RichTextBoxStreamType.RichText);
            return rtb.Text;
         }
      }

      // ---- parsing of a command line ----

      private static string[] Fields(StringBuilder sb)
      {
         string[] p = sb.ToString().Split(srednik);
         for (int i = 0; i < p.Length; i++) p[i] = p[i].Replace(":`", ";").Replace("''", "\"");
         return p;
      }

      private static float F(string[] p, int i, float def = 0f)
      {
         float v;
         if (i >= p.Length || string.IsNullOrEmpty(p[i])) return def;
         if (float.TryParse(p[i], NumberStyles.Float, CultureInfo.CurrentCulture, out v)) return v;
         if (float.TryParse(p[i], NumberStyles.Float, CultureInfo.InvariantCulture, out v)) return v;
         return def;
      }

      private static int I(string[] p, int i, int def = 0)
      {
         return (int)Math.Round(F(p, i, def));
      }

      private static string S(string[] p, int i)
      {
         return i < p.Length ? p[i] : string.Empty;
      }

      private static Color C(string[] p, int i)
      {
         return Color.FromArgb(Clamp(I(p, i)), Clamp(I(p, i + 1)), Clamp(I(p, i + 2)));
      }

      private static int Clamp(int v)
      {
         return v < 0 ? 0 : (v > 255 ? 255 : v);
      }

      /// <summary>Pen width of a command: hundredths of an inch, as the row borders.</summary>
      private static float W(float width)
      {
         return width / 100f * inchToMM;
      }

      private RectangleF Rect(string[] p, int i)
      {
         RectangleF r = new RectangleF(F(p, i) + DrawLeftMargin, F(p, i + 1) + DrawTopMargin, F(p, i + 2), F(p, i + 3));
         if (r.Width < 0) { r.X += r.Width; r.Width = -r.Width; }
         if (r.Height < 0) { r.Y += r.Height; r.Height = -r.Height; }
         return r;
      }

      // STR;text;font;size;style;R;G;B;x;y;angle[;align] - align not 0: the text ends at x.
      private void drawText(string[] p, string text)
      {
         Font font = MyFont(S(p, 2), F(p, 3, 8f), I(p, 4));
         StringFormat fmt = new StringFormat(StringFormatFlags.NoClip);
         fmt.Alignment = I(p, 11) != 0 ? StringAlignment.Far : StringAlignment.Near;
         MyDrawString(myGraph, I(p, 10), text, font, new PointF(F(p, 8) + DrawLeftMargin, F(p, 9) + DrawTopMargin), C(p, 5), 0, 0, fmt);
      }

      public void strRaport(StringBuilder sb)
      {
         string[] p = Fields(sb);
         drawText(p, S(p, 1));
      }

      /// <summary>
      /// Page number, "one page | more pages": '+' is the page number and '*' the page count,
      /// both within the part (PartAdd) holding the page; the first variant is used when there
      /// is a single page.
      /// </summary>
      public void nrsRaport(StringBuilder sb)
      {
         string[] p = Fields(sb);
         int nr = nrStronyV, ile = Spooler.Count;
         foreach (List<int> part in SpoolPart)
         {
            int k = part.IndexOf(nrStronyV);
            if (k >= 0) { nr = k + 1; ile = part.Count; break; }
         }
         string[] v = S(p, 1).Split('|');
         string text = (ile > 1 && v.Length > 1 ? v[1] : v[0]).Trim();
         drawText(p, text.Replace("+", nr.ToString()).Replace("*", ile.ToString()));
      }

      /// <summary>"Original|Copy": the first text on the first copy printed, the second on the others.</summary>
      public void orgRaport(StringBuilder sb)
      {
         string[] p = Fields(sb);
         string[] v = S(p, 1).Split('|');
         drawText(p, (iCopies > 1 && v.Length > 1 ? v[1] : v[0]).Trim());
      }

      // LIN;x1;y1;x2;y2;R;G;B;width
      public void linRaport(StringBuilder sb)
      {
         string[] p = Fields(sb);
         using (Pen pen = new Pen(C(p, 5), W(F(p, 8))))
            myGraph.DrawLine(pen, F(p, 1) + DrawLeftMargin, F(p, 2) + DrawTopMargin, F(p, 3) + DrawLeftMargin, F(p, 4) + DrawTopMargin);
      }

      // LID;x1;y1;x2;y2;width[;R;G;B] - a line of the row layout (LineDru, lines in cells)
      public void lidRaport(StringBuilder sb)
      {
         string[] p = Fields(sb);
         using (Pen pen = new Pen(C(p, 6), W(F(p, 5, 1f))))
            myGraph.DrawLine(pen, F(p, 1), F(p, 2), F(p, 3), F(p, 4));
      }

      // REC;x;y;width;height;R;G;B[;line width]
      public void recRaport(StringBuilder sb)
      {
         string[] p = Fields(sb);
         RectangleF r = Rect(p, 1);
         using (Pen pen = new Pen(C(p, 5), W(F(p, 8, 1f))))
            myGraph.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
      }

      // BOX;x;y;width;height;R;G;B - a filled box (a 9th field is not read)
      public void boxRaport(StringBuilder sb)
      {
         string[] p = Fields(sb);
         using (Brush b = new SolidBrush(C(p, 5)))
            myGraph.FillRectangle(b, Rect(p, 1));
      }

      // BOY;x;y;width;height;R;G;B;format;column - background of a cell of a row, placed by Dru
      public void boyRaport(StringBuilder sb)
      {
         string[] p = Fields(sb);
         RectangleF r = new RectangleF(F(p, 1), F(p, 2), F(p, 3), F(p, 4));
         if (r.Width < 0) { r.X += r.Width; r.Width = -r.Width; }
         using (Brush b = new SolidBrush(C(p, 5)))
            myGraph.FillRectangle(b, r);
      }

      // EMP;height - empty space: the next rows start lower
      public void empRaport(StringBuilder sb)
      {
         string[] p = Fields(sb);
         yPosV += F(p, 1);
      }

      /// <summary>COL: nothing in the project writes it and its fields are not known; it draws nothing.</summary>
      public void colRaport(StringBuilder sb)
      {
      }

      /// <summary>CUR: nothing in the project writes it and its fields are not known; it draws nothing.</summary>
      public void curRaport(StringBuilder sb)
      {
      }

      // CIR;x;y;width;height;R;G;B[;line width] - an ellipse in the box
      public void cirRaport(StringBuilder sb)
      {
         string[] p = Fields(sb);
         RectangleF r = Rect(p, 1);
         using (Pen pen = new Pen(C(p, 5), W(F(p, 8, 1f))))
            myGraph.DrawEllipse(pen, r);
      }

      // RIN;x;y;width;height;R;G;B[;line width] - a ring: the ellipse line with the given width
      public void rinRaport(StringBuilder sb)
      {
         cirRaport(sb);
      }

      // PIE;x;y;width;height;R;G;B[;...] - a filled ellipse in the box
      public void pieRaport(StringBuilder sb)
      {
         string[] p = Fields(sb);
         using (Brush b = new SolidBrush(C(p, 5)))
            myGraph.FillEllipse(b, Rect(p, 1));
      }

      // EMF;x;y;width;height;stream - a picture kept by EmfToSpoolStream / PdfToSpoolStream
      public void emfRaport(StringBuilder sb)
      {
         string[] p = Fields(sb);
         drawSpoolStream(S(p, 5), Rect(p, 1));
      }

      /// <summary>The picture goes straight into the PDF page (points), not through the page metafile.</summary>
      public void emfRaportG(StringBuilder sb, PdfGraphics pdfGraphics)
      {
         string[] p = Fields(sb);
         Image img = SpoolImage(S(p, 5));
         if (img == null) return;
         RectangleF r = Rect(p, 1);
         float k = 72f / inchToMM;
         pdfGraphics.DrawImage(img is System.Drawing.Imaging.Metafile ? (PdfImage)new PdfMetafile(img) : new PdfBitmap(img),
            r.X * k, r.Y * k, r.Width * k, r.Height * k);
      }

      /// <summary>
      /// RTF;x;y;width;space;stream;fields;values;...[;from;to]: the RTF kept under stream with each
      /// field (SpoolVariant[fields]) replaced by its value (SpoolVariant[values]); y 0 is the
      /// current position, which then moves below the text and space. from/to limit the characters.
      /// </summary>
      public void rtfRaport(StringBuilder sb)
      {
         string[] p = Fields(sb);
         using (RichTextBoxEx rtb = RtfMerged(p))
         {
            if (rtb == null) return;
            RectangleF r = RtfRect(p);
            int from = Math.Max(0, I(p, 10)), to = I(p, 11) > 0 ? Math.Min(I(p, 11), rtb.TextLength) : rtb.TextLength;
            string text = from < to ? rtb.Text.Substring(from, to - from) : string.Empty;
            SizeF size = MeasureString(text, rtb.Font, new SizeF(r.Width, 10000f));
            MyDrawString(myGraph, 0, text, rtb.Font, r.Location, rtb.ForeColor, r.Width, size.Height, new StringFormat(StringFormatFlags.NoClip));
            if (F(p, 2) == 0) yPosV = r.Y + size.Height + F(p, 4);
         }
      }

      /// <summary>For a PDF the merged RTF is handed to the page (MyPDF lays it out) at its place in pixels.</summary>
      public void rtfRaportG(StringBuilder sb, PdfGraphics pdfGraphics)
      {
         string[] p = Fields(sb);
         using (RichTextBoxEx rtb = RtfMerged(p))
         {
            if (rtb == null) return;
            RectangleF r = RtfRect(p);
            MemoryStream ms = new MemoryStream(Encoding.Default.GetBytes(rtb.Rtf));
            streamRtfToPdf.Add(ms);
            pointRtfToPdf.Add(new PointF(r.X / inchToMM * 96f, r.Y / inchToMM * 96f));
            if (F(p, 2) == 0) yPosV = r.Y + MeasureString(rtb.Text, rtb.Font, new SizeF(r.Width, 10000f)).Height + F(p, 4);
         }
      }

      private RectangleF RtfRect(string[] p)
      {
         float y = F(p, 2) == 0 ? yPosV : F(p, 2) + DrawTopMargin;
         return new RectangleF(F(p, 1) + DrawLeftMargin, y, F(p, 3), 0);
      }

      private RichTextBoxEx RtfMerged(string[] p)
      {
         MemoryStream ms;
         if (!SpoolStream.TryGetValue(S(p, 5), out ms)) return null;
         RichTextBoxEx rtb = new RichTextBoxEx();
         ms.Position = 0;
         rtb.LoadFile(new MemoryStream(ms.ToArray()), RichTextBoxStreamType.RichText);
         object[] pola, wart;
         if (SpoolVariant.TryGetValue(S(p, 6), out pola) && SpoolVariant.TryGetValue(S(p, 7), out wart))
         {
            string rtf = rtb.Rtf;
            for (int i = 0; i < pola.Length && i < wart.Length; i++)
               if (pola[i] != null && pola[i].ToString().Length > 0)
                  rtf = rtf.Replace(RtfEscape(pola[i].ToString()), RtfEscape(wart[i] == null ? "" : wart[i].ToString()));
            rtb.Rtf = rtf;
         }
         return rtb;
      }

      private static string RtfEscape(string s)
      {
         StringBuilder sb = new StringBuilder();
         foreach (char ch in s)
         {
            if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
            else if (ch == '\n') sb.Append("\\par ");
            else if (ch > 127) sb.Append("\\u").Append((int)(short)ch).Append('?');
            else sb.Append(ch);
         }
         return sb.ToString();
      }

      private static readonly string code39Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%*";
      private static readonly string[] code39 = {
         "000110100","100100001","001100001","101100000","000110001","100110000","001110000","000100101","100100100","001100100",
         "100001001","001001001","101001000","000011001","100011000","001011000","000001101","100001100","001001100","000011100",
         "100000011","001000011","101000010","000010011","100010010","001010010","000000111","100000110","001000110","000010110",
         "110000001","011000001","111000000","010010001","110010000","011010000","010000101","110000100","011000100","010101000",
         "010100010","010001010","000101010","010010100" };

      /// <summary>
      /// BAR;kind;text;x;y;width;height[;angle]. "0039" is Code 39 with the text under the bars.
      /// Other kinds ("QR01") need a QR encoder that the program does not hold: their text is
      /// drawn in a frame instead.
      /// </summary>
      public void barRaport(StringBuilder sb)
      {
         string[] p = Fields(sb);
         RectangleF r = Rect(p, 3);
         string text = S(p, 2).ToUpper();
         Font font = MyFont("Arial", 8, 0);
         if (S(p, 1) != "0039")
         {
            myGraph.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
            MyDrawString(myGraph, 0, S(p, 2), font, r.Location, Color.Black, r.Width, r.Height, StringFormat.GenericDefault);
            return;
         }
         StringBuilder bits = new StringBuilder();
         foreach (char ch in "*" + text.Replace("*", "") + "*")
         {
            int k = code39Chars.IndexOf(ch);
            if (k < 0) continue;
            for (int e = 0; e < 9; e++) bits.Append(e % 2 == 0 ? 'b' : 's').Append(code39[k][e] == '1' ? 'W' : 'n');
            bits.Append("sn");
         }
         int units = 0;
         for (int i = 1; i < bits.Length; i += 2) units += bits[i] == 'W' ? 3 : 1;
         float textH = font.GetHeight(gPRN);
         float unit = r.Width / Math.Max(1, units), x = r.X, h = Math.Max(1f, r.Height - textH);
         for (int i = 0; i < bits.Length; i += 2)
         {
            float w = unit * (bits[i + 1] == 'W' ? 3 : 1);
            if (bits[i] == 'b') myGraph.FillRectangle(Brushes.Black, x, r.Y, w, h);
            x += w;
         }
         StringFormat fmt = new StringFormat { Alignment = StringAlignment.Center };
         MyDrawString(myGraph, 0, S(p, 2), font, new PointF(r.X, r.Y + h), Color.Black, r.Width, textH, fmt);
      }
   }
}
