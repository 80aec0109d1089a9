using Eden.Src.AlgorRuntime;
using Eden.Src.Algors;
using Eden.Src.Gui.Controls;
using Eden.Src.MyGraphics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Eden.Src.AlgorEngine
{
    public static partial class MyImageHelper
    {
        /// <summary>
        /// The pages spooled so far are the original of the document; the pages that follow are
        /// its copies (an export of the original only stops there).
        /// </summary>
        public static void EndOfOriginal(MyImage myImage)
        {
            myImage.OriginalPageNumber = myImage.Spooler.Count;
        }

        /// <summary>
        /// Font of the row format of the current report, and of its columns: fontSize in mm,
        /// fontStyle the FontStyle bits (0 regular, 1 bold, 2 italic, 4 underline, 8 strikeout).
        /// An unknown format changes nothing.
        /// </summary>
        public static void FontRow(IAlgorRuntime runtime, string format, string fontName, int fontSize, int fontStyle)
        {
            RowFormat rowFormat;
            if (!runtime.MyImage.formatReportR.Rows.TryGetValue(format, out rowFormat))
                return;
            Font font = new Font(fontName, fontSize, (FontStyle)fontStyle, GraphicsUnit.Millimeter);
            rowFormat.Font = font;
            if (rowFormat.Columns != null)
                foreach (ColumnFormat column in rowFormat.Columns.Values)
                    column.Font = font;
        }

        /// <summary>Print scale of rows (vertical) and columns (horizontal), in percent.</summary>
        public static void Skala(MyPrinter myPrinter, int rowScale, int columnScale)
        {
            myPrinter.MyVerticalScale = rowScale;
            myPrinter.MyHorizontalScale = columnScale;
        }
            /// <summary>
        /// An RTF item (sb: "RTF;x;y;width;space;stream;fields;values;a;b;") spooled as one or more
        /// ListStronaR lines "aName;RTF;x;y;width;space;stream;fields;values;a;b[;from;to];": the
        /// merged text (the RTF of SpoolStream[stream], each text of SpoolVariant[fields] replaced by
        /// the one of SpoolVariant[values]) is laid out in the width from y (0: the current
        /// position); what does not fit above the footer goes on the next pages (NowaStronaF) with
        /// from/to, the character range of the merged text for each page. The position then moves
        /// below the text and the space.
        /// </summary>
        public static void RtfAutoStrony(IAlgorRuntime runtime, string aName, StringBuilder sb)
        {
            MyImage img = runtime.MyImage;
            string[] p = sb.ToString().Split(';');
            string tail = string.Join(";", p, 3, 7);
            MemoryStream ms;
            if (p.Length < 10 || !img.SpoolStream.TryGetValue(p[5], out ms))
            {
                img.ListStronaR.Add(aName + ";" + string.Join(";", p, 0, System.Math.Min(p.Length, 10)) + ";");
                return;
            }
            string text;
            Font font;
            using (var rtb = new RichTextBox())
            {
                rtb.LoadFile(new MemoryStream(ms.ToArray()), RichTextBoxStreamType.RichText);
                text = rtb.Text;
                font = (Font)rtb.Font.Clone();
            }
            object[] pola, wart;
            if (img.SpoolVariant.TryGetValue(p[6], out pola) && img.SpoolVariant.TryGetValue(p[7], out wart))
                for (int i = 0; i < pola.Length && i < wart.Length; i++)
                    if (pola[i] != null && pola[i].ToString().Length > 0)
                        text = text.Replace(pola[i].ToString(), wart[i] == null ? "" : wart[i].ToString());

            float y = Number(p[2]), width = Number(p[3]), space = Number(p[4]);
            float top = y == 0 ? img.yPosR : y + img.yTop;
            string yField = p[2];
            int from = 0;
            while (true)
            {
                int to = Fit(img, text, from, font, width, img.yBottom - runtime.HeightFooter - top);
                // Nothing fits below the current position: the text begins on the next page; on a
                // page of its own it is taken whole.
                if (to <= from && from < text.Length)
                {
                    if (top > img.yTop + 0.5f)
                    {
                        NowaStronaF(runtime);
                        top = img.yPosR;
                        yField = "0";
                        continue;
                    }
                    to = text.Length;
                }
                string range = from == 0 && to >= text.Length ? "" : from + ";" + to + ";";
                img.ListStronaR.Add(aName + ";RTF;" + p[1] + ";" + yField + ";" + tail + ";" + range);
                float height = img.MeasureString(text.Substring(from, to - from), font, new SizeF(width, 100000f)).Height;
                if (to >= text.Length)
                {
                    img.yPosR = top + height + space;
                    return;
                }
                NowaStronaF(runtime);
                top = img.yPosR;
                yField = "0";
                from = to;
            }
        }

        /// <summary>End of the longest part of text from "from" whose height in the width fits, cut after a space or line end where there is one.</summary>
        private static int Fit(MyImage g, string text, int from, Font font, float width, float height)
        {
            if (height <= 0) return from;
            int lo = from, hi = text.Length;
            while (lo < hi)
            {
                int mid = (lo + hi + 1) / 2;
                if (g.MeasureString(text.Substring(from, mid - from), font, new SizeF(width, 100000f)).Height <= height) lo = mid;
                else hi = mid - 1;
            }
            if (lo < text.Length)
            {
                int cut = text.LastIndexOfAny(new[] { ' ', '\n' }, System.Math.Max(lo - 1, from), lo - from);
                if (cut > from) lo = cut + 1;
            }
            return lo;
        }

        private static float Number(string s)
        {
            float f;
            if (float.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out f)) return f;
            return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? f : 0f;
        }
    }
}
