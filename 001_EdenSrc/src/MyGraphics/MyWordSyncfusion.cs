/*
 * Turns the spooled report pages held by MyImage into a Syncfusion Word document.
 * CreateWordSyncDoc walks the pages in order and reads each semicolon-separated spool line. A STR
 * line becomes a text paragraph; any other line becomes a table row, formatted through the row
 * format of its report, and consecutive rows share one table until a STR line or a new page. While
 * it works it changes shared state on MyImage and the runtime (page number, report name, report
 * switched through GetReportV), and at the end restores only nrStronyV and ListStronaV.
 * CreateWordSyncTable and CreateWordSync both build through CreateWordSyncDoc.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Algors;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui.Controls;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;

namespace Eden.Src.MyGraphics
{
    /// <summary>
    /// Report to Word: every spooled page, its formatted rows as table rows (cells formatted by
    /// the column masks, font and colour, hidden columns left out) and its texts (STR) as
    /// paragraphs. Graphics (lines, boxes, pictures) are not carried over.
    /// </summary>
    public class MyWordSyncfusion
    {
        /// <summary>The report as a Word document.</summary>
        public WordDocument CreateWordSyncDoc(string pathName, MyImage myImage, IAlgorRuntime myAlgor, MyPrinter myPrinter, string version)
        {
            WordDocument doc = new WordDocument();
            IWSection section = doc.AddSection();
            // When PageOrientation is false, the default page width and height are swapped.
            if (!myImage.PageOrientation)
                section.PageSetup.PageSize = new SizeF(section.PageSetup.PageSize.Height, section.PageSetup.PageSize.Width);

            // nrStronyV is overwritten for each page below, so it is saved here with ListStronaV
            // and restored after the loop.
            int nrStrony = myImage.nrStronyV;
            List<string> lista = myImage.ListStronaV;
            for (int page = 1; page <= myImage.Spooler.Count; page++)
            {
                List<string> lines;
                // Page numbers missing from the spooler are skipped.
                if (!myImage.Spooler.TryGetValue(page, out lines)) continue;
                myImage.nrStronyV = page;
                // Starting with no table means each page opens its own table on its first row
                // line.
                IWTable table = null;
                foreach (string s in lines)
                {
                    // Field 0 is the report name and field 1 is "STR" or a row kind; the remaining
                    // fields are values.
                    string[] p = s.Split(';');
                    if (p.Length < 2) continue;
                    // The report is switched only when the line's name differs from NameReportV,
                    // so runs of lines from one report load it once.
                    if (myAlgor.NameReportV != p[0])
                    {
                        myAlgor.NameReportV = p[0];
                        myImage.GetReportV(p[0]);
                    }
                    Algors.RowFormat rf;
                    if (p[1] == "STR")
                    {
                        // Ending the table here makes rows after this paragraph start a new table
                        // below it.
                        table = null;
                        IWTextRange text = section.AddParagraph().AppendText(p.Length > 2 ? p[2].Replace(":`", ";").Replace("''", "\"") : "");
                        float size;
                        // For example, "R;STR;Total;Arial;12;1" gives the paragraph "Total" in
                        // Arial, size 12, bold.
                        if (p.Length > 4 && float.TryParse(p[4], out size)) text.CharacterFormat.FontSize = size;
                        if (p.Length > 3) text.CharacterFormat.FontName = p[3];
                        text.CharacterFormat.Bold = p.Length > 5 && p[5] == "1";
                    }
                    else if (myImage.formatReportV != null && myImage.formatReportV.Rows.TryGetValue(p[1], out rf))
                    {
                        if (table == null) table = section.AddTable();
                        WTableRow row = table.AddRow(false, false);
                        // The column index is the field index minus 2, so field 2 is column 0.
                        for (int k = 2; k < p.Length; k++)
                        {
                            byte col = (byte)(k - 2);
                            // The hide key is the row kind's first character plus a two-digit
                            // column number: kind "D1" with column 3 gives "D03", and column 12
                            // gives "D12".
                            if (myImage.SpoolColumnHide.Contains(p[1][0] + (col < 10 ? "0" : "") + col)) continue;
                            // Columns without a format get no cell; cf then holds the format read
                            // below for alignment, font and colour.
                            if (!rf.Columns.TryGetValue(col, out myImage.cf)) continue;
                            bool flagsColor;
                            string value = myImage.formatRaport(p[k].Replace(":`", ";").Replace('`', ';').Replace("'!#", "\"").Replace("NULL", ""), out flagsColor);
                            WTableCell cell = row.AddCell();
                            IWParagraph para = cell.AddParagraph();
                            para.ParagraphFormat.HorizontalAlignment = Alignment(myImage.cf.Alignment);
                            IWTextRange text = para.AppendText(value);
                            text.CharacterFormat.Font = myImage.cf.Font;
                            // When flagsColor is false, the cell uses ColorValueBelowZero.
                            text.CharacterFormat.TextColor = flagsColor ? myImage.cf.Color : myImage.cf.ColorValueBelowZero;
                        }
                    }
                }
            }
            myImage.nrStronyV = nrStrony;
            myImage.ListStronaV = lista;
            return doc;
        }

        /// <summary>The first table of the report in Word (an empty one when the report has no rows).</summary>
        public IWTable CreateWordSyncTable(string pathName, MyImage myImage, IAlgorRuntime myAlgor, MyPrinter myPrinter, string version)
        {
            WordDocument doc = CreateWordSyncDoc(pathName, myImage, myAlgor, myPrinter, version);
            foreach (IWSection section in doc.Sections)
                if (section.Tables.Count > 0) return section.Tables[0];
            // Reached only when no section has a table, so the empty table returned is added to
            // the last section.
            return doc.LastSection.AddTable();
        }

        /// <summary>Writes the report to pathName (version "2003", "2007" or "2010").</summary>
        public void CreateWordSync(string pathName, MyImage myImage, IAlgorRuntime myAlgor, MyPrinter myPrinter, string version)
        {
            WordDocument doc = CreateWordSyncDoc(pathName, myImage, myAlgor, myPrinter, version);
            // Only "2003" gives the binary Doc format; any other value saves as Docx.
            doc.Save(pathName, version == "2003" ? FormatType.Doc : FormatType.Docx);
            doc.Close();
        }

        private static HorizontalAlignment Alignment(DataGridViewContentAlignment a)
        {
            // Left variants and NotSet fall to the default, Left.
            switch (a)
            {
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    return HorizontalAlignment.Center;
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    return HorizontalAlignment.Right;
                default:
                    return HorizontalAlignment.Left;
            }
        }
    }
}
