/*
 * Static helpers that a script runtime calls to work on a MyImage. They render PDF pages or EMF
 * files into in-memory EMF metafile streams, which are kept by name in its SpoolStream dictionary.
 * They also read and set its row position and margins, measure and word-wrap text, and edit
 * per-report row formats. A PDF page is copied into a one-page document, exported by a viewer
 * control as an image, and recorded by EmfToSpoolStreamB. Row format edits share the
 * MyImage.formatReportR field: BeginRf takes a row out of its report, the caller changes it, and
 * EndRf puts it back, so the two must run in that order for the same report name.
 */
using Eden.Src.Algors;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui.Dialogs;
using Eden.Src.MyGraphics;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using Syncfusion.Pdf.Security;
using Syncfusion.Windows.Forms.PdfViewer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Eden.Src.AlgorEngine
{
    public static partial class MyImageHelper
    {
        /// <summary>
        /// Renders page str, a zero-based index into the loaded document's pages, and spools it
        /// under nameStream through EmfToSpoolStreamB; a missing file does nothing.
        /// </summary>
        public static void PdfToSpoolStream(MyImage myImage, string pathPdf, int str, string nameStream)
        {
            if (myImage.SpoolStream.ContainsKey(nameStream + "_pdf")) return;
            if (!File.Exists(pathPdf)) return;

            var loadedDocument = new PdfLoadedDocument(pathPdf);
            loadedDocument.Security.KeySize = default(PdfEncryptionKeySize);
            loadedDocument.Security.OwnerPassword = "";
            loadedDocument.Security.UserPassword = "";
            loadedDocument.Security.SetPermissions(PdfPermissionsFlags.EditContent | PdfPermissionsFlags.CopyContent);

            var page = loadedDocument.Pages[str];
            var newDocument = new PdfDocument();
            // Drawing the page as a template at the origin of a new page gives a document whose
            // only page is the requested one, which is why the viewer exports page index 0 below.
            newDocument.Pages.Add().Graphics.DrawPdfTemplate(page.CreateTemplate(), new PointF(0, 0));
            var stream = new MemoryStream();
            newDocument.Save(stream);

            using (var pdfViewerControlExpenses = new PdfViewerControl())
            {
                pdfViewerControlExpenses.Load(stream);
                var tifImage = pdfViewerControlExpenses.ExportAsImage(0);
                pdfViewerControlExpenses.Unload();

                // EmfToSpoolStreamB does nothing if nameStream is already spooled.
                EmfToSpoolStreamB(myImage, tifImage, nameStream);
            }

            Application.DoEvents();
        }

        /// <summary>
        /// Returns 0 for a missing file, otherwise the page count; valid indexes for
        /// PdfToSpoolStream then run from 0 to count - 1.
        /// </summary>
        public static int PdfMaxPage(string pathPdf)
        {
            if (!File.Exists(pathPdf)) return 0;

            var loadedDocument = new PdfLoadedDocument(pathPdf);
            return loadedDocument.Pages.Count;
        }

        public static void DrawMargines(MyImage myImage, int leftMargin, int topMargin)
        {
            myImage.DrawLeftMargin = leftMargin;
            myImage.DrawTopMargin = topMargin;
        }

        public static void AutoMin(MyImage myImage, int autoMin)
        {
            myImage.autoMin = autoMin;
            // Only an autoMin of 0 resets yPosR_min; other values leave it unchanged.
            if (myImage.autoMin == 0) myImage.yPosR_min = 0;
        }

        public static void EmfToSpoolStream(MyImage myImage, string pathEmf, string nameStream)
        {
            // A name already spooled or a missing file leaves SpoolStream unchanged, so the first
            // stream stored under a name is kept.
            if (myImage.SpoolStream.ContainsKey(nameStream)) return;
            if (!File.Exists(pathEmf)) return;

            Image immmage = Image.FromFile(pathEmf);
            var ms = new MemoryStream();

            // The metafile is recorded against the screen device context (window handle zero); the
            // GetHdc here is paired with the ReleaseHdc below.
            Graphics g = Graphics.FromHwndInternal(IntPtr.Zero);
            Graphics gr = Graphics.FromImage(new Metafile(ms, g.GetHdc(), EmfType.EmfOnly));
            gr.DrawImage(immmage, 0, 0);
            immmage.Dispose();
            // Disposing the metafile's Graphics ends the recording, so ms holds the EMF records
            // when it is stored; the screen device context is released after that.
            gr.Dispose();
            g.ReleaseHdc();
            myImage.SpoolStream.Add(nameStream, ms);
        }

        /// <summary>
        /// Same recording as EmfToSpoolStream but from an image already in memory; image is not
        /// disposed here, so the caller keeps it.
        /// </summary>
        public static void EmfToSpoolStreamB(MyImage myImage, Image image, string nameStream)
        {
            if (myImage.SpoolStream.ContainsKey(nameStream)) return;

            var ms = new MemoryStream();
            Graphics g = Graphics.FromHwndInternal(IntPtr.Zero);
            Graphics gr = Graphics.FromImage(new Metafile(ms, g.GetHdc(), EmfType.EmfOnly));
            gr.DrawImage(image, 0, 0);
            gr.Dispose();
            g.ReleaseHdc();
            myImage.SpoolStream.Add(nameStream, ms);
        }

        public static string GetRtfTag(MyImage myImage, string nameStream, string begTag, string endTag)
        {
            return myImage.GetRtfTag(nameStream, begTag, endTag);
        }

        public static int GetLine(MyImage myImage)
        {
            return myImage.nLiniaR;
        }

        public static int GetPosY(MyImage myImage)
        {
            // The cast truncates toward zero, so 12.9 reads as 12.
            return (int)myImage.yPosR;
        }

        public static void SetPosY(MyImage myImage, int y)
        {
            myImage.yPosR = y;
        }

        public static int LengthText(MyImage myImage, string s, string fontName, int fontSize, int fontStyle)
        {
            if (string.IsNullOrEmpty(s)) return 0;
            // Only the first line of multi-line text is measured, without its line break ("\r\n" or "\n").
            if (s.Contains("\n")) s = s.Substring(0, s.IndexOf("\n", StringComparison.Ordinal)).TrimEnd('\r');
            // Width is rounded up to whole units, so 40.2 becomes 41.
            return (int)Math.Ceiling(myImage.MeasureString(s, myImage.MyFont(fontName, fontSize, fontStyle)).Width);
        }

        /// <summary>
        /// Item layout used here: [1] text, [2] font name, [3] size, [4] style with 1 meaning bold,
        /// [9] starting y, [13] width. Arrays shorter than 14 go to drawCallback unchanged; longer
        /// ones are drawn line by line, and the summed line height is stored in the runtime
        /// variable yDraw.
        /// </summary>
        public static void DrawY(IAlgorRuntime runtime, MyImage myImage, Action<object[]> drawCallback, params dynamic[] item)
        {
            if (string.IsNullOrEmpty(item[1].ToString())) return;
            if (item.Length < 14) { drawCallback(item); return; }

            // copyitem is the same array as item, so each callback sees item[1] and item[9]
            // overwritten with the current line and its y, and they keep the last line's values
            // afterwards.
            object[] copyitem = item;

            decimal yDraw = 0;

            // The two appended spaces make the last character a break point, so the final words
            // are flushed when i reaches the end.
            string wformat = item[1].ToString().TrimEnd() + "  ";
            decimal accDraw = (decimal)item[9];

            int beg = 0;
            // The usable width is item[13] divided by 1.45, so 145 gives 100.
            float maxWidth = (float)(item[13] / 1.45);
            // A segment runs from beg through a break character (space, '.', ';', '-', newline)
            // inclusive, and is measured at each break.
            for (int i = 1; i < wformat.Length; i++)
                if (wformat[i].Equals(' ') || wformat[i].Equals('.') || wformat[i].Equals(';') || wformat[i].Equals('-') || wformat[i].Equals('\n'))
                {
                    Font fontNew = new Font(item[2], item[3], item[4] == 1 ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);

                    SizeF trios = myImage.MeasureString(wformat.Substring(beg, i - beg + 1), fontNew);

                    // A line is drawn when the segment is wider than maxWidth, at a newline, or at
                    // the end; the word that made it too wide stays on that line. E.g. "ab cd"
                    // becomes "ab cd  ": at i=2 and i=5 it fits, and at i=6 "ab cd" is drawn at y
                    // = item[9] + 0.
                    if (trios.Width > maxWidth || wformat[i].Equals('\n') || i == wformat.Length - 1)
                    {
                        // Blank segments, such as between two newlines, draw nothing and add no
                        // height, but beg still moves past them.
                        if (!string.IsNullOrEmpty(wformat.Substring(beg, i - beg + 1).Trim()))
                        {
                            copyitem[1] = wformat.Substring(beg, i - beg + 1).Trim();

                            copyitem[9] = accDraw + yDraw;
                            drawCallback(copyitem);

                            yDraw += (decimal)trios.Height;
                        }

                        beg = i + 1;
                    }
                }

            // Only set on the wrapping path; arrays shorter than 14 return earlier without it.
            runtime.DodajZmienna("yDraw", yDraw);
        }

        /// <summary>
        /// Returns true only when both the report and the row exist, and then the caller must call
        /// EndRf or both stay removed. Otherwise rf is a new RowFormat, and formatReportR is either
        /// the existing report, still in FormatReports, or a new report not yet stored.
        /// </summary>
        public static bool BeginRf(MyImage myImage, string aName, string format, out RowFormat rf)
        {
            // The row is taken out of its report so EndRf can Add it back without a duplicate-key
            // exception; the report leaves FormatReports only when EndRf follows, which sets it
            // there again.
            if (myImage.FormatReports.TryGetValue(aName, out myImage.formatReportR))
            {
                if (myImage.formatReportR.Rows.TryGetValue(format, out rf))
                {
                    myImage.FormatReports.Remove(aName);
                    myImage.formatReportR.Rows.Remove(format);
                    return true;
                }

                rf = new RowFormat();
            }
            else
            {
                myImage.formatReportR = new Report(aName, "Raport z algorytmu");
                rf = new RowFormat();
            }

            return false;
        }

        /// <summary>
        /// Must follow BeginRf for the same aName, since it adds to the formatReportR set there;
        /// Rows.Add throws if format is already in that report. The report's RowsHeightReports and
        /// ColumnsLeftReports entries are removed before CreateRowColumnR is called.
        /// </summary>
        public static void EndRf(MyImage myImage, string aName, string format, RowFormat rf)
        {
            myImage.formatReportR.Rows.Add(format, rf);
            myImage.FormatReports[aName] = myImage.formatReportR;

            if (myImage.RowsHeightReports.ContainsKey(aName)) myImage.RowsHeightReports.Remove(aName);
            if (myImage.ColumnsLeftReports.ContainsKey(aName)) myImage.ColumnsLeftReports.Remove(aName);

            myImage.CreateRowColumnR(aName);
        }

        public static void FormatRow(MyImage myImage, string aName, string format, int rowBorder, int ejectPageAfter, int rowIdent, int topPadding, int bottomPadding)
        {
            // A row format name must be exactly three characters; any other length shows a message
            // and changes nothing.
            if (format.Length != 3)
            {
                Messages.ShowMessage("FormatRow : Niepoprawna nazwa wiersza formatowanego " + format, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return;
            }

            RowFormat rf;
            // The result is ignored, so a missing row is created with these settings and an
            // existing one is updated.
            BeginRf(myImage, aName, format, out rf);

            rf.RowBorder = (RowBorder)rowBorder;
            // Any nonzero ejectPageAfter means true.
            rf.EjectNewPageAfter = ejectPageAfter != 0;
            rf.RowIdent = rowIdent;
            rf.TopPadding = topPadding;
            rf.BottomPadding = bottomPadding;

            EndRf(myImage, aName, format, rf);
        }

        public static void BottomBorder(MyImage myImage, string aName, string format, int borderFromColumn, int borderToColumn, int borderHeight, int rowPadding, int wzorzecLinii)
        {
            if (format.Length != 3)
            {
                Messages.ShowMessage("BottomBorder : Niepoprawna nazwa wiersza formatowanego " + format, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return;
            }

            RowFormat rf;
            // Only an existing row is edited. If the report or row is missing, nothing is stored
            // and any report created by BeginRf is dropped.
            if (BeginRf(myImage, aName, format, out rf))
            {
                rf.BottomBorder.BorderFromColumn = borderFromColumn;
                rf.BottomBorder.BorderToColumn = borderToColumn;
                // Height is at least 1, so 0 or -3 become 1.
                rf.BottomBorder.BorderHeight = Math.Max(1, borderHeight);
                rf.BottomBorder.RowPadding = rowPadding;
                rf.BottomBorder.WzorzecLinii = wzorzecLinii.ToString(CultureInfo.InvariantCulture);

                EndRf(myImage, aName, format, rf);
            }
        }

        public static void TopBorder(MyImage myImage, string aName, string format, int borderFromColumn, int borderToColumn, int borderHeight, int rowPadding)
        {
            if (format.Length != 3)
            {
                Messages.ShowMessage("TopBorder : Niepoprawna nazwa wiersza formatowanego " + format, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return;
            }

            RowFormat rf;
            // As in BottomBorder, a missing report or row leaves everything unchanged.
            if (BeginRf(myImage, aName, format, out rf))
            {
                rf.TopBorder.BorderFromColumn = borderFromColumn;
                rf.TopBorder.BorderToColumn = borderToColumn;
                rf.TopBorder.BorderHeight = Math.Max(1, borderHeight);
                rf.TopBorder.RowPadding = rowPadding;

                EndRf(myImage, aName, format, rf);
            }
        }

        public static void ColorColumn(MyImage myImage, string aName, string format, int column, int red, int green, int blue)
        {
            if (format.Length != 3)
            {
                Messages.ShowMessage("ColorColumn : Niepoprawna nazwa wiersza formatowanego " + format, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return;
            }

            RowFormat rf;
            if (!BeginRf(myImage, aName, format, out rf)) return;

            // An out-of-range column changes nothing, but EndRf still runs so the row taken out by
            // BeginRf is put back.
            if (column < rf.Columns.Count) rf.Columns[(byte)column].Color = Color.FromArgb(red, green, blue);
            EndRf(myImage, aName, format, rf);
        }

        public static int DruY(IAlgorRuntime runtime, params object[] values)
        {
            // Each value becomes its string, with null becoming an empty string, and the array
            // goes to the string-array overload of DruY.
            return DruY(runtime, values.Select(x => x != null ? x.ToString() : string.Empty).ToArray());
        }
    }
}
