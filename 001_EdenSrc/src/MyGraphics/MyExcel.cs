using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Syncfusion.XlsIO;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Fiscal;

namespace Eden.Src.MyGraphics
{
    /// <summary>
    /// Keeps the state of one run in instance fields: CreateExcel's passes and the load methods
    /// both write myAlgor, rowCount and colCount, so each call replaces what the previous call left
    /// there.
    /// </summary>
    class MyExcel
    {
        #region Private Field

        /// <summary>
        /// Report source set by CreateExcel; its Spooler maps page numbers to lists of spooled text
        /// lines, and its nrStronyV field selects the page that the three page-view methods read.
        /// </summary>
        private MyImage myImage;
        /// <summary>
        /// Runtime object set by each public entry point; it supplies the cached report name
        /// NameReportV, the RunAbort flag, the AName switches and the DtvAdd/GetDtv row store.
        /// </summary>
        private IAlgorRuntime myAlgor;

        /// <summary>
        /// Value grids keyed by sheet index, each at most rowMax rows by colCount columns;
        /// CreateExcel replaces the dictionary before the value pass and imports grid i into
        /// worksheet i.
        /// </summary>
        private Dictionary<int, Object[,]> dO = new Dictionary<int, Object[,]>();

        private IWorksheet sheet;
        /// <summary>
        /// Worksheets in the same order as the dO keys, filled after import so the font pass and
        /// the column-width loop can address sheet rIo directly.
        /// </summary>
        private List<IWorksheet> sheetL;
        /// <summary>
        /// Grid size found by the range pass; XlsToDtv reuses rowCount as its return value and the
        /// CSV loaders overwrite colCount with each line's field count.
        /// </summary>
        private int rowCount;
        private int colCount;
        /// <summary>
        /// Cursor shared across all pages of a value or font pass: each tree line moves row down by
        /// one, and STR lines jump it to a position computed from their coordinates.
        /// </summary>
        private int row;
        private int col;
        /// <summary>
        /// Longest text length seen per column during the value pass, applied afterwards as column
        /// widths capped at 254.
        /// </summary>
        private int[] colWidth;

        /// <summary>
        /// Rows per dO grid and per worksheet; a grid row r goes to sheet r / rowMax at index r %
        /// rowMax, so r = 1000005 lands on sheet 1 at index 5.
        /// </summary>
        private int rowMax = 1000000;
        
        /// <summary>
        /// After allocation io is the highest dO key, so CreateExcel creates io + 1 worksheets and
        /// loops from 0 to io inclusive.
        /// </summary>
        private int io;     // indeks tablicy arkuszy do zapisu
        
        /// <summary>
        /// Count of pages OrderPage has handed out in the current walk; CreateExcel sets it to 0
        /// before each of its three walks.
        /// </summary>
        private int nrStronyD;

        /// <summary>
        /// Extra y allowance for STR elements: elements with y above 40 + yDod are skipped in every
        /// pass.
        /// </summary>
        int yDod;
        /// <summary>
        /// yDrawMin and yDrawMax bound the y of STR elements copied from pages after the first; a
        /// yDrawMax of 0 turns that copying off.
        /// </summary>
        int yDrawMin;
        int yDrawMax;
        /// <summary>
        /// Row above which tree lines whose first pane is listed in SpoolFormatHF are dropped,
        /// unless that pane starts with "e".
        /// </summary>
        int rowRaport = 32;

        /// <summary>
        /// Set when page 1's first spooled line carries EXCEL in its second field; then formatKolNo
        /// and formatKoltyt filter tree lines and later-page STR elements are not copied.
        /// </summary>
        private bool bSimple;
        /// <summary>
        /// formatKoltyt lists format names skipped on pages after the first and formatKolNo names
        /// skipped on every page; matching is string Contains, so a short name also matches inside
        /// a longer entry.
        /// </summary>
        private string formatKoltyt = "";
        private string formatKolNo = "";
        #endregion

        /// <summary>
        /// Font pass for the current page: reads the page's spooled lines in the same order as
        /// PageViewExcelObject and, instead of values, sets font, color, alignment, rotation and
        /// text format on the worksheet cells. Each line's first field is a report name, loaded
        /// through GetReportV only when it differs from NameReportV, and its second field chooses
        /// the switch case.
        /// </summary>
        public void PageViewExcelFont()
        {
            // TryGetValue also stores the page's lines in myImage.ListStronaV, which the loop
            // reads; a page missing from the Spooler leaves row unchanged.
            if (!myImage.Spooler.TryGetValue(myImage.nrStronyV, out myImage.ListStronaV))
                return;

            // rIN keeps the row at which this page starts, so later-page STR elements are placed
            // relative to it rather than to the moving row.
            int rIN = row;

            foreach (string s in myImage.ListStronaV)
            {
                // An exception on one line is caught by the empty handler at the end of the loop,
                // so that line is skipped and styling continues with the next one.
                try
                {
                    // nazw is the position of the first semicolon; a line with none, or one that
                    // starts with a semicolon, is ignored.
                    int nazw = s.IndexOf(';');
                    if (nazw > 0)
                    {
                        string raPort = s.Substring(0, nazw);
                        if (myAlgor.NameReportV != raPort)
                        {
                            myAlgor.NameReportV = raPort;
                            myImage.GetReportV(raPort);
                        }


                        // f1 and form1 both hold the second field; for the line R1;ROW;a;b, nazw
                        // is 2, form is 6 and form1 is ROW.
                        string f1 = s.Split(new char[] { ';' })[1];
                        int form = s.IndexOf(';', (nazw + 1));
                        string form1 = s.Substring((nazw + 1), form - nazw - 1);

                        Font font;
                        Color color;
                        int rotate, horAlign;



                        // Every named case below skips the line in this pass except STR; any other
                        // second field marks a tree line whose later fields are styled column by
                        // column.
                        switch (form1)
                        {
                            default: //kolumny drzewa

                                // Rows at or beyond the size found by the range pass get no
                                // styling.
                                if (row >= rowCount)
                                    continue;

                                // In simple mode, formats listed in formatKolNo are dropped on
                                // every page and those in formatKoltyt on pages after the first,
                                // the same filter the value and range passes use.
                                if (bSimple && ((this.formatKolNo.Contains(f1)) || (myImage.nrStronyV > 1 && this.formatKoltyt.Contains(f1))))
                                    continue;

                                // Columns start at 1 here because worksheet ranges are 1-based,
                                // while the value pass indexes dO from 0.
                                col = 1;
                                // panes is the line without its report name: the first pane is the
                                // row-format name and each later pane is one field of that row.
                                StringBuilder sb = new StringBuilder(s.Substring(nazw + 1));
                                string my_raport = string.Empty;

                                // ind is -1 while the format-name pane is handled and then counts
                                // fields from 0; it is passed to fieldRaportExcelFont as the field
                                // index.
                                int ind = -1; //nr indeksu formatReport

                                string[] panes = sb.ToString().Split(new Char[] { ';' });

                                foreach (string pane in panes)
                                {
                                    if (ind.Equals(-1))
                                    {
                                        // Explicitly ignore header/footer region markup because Excel only has
                                        // one header and one footer region, unlike the DataRaport that supports defining
                                        // (and therefore rendering) as many regions as needed.                               

                                        if (row > this.rowRaport && myImage.SpoolFormatHF.Contains(pane) && !pane.StartsWith("e"))
                                            break;

                                        // An unknown row format stops the line with ind still at
                                        // -1, so row is not advanced for it.
                                        my_raport = pane;

                                        if (!myImage.formatReportV.Rows.TryGetValue(my_raport, out myImage.rf))
                                            break;
                                    }

                                    else
                                    {
                                        // Fields past colCount are not styled but still advance
                                        // col.
                                        if (col <= colCount)
                                        {
                                            string pFormat;

                                            // The return value tells whether this field is styled;
                                            // the out values supply its number format, font,
                                            // color, rotation and alignment code.
                                            if (myImage.fieldRaportExcelFont(my_raport, (byte)ind, pane, out pFormat, out font, out color, out rotate, out horAlign))
                                            {
                                                // The expression reduces to row - 1, giving sheet
                                                // index (row - 1) / rowMax and sheet row (row - 1) %
                                                // rowMax + 1: row 1 maps to sheet 0 row 1, row
                                                // 1000001 to sheet 1 row 1.
                                                int rIo = (row - 1 + 1 - 1) / this.rowMax;
                                                int rRow = (row - 1 + 1 - 1) % this.rowMax;
                                                rRow++;
                                                if (rRow == 0) rRow = 1;

                                                // Font name, size, bold, italic and color are copied
                                                // from the resolved Font; the int cast drops the
                                                // fraction of the size, so 8.5 points becomes 8.
                                                sheetL[rIo].Range[rRow, col].CellStyle.Font.FontName = font.FontFamily.Name;
                                                sheetL[rIo].Range[rRow, col].CellStyle.Font.Size = (int)font.Size;
                                                sheetL[rIo].Range[rRow, col].CellStyle.Font.Bold = font.Bold;
                                                sheetL[rIo].Range[rRow, col].CellStyle.Font.Italic = font.Italic;
                                                sheetL[rIo].Range[rRow, col].CellStyle.Font.RGBColor = color;

                                                // Codes 1, 4 and 7 align left, 2, 5 and 8 centre, 3,
                                                // 6 and 9 right; any other code leaves the cell's
                                                // alignment as it was.
                                                switch (horAlign)
                                                {
                                                    case 1:
                                                        sheetL[rIo].Range[rRow, col].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
                                                        break;
                                                    case 2:
                                                        sheetL[rIo].Range[rRow, col].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
                                                        break;
                                                    case 3:
                                                        sheetL[rIo].Range[rRow, col].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignRight;
                                                        break;
                                                    case 4:
                                                        sheetL[rIo].Range[rRow, col].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
                                                        break;
                                                    case 5:
                                                        sheetL[rIo].Range[rRow, col].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
                                                        break;
                                                    case 6:
                                                        sheetL[rIo].Range[rRow, col].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignRight;
                                                        break;
                                                    case 7:
                                                        sheetL[rIo].Range[rRow, col].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
                                                        break;
                                                    case 8:
                                                        sheetL[rIo].Range[rRow, col].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
                                                        break;
                                                    case 9:
                                                        sheetL[rIo].Range[rRow, col].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignRight;
                                                        break;
                                                }

                                                // Only a positive rotation is applied, so 0 or a
                                                // negative value keeps the cell's rotation as it
                                                // was.
                                                if (rotate > 0)
                                                {
                                                    sheetL[rIo].Range[rRow, col].CellStyle.Rotation = rotate;
                                                }

                                                // A right-aligned field with code 6 whose number
                                                // format has at most one character gets the text
                                                // format "@".
                                                if (horAlign.Equals(6) && pFormat.Length <= 1)
                                                {
                                                    sheetL[rIo].Range[rRow, col].NumberFormat = "@";  //format tekstowy całej kolumny 
                                                }

                                            }
                                        }
                                        // col moves for every field pane, styled or not, so field
                                        // index and column stay in step.
                                        col++;
                                    }
                                    //next pane
                                    ind++;
                                }

                                // row advances only when the first pane passed both checks above,
                                // as in the value pass.
                                if (ind != -1)
                                    row++;

                                break;

                            // These element types are skipped in this pass; continue inside the
                            // switch jumps to the next spooled line of the foreach.
                            case "NRS": //nrStrony
                                continue;

                            case "ORG": //obraz zasobu graficznego
                                continue;

                            case "LIN":  //linia
                                continue;

                            case "REC": //prostokąt
                                continue;

                            case "BOX": //obramowanie
                                continue;

                            case "EMP": //pusty obiekt
                                continue;

                            case "COL":
                                continue;

                            case "CUR":
                                continue;

                            case "CIR":
                                continue;

                            case "RIN":
                                continue;

                            case "EMF":
                                continue;

                            case "RTF":
                                continue;

                            case "BAR":
                                continue;

                            case "DIAG":
                                continue;

                            case "TEXT":
                                continue;

                            case "LINK":
                                continue;

                            case "LINE":
                                continue;

                            case "ROMB":
                                continue;

                            // Free-text element: fields 3 to 12 hold font name, size, bold flag,
                            // red, green, blue, x, y, rotation and alignment flag, and field 2
                            // holds the text that the value pass writes.
                            case "STR": { //łańcuch znaków
                                    // On page 1 the cell comes straight from the coordinates; on
                                    // later pages control goes to the copy block below instead.
                                    if (myImage.nrStronyV == 1)
                                    {
                                        Int32 xX;
                                        if (!Int32.TryParse(s.Split(new char[] { ';' })[9], out xX))
                                            xX = 0;

                                        Int32 yY;
                                        if (!Int32.TryParse(s.Split(new char[] { ';' })[10], out yY))
                                            yY = 0;

                                        // y is raised to at least 5, and elements with y above 40
                                        // + yDod are skipped; with the default yDod of 0 that
                                        // means y above 40.
                                        if (yY < 5)
                                            yY = 5;

                                        if (yY > (40 + yDod))
                                            continue;

                                        Decimal size;
                                        // An unparsable size falls back to 8 points, and
                                        // unparsable color parts, rotation and alignment fall back
                                        // to 0.
                                        if (!Decimal.TryParse(s.Split(new char[] { ';' })[4], out size))
                                            size = 8;

                                        int canObl;
                                        if (!Int32.TryParse(s.Split(new char[] { ';' })[5], out canObl))
                                            canObl = 0;

                                        // A bold flag of 1 gives a bold font and anything else a
                                        // regular one; this Font is never italic.
                                        font = new Font(s.Split(new char[] { ';' })[3], (Single)size, canObl == 1 ? FontStyle.Bold : FontStyle.Regular);


                                        Int32 red;
                                        if (!Int32.TryParse(s.Split(new char[] { ';' })[6], out red))
                                            red = 0;

                                        Int32 green;
                                        if (!Int32.TryParse(s.Split(new char[] { ';' })[7], out green))
                                            green = 0;

                                        Int32 blue;
                                        if (!Int32.TryParse(s.Split(new char[] { ';' })[8], out blue))
                                            blue = 0;

                                        color = Color.FromArgb(red, green, blue);

                                        if (!Int32.TryParse(s.Split(new char[] { ';' })[11], out rotate))
                                            rotate = 0;

                                        if (!Int32.TryParse(s.Split(new char[] { ';' })[12], out horAlign))
                                            horAlign = 0;

                                        // A flag of 0 becomes left (code 4) and any other value
                                        // right (code 6), the only two cases the switch below
                                        // handles.
                                        horAlign = (horAlign == 0 ? 4 : 6);

                                        // x 85 and y 22 give row 5 and column 3 (85 / 40 + 1); the
                                        // same element was written by the value pass at array row
                                        // 4, column 2, which ImportArray puts on sheet row 5,
                                        // column 3.
                                        row = yY / 4;
                                        col = (xX / 40) + 1;

                                        int rIo = row / rowMax;
                                        int rRow = row % rowMax;

                                        sheetL[rIo].Range[rRow, col].CellStyle.Font.FontName = font.FontFamily.Name;
                                        sheetL[rIo].Range[rRow, col].CellStyle.Font.Size = (int)font.Size;
                                        sheetL[rIo].Range[rRow, col].CellStyle.Font.Bold = font.Bold;
                                        sheetL[rIo].Range[rRow, col].CellStyle.Font.Italic = font.Italic;
                                        sheetL[rIo].Range[rRow, col].CellStyle.Font.RGBColor = color;

                                        switch (horAlign)
                                        {
                                            case 4:
                                                sheetL[rIo].Range[rRow, col].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
                                                break;
                                            case 6:
                                                sheetL[rIo].Range[rRow, col].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignRight;
                                                break;
                                        }

                                        if (rotate > 0)
                                        {
                                            sheetL[rIo].Range[rRow, col].CellStyle.Rotation = rotate;
                                        }

                                        // The cell gets the text format "@" whatever alignment was
                                        // chosen.
                                        sheetL[rIo].Range[rRow, col].NumberFormat = "@";  //format tekstowy cały


                                        // row moves one past the element, so a following tree line
                                        // is styled on the next row, matching the move in the
                                        // value pass.
                                        row++;
                                    }

                                    // Later-page STR elements are copied only when yDrawMax is
                                    // set, which CreateExcel does for a fixed list of AName
                                    // values, and simple mode is off; page-1 elements also end
                                    // here.
                                    if (myImage.nrStronyV <= 1 || this.yDrawMax <= 0 || bSimple)
                                        continue;


                                    Int32 yX;
                                    if (!Int32.TryParse(s.Split(new char[] { ';' })[9], out yX))
                                        yX = 0;

                                    Int32 yY1;
                                    if (!Int32.TryParse(s.Split(new char[] { ';' })[10], out yY1))
                                        yY1 = 0;

                                    if (yY1 < 5)
                                        yY1 = 5;

                                    if (yY1 > (40 + yDod))
                                        continue;


                                    // Only elements with y inside yDrawMin..yDrawMax are copied;
                                    // with the window 30..10000 an element at y 20 is skipped.
                                    if ((yY1 < this.yDrawMin) || (yY1 > this.yDrawMax))
                                        continue;

                                    //dodać do poprzedniej strony

                                    Decimal size2;
                                    // Size, bold flag and colors are read with the same fallbacks
                                    // as on page 1.
                                    if (!Decimal.TryParse(s.Split(new char[] { ';' })[4], out size2))
                                        size2 = 8;

                                    int canObl2;
                                    if (!Int32.TryParse(s.Split(new char[] { ';' })[5], out canObl2))
                                        canObl2 = 0;

                                    font = new Font(s.Split(new char[] { ';' })[3], (Single)size2, canObl2 == 1 ? FontStyle.Bold : FontStyle.Regular);


                                    Int32 red2;
                                    if (!Int32.TryParse(s.Split(new char[] { ';' })[6], out red2))
                                        red2 = 0;

                                    Int32 green2;
                                    if (!Int32.TryParse(s.Split(new char[] { ';' })[7], out green2))
                                        green2 = 0;

                                    Int32 blue2;
                                    if (!Int32.TryParse(s.Split(new char[] { ';' })[8], out blue2))
                                        blue2 = 0;

                                    color = Color.FromArgb(red2, green2, blue2);

                                    if (!Int32.TryParse(s.Split(new char[] { ';' })[11], out rotate))
                                        rotate = 0;

                                    if (!Int32.TryParse(s.Split(new char[] { ';' })[12], out horAlign))
                                        horAlign = 0;

                                    horAlign = (horAlign == 0 ? 4 : 6);

                                    // The element lands relative to the page's starting row: rIN
                                    // 50, y 42 and yDrawMin 30 give 50 + 10 - 7 = 53.
                                    row = rIN + (yY1 / 4) - (yDrawMin / 4);
                                    col = (yX / 40) + 1;

                                    int rIo2 = row / rowMax;
                                    int rRow2 = row % rowMax;
                                    // A remainder of 0 is moved to sheet row 1 so the 1-based
                                    // Range index stays at 1 or more.
                                    if (rRow2 == 0) rRow2 = 1;

                                    sheetL[rIo2].Range[rRow2, col].CellStyle.Font.FontName = font.FontFamily.Name;
                                    sheetL[rIo2].Range[rRow2, col].CellStyle.Font.Size = (int)font.Size;
                                    sheetL[rIo2].Range[rRow2, col].CellStyle.Font.Bold = font.Bold;
                                    sheetL[rIo2].Range[rRow2, col].CellStyle.Font.Italic = font.Italic;
                                    sheetL[rIo2].Range[rRow2, col].CellStyle.Font.RGBColor = color;

                                    switch (horAlign)
                                    {
                                        case 4:
                                            sheetL[rIo2].Range[rRow2, col].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
                                            break;
                                        case 6:
                                            sheetL[rIo2].Range[rRow2, col].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignRight;
                                            break;
                                    }

                                    if (rotate > 0)
                                    {
                                        sheetL[rIo2].Range[rRow2, col].CellStyle.Rotation = rotate;
                                    }

                                    sheetL[rIo2].Range[rRow2, col].NumberFormat = "@";  //format tekstowy całej kolumny 

                                    // row moves past the copied element before continue ends this
                                    // line.
                                    row++;
                                    continue;
                                }
                        }
                    }
                }
                catch (Exception ex)
                {
                }//next string
            }
        }

        /// <summary>
        /// Value pass for the current page: writes each tree-line field and each STR text into the
        /// dO grids at 0-based positions and records the longest text per column in colWidth. Its
        /// row and filter rules parallel PageViewExcelFont, with columns counted from 0 and rows
        /// starting from the 0 that CreateExcel sets.
        /// </summary>
        public void PageViewExcelObject()
        {
            // A page with no spooled lines adds nothing and leaves row unchanged.
            if (!myImage.Spooler.TryGetValue(myImage.nrStronyV, out myImage.ListStronaV))
                return;

            // rIN is the array row at which this page starts, the base for later-page STR
            // elements.
            int rIN = row;

            foreach (string s in myImage.ListStronaV)
            {
                // Exceptions from a line are swallowed by the empty handler at the end of the
                // loop; only the cell writes of the STR case report their errors.
                try
                {
                    int nazw = s.IndexOf(';');
                    if (nazw > 0)
                    {
                        string raPort = s.Substring(0, nazw);

                        if (myAlgor.NameReportV != raPort)
                        {
                            myAlgor.NameReportV = raPort;
                            myImage.GetReportV(raPort);
                        }

                        string f1 = s.Split(new char[] { ';' })[1];
                        int form = s.IndexOf(';', (nazw + 1));
                        string form1 = s.Substring((nazw + 1), form - nazw - 1);
 
                        // val is the value stored in the grid: the STR text, or whatever
                        // fieldRaportExcelObject returns for a tree field.
                        System.Object val;


                        switch (form1)
                        {
                            default: //kolumny drzewa

                                if (row >= rowCount)
                                    continue;

                                if (bSimple && ((this.formatKolNo.Contains(f1)) || (myImage.nrStronyV > 1 && this.formatKoltyt.Contains(f1))))
                                    continue;

                                // Columns start at 0 because dO is a 0-based array; importing at
                                // column 1 shifts them onto the sheet.
                                col = 0;
                                StringBuilder sb = new StringBuilder(s.Substring(nazw + 1));
                                string my_raport = string.Empty;

                                int ind = -1; //nr indeksu formatReport
                                string[] panes = sb.ToString().Split(new Char[] { ';' });

                                foreach (string pane in panes)
                                {
                                    if (ind.Equals(-1))
                                    {
                                        // Explicitly ignore header/footer region markup because Excel only has
                                        // one header and one footer region, unlike the DataRaport that supports defining
                                        // (and therefore rendering) as many regions as needed.                               

                                        if (row > this.rowRaport && myImage.SpoolFormatHF.Contains(pane) && !pane.StartsWith("e"))
                                            break;

                                        my_raport = pane;

                                        if (!myImage.formatReportV.Rows.TryGetValue(my_raport, out myImage.rf))
                                            break;
                                    }

                                    else
                                    {
                                            // col < colCount keeps the write inside the grid width
                                            // from the range pass; extra fields are dropped but
                                            // still advance col.
                                            if (col < colCount)
                                        {
                                            bool bForm;
                                            // fieldRaportExcelObject converts the pane for this
                                            // field index; the text NULL is then turned into an
                                            // empty string.
                                            val = myImage.fieldRaportExcelObject(my_raport, (byte)ind, pane, out bForm);
                                            if ((val != null) && (val.ToString() == "NULL"))
                                                val = string.Empty;

                                            // A value starting with "=" is stored with double
                                            // quotes around it, so the stored text no longer
                                            // begins with "=".
                                            if ((val != null) && val.ToString().StartsWith("="))
                                                val = "\"" + val + "\"";

                                            // row / rowMax picks the grid and row % rowMax the
                                            // array row; row 1000003 goes to dO[1] at index 3.
                                            int rIo = row / rowMax;
                                            int rRow = row % rowMax;

                                            // Both branches store val, replacing any earlier
                                            // value; the width check below uses the raw pane
                                            // length, not the stored value's length.
                                            if (dO[rIo].GetValue(rRow, col) == null)
                                            {
                                                dO[rIo].SetValue(val, rRow, col);
                                            }
                                            else
                                            {
                                                dO[rIo].SetValue(val, rRow, col);
                                            }

                                            //sprawdzanie szerokości kolumny
                                            if (colWidth[col] < pane.Length)
                                                colWidth[col] = pane.Length;
                                        }

                                        // col moves for every field pane, so later fields keep
                                        // their column even when one is dropped.
                                        col++;
                                    }
                                    //next pane
                                    ind++;
                                }

                                // row moves only when the row format was found and not dropped as
                                // header/footer, as in the font pass.
                                if (ind != -1)
                                    row++;

                                break;

                            // These element types write nothing; continue moves to the next
                            // spooled line.
                            case "NRS": //nrStrony
                                continue;

                            case "ORG": //obraz zasobu graficznego
                                continue;

                            case "LIN":  //linia
                                continue;

                            case "REC": //prostokąt
                                continue;

                            case "BOX": //obramowanie
                                continue;

                            case "EMP": //pusty obiekt
                                continue;

                            case "COL":
                                continue;

                            case "CUR":
                                continue;

                            case "CIR":
                                continue;

                            case "RIN":
                                continue;

                            case "EMF":
                                continue;

                            case "RTF":
                                continue;

                            case "BAR":
                                continue;

                            case "DIAG":
                                continue;

                            case "TEXT":
                                continue;

                            case "LINK":
                                continue;

                            case "LINE":
                                continue;

                            case "ROMB":
                                continue;

                            case "STR":
                                {
                                    // Field 2 is the element's text; on page 1 it is written at
                                    // the position its x and y give, and an empty text is skipped
                                    // without moving row.
                                    if (myImage.nrStronyV == 1)
                                    {
                                        Int32 xX;
                                        if (!Int32.TryParse(s.Split(new char[] { ';' })[9], out xX))
                                            xX = 0;

                                        Int32 yY;
                                        if (!Int32.TryParse(s.Split(new char[] { ';' })[10], out yY))
                                            yY = 0;

                                        if (yY < 5)
                                            yY = 5;

                                        // Elements with y above 40 + yDod are skipped, as in the
                                        // other passes.
                                        if (yY > (40 + yDod))
                                            continue;

                                        if (s.Split(new char[] { ';' })[2] == "")
                                            continue;

                                        val = s.Split(new char[] { ';' })[2];

                                        // After the NULL check, text starting with "=" or
                                        // containing ":" is wrapped in double quotes and any other
                                        // text gets a leading space: 12:30 becomes "12:30" and ABC
                                        // becomes " ABC".
                                        if ((val != null) && (val.ToString() == "NULL"))
                                            val = string.Empty;

                                        if ((val.ToString().StartsWith("=")) || (val.ToString().Contains(":")))
                                            val = "\"" + val + "\"";
                                        else
                                            val = " " + val;

                                        // On page 1, y is divided by 4 and moved up one row so it
                                        // fits the 0-based array, and the column is x / 40.
                                        // Columns beyond the sized width are clamped into the last
                                        // column.
                                        row = (yY / 4) - 1;
                                        col = xX / 40;
                                        if (col >= colCount)
                                            col = colCount - 1;

                                        // A row of 0, which y from 5 to 7 gives, is written to
                                        // array row 1.
                                        int rIo = row / rowMax;
                                        int rRow = row % rowMax;
                                        if (rRow == 0) rRow = 1;

                                        // ss records the step reached (A before the write, B for
                                        // an empty cell, C for a filled one) and is shown in the
                                        // error message if the write throws.
                                        string ss = "A _io=" + rIo.ToString()
                                                + " _row=" + rRow.ToString()
                                                + " col=" + col.ToString();

                                        try
                                        {
                                            if (dO[rIo].GetValue(rRow, col) == null)
                                            {
                                                ss = "B";
                                                dO[rIo].SetValue(val, rRow, col);
                                            }
                                            else
                                            {
                                                ss = "C";
                                                // Text already in the cell is kept and the new text
                                                // appended after it: " A" followed by " B" gives " A
                                                // B".
                                                dO[rIo].SetValue(String.Format("{1}{0}", val, dO[rIo].GetValue(rRow, col)), rRow, col);
                                            }

                                        }
                                        catch (Exception e2)
                                        {
                                            // A failed write is reported with the step reached,
                                            // the value and the exception, and the method goes on
                                            // with the width check.
                                            Messages.ShowError("Błąd "+ss+"  >>" + val + "<<  bład dopisania komórki w excel", e2);
                                        }

                                        //sprawdzanie szerokości kolumny
                                        if (colWidth[col] < val.ToString().Length)
                                            colWidth[col] = val.ToString().Length;

                                        // row moves past the element so a following tree line goes
                                        // to the next array row.
                                        row++;
                                    }

                                    // Later-page copying needs a yDrawMax window and simple mode
                                    // off; page-1 elements also reach this check and stop here.
                                    if ((myImage.nrStronyV <= 1) || this.yDrawMax <= 0 || bSimple)
                                        continue;


                                    Int32 yX1;
                                    if (!Int32.TryParse(s.Split(new char[] { ';' })[9], out yX1))
                                        yX1 = 0;

                                    Int32 yY1;
                                    if (!Int32.TryParse(s.Split(new char[] { ';' })[10], out yY1))
                                        yY1 = 0;

                                    if (yY1 < 5)
                                        yY1 = 5;

                                    if (yY1 > (40 + yDod))
                                        continue;


                                    // Elements outside yDrawMin..yDrawMax are not copied.
                                    if ((yY1 < this.yDrawMin) || (yY1 > this.yDrawMax))
                                        continue;

                                    //dodać do poprzedniej strony
                                    if (s.Split(new char[] { ';' })[2] == "")
                                        continue;


                                    // The same NULL, quote and leading-space rules as on page 1
                                    // apply to the copied text.
                                    val = s.Split(new char[] { ';' })[2];

                                    if ((val != null) && (val.ToString() == "NULL"))
                                        val = string.Empty;

                                    if ((val.ToString().StartsWith("=")) || (val.ToString().Contains(":")))
                                        val = "\"" + val + "\"";
                                    else
                                        val = " " + val;

                                    // Later-page strings use the same row offset and column
                                    // divisor, 40, as in the font pass.
                                    row = rIN + yY1 / 4 - yDrawMin / 4;
                                    col = yX1 / 40;

                                    // The element goes to grid row / rowMax at index row % rowMax;
                                    // rIN 50, y 42 and yDrawMin 30 give row 53.
                                    int rIo2 = row / rowMax;
                                    int rRow2 = row % rowMax;

                                    // xx plays the role of ss above: X before the write, Y for an
                                    // empty cell, Z for a filled one.
                                    string xx = "X";

                                    try
                                    {
                                        // On later pages the new text replaces whatever the cell
                                        // held, unlike the appending done on page 1.
                                        if (dO[rIo2].GetValue(rRow2, col) == null)
                                        {
                                            xx = "Y";
                                            dO[rIo2].SetValue(val, rRow2, col);
                                        }
                                        else
                                        {
                                            xx = "Z";
                                            dO[rIo2].SetValue(val, rRow2, col);
                                        }

                                    }
                                    catch (Exception e2)
                                    {
                                        Messages.ShowError("Błąd " + xx + "  >>" + val + "<<  bład dopisania komórki w excel", e2);
                                    }

                                    //sprawdzanie szerokości kolumny
                                    if (colWidth[col] < val.ToString().Length)
                                        colWidth[col] = val.ToString().Length;

                                    // row moves past the copied element before continue ends this
                                    // line.
                                    row++;

                                    continue;
                                }
                        }
                    }
                }
                catch (Exception ex)
                {
                } //next string
            }
        }

        /// <summary>
        /// Sizing pass for the current page: counts tree lines into rowCount, widens colCount to
        /// the largest column count among the row formats met, and grows both for STR elements so
        /// the grids allocated afterwards hold what the value pass writes. It reads the same lines
        /// and applies the same simple-mode filter as the other passes but writes nothing to the
        /// sheet.
        /// </summary>
        public void PageViewExcelRange()
        {
            // A page missing from the Spooler adds nothing, not even the three spare rows added at
            // the end.
            if (!myImage.Spooler.TryGetValue(myImage.nrStronyV, out myImage.ListStronaV))
                return;

            // zlIN is the row count before this page, the base for later-page STR elements as rIN
            // is in the other passes.
            int zlIN = rowCount;

            foreach (string s in myImage.ListStronaV)
            {
                // This pass has no per-line catch, so an exception from a line propagates out of
                // CreateExcel before any workbook is created.
                int nazw = s.IndexOf(';');
                if (nazw > 0)
                {
                    string raPort = s.Substring(0, nazw);

                    if (myAlgor.NameReportV != raPort)
                    {
                        myAlgor.NameReportV = raPort;
                        myImage.GetReportV(raPort);
                    }

                    int form = s.IndexOf(';', (nazw + 1));
                    string f1 = s.Split(new char[] { ';' })[1];
                    string form1 = s.Substring((nazw + 1), form - nazw - 1);

                    switch (form1)
                    {
                        default: //kolumny drzewa

                            // Lines dropped by the simple-mode filter add no row, matching the
                            // other two passes.
                            if (bSimple && ((this.formatKolNo.Contains(f1)) || (myImage.nrStronyV > 1 && this.formatKoltyt.Contains(f1))))
                                continue;

                            // Only the first pane is inspected because the loop breaks after it:
                            // ind becomes 0 on every line, so each tree line that passes the
                            // filter counts as one row even when its format name is unknown.
                            StringBuilder sb = new StringBuilder(s.Substring(nazw + 1));
                            int ind = -1; //nr indeksu formatReport

                            string[] panes = sb.ToString().Split(new Char[] { ';' });
                            foreach (string pane in panes)
                            {
                                ind++;

                                // colCount becomes the largest Columns count among the row formats
                                // met; formats with 5 and 8 columns give 8.
                                if (myImage.formatReportV.Rows.TryGetValue(pane, out myImage.rf) && (myImage.rf.Columns.Values.Count > colCount))
                                    colCount = myImage.rf.Columns.Values.Count;

                                break;
                            }

                            if (ind != -1)
                                rowCount++;

                            break;

                        case "NRS": //nrStrony
                            continue;

                        case "ORG": //obraz zasobu graficznego
                            continue;

                        case "LIN":  //linia
                            continue;

                        case "REC": //prostokąt
                            continue;

                        case "BOX": //obramowanie
                            continue;

                        case "EMP": //pusty obiekt
                            continue;

                        case "COL":
                            continue;

                        case "CUR":
                            continue;

                        case "CIR":
                            continue;

                        case "RIN":
                            continue;

                        case "EMF":
                            continue;

                        case "RTF":
                            continue;

                        case "BAR":
                            continue;

                        case "DIAG":
                            continue;

                        case "TEXT":
                            continue;

                        case "LINK":
                            continue;

                        case "LINE":
                            continue;

                        case "ROMB":
                            continue;

                        case "STR": //łańcuch znaków
                            // On page 1 rowCount grows to y / 4 and colCount to x / 40, then
                            // colCount is raised to at least 7; an element at x 400, y 120 gives
                            // at least 30 rows and 10 columns.
                            if (myImage.nrStronyV == 1)
                            {
                                Int32 xX;
                                if (!Int32.TryParse(s.Split(new char[] { ';' })[9], out xX))
                                    xX = 0;

                                Int32 yY;
                                if (!Int32.TryParse(s.Split(new char[] { ';' })[10], out yY))
                                    yY = 0;

                                if (yY < 5)
                                    yY = 5;

                                // Elements with y above 40 + yDod do not enlarge the grid,
                                // matching the skip in the value pass.
                                if (yY > (40 + yDod))
                                    continue;

                                if ((yY / 4) > rowCount)
                                    rowCount = (yY / 4);

                                if (xX / 40 > colCount)
                                    colCount = xX / 40;

                                if (colCount < 7)
                                    colCount = 7;

                            }

                            // Later-page elements are counted only under the same conditions under
                            // which the value pass copies them.
                            if ((myImage.nrStronyV <= 1) || this.yDrawMax <= 0 || bSimple)
                                continue;

                            Int32 yY1;
                            if (!Int32.TryParse(s.Split(new char[] { ';' })[10], out yY1))
                                yY1 = 0;

                            if (yY1 < 5)
                                yY1 = 5;

                            if (yY1 > (40 + yDod))
                                continue;

                            // Elements outside the yDrawMin..yDrawMax window do not enlarge the
                            // grid.
                            if ((yY1 < this.yDrawMin) || (yY1 > this.yDrawMax))
                                continue;

                            // The element's target row, zlIN + y / 4 - yDrawMin / 4, becomes
                            // rowCount if it is larger; zlIN 50, y 42 and yDrawMin 30 give 53.
                            if ((zlIN + yY1 / 4 - yDrawMin / 4) > rowCount)
                                rowCount = zlIN + yY1 / 4 - yDrawMin / 4;

                            // Each counted later-page element also adds 2 more rows, so n such
                            // elements add 2n rows beyond the largest target row.
                            rowCount = rowCount + 2; // dla strony I drugiej

                            continue;
                    }
                }
            }
            // Three spare rows are added on each call, so a walk over 4 pages adds 12 rows.
            rowCount += 3;
        }

        /// <summary>
        /// Builds the workbook at pathName from the report in myImage: resets the layout fields,
        /// detects simple mode from page 1, runs the range pass over the selected pages, allocates
        /// dO and colWidth, runs the value pass, imports each grid into its own worksheet, runs the
        /// font pass, sets column widths, saves, and opens the saved path. It returns after a
        /// message, without creating a file, when the range pass finds no rows or no columns.
        /// </summary>
        public void CreateExcel(string pathName, MyImage myImage, IAlgorRuntime myAlgor)
        {
            this.bSimple = false;

            this.myAlgor = myAlgor;
			this.myImage = myImage;


            // The layout fields are reset on every call so settings from an earlier report do not
            // carry over.
            yDod = 0;
            yDrawMin = 0;
            yDrawMax = 0;
            rowRaport = 32;

            // For these AName values the header/footer cut-off moves to row 100, STR elements are
            // accepted up to y 140, and later-page STR elements with y in 30..10000 are copied
            // below the rows of their page.
            if ((this.myAlgor.AName == "PLKARTPLAC")
               || (this.myAlgor.AName == "PLKARTZAROB")
               || (this.myAlgor.AName == "PLKARTPDPIT")
                || (this.myAlgor.AName == "BHS31DRU")
                || (this.myAlgor.AName == "PLKARTZAS")
               || (this.myAlgor.AName == "XXXXXXXX"))
            {
                rowRaport = 100;

                yDod = 100;

                yDrawMin = 30;
                yDrawMax = 10000;
            }

            // rowCount starts at 0 because the range pass only adds to it.
            rowCount = 0;

            rowCount = 0;

            // RunAbort is cleared because OrderPage returns false while it is set, which would end
            // every page walk at once.
            this.myAlgor.RunAbort = false;

            this.formatKoltyt = "";
            this.formatKolNo = "";

            // Simple mode is on when the first line of page 1 has EXCEL in its second field; its
            // third and fourth fields become formatKoltyt and formatKolNo.
            if (this.myImage.Spooler.TryGetValue(1, out this.myImage.ListStronaV))
            {
                if (this.myImage.ListStronaV[0].Split(new Char[] { ';' })[1] == "EXCEL")
                {
                    this.formatKoltyt = this.myImage.ListStronaV[0].Split(new Char[] { ';' })[2];
                    this.formatKolNo = this.myImage.ListStronaV[0].Split(new Char[] { ';' })[3];

                    this.bSimple = true;
                }
            }
                
			// Each walk starts from nrStronyD 0, since OrderPage counts the pages it hands out
			// from there.
			nrStronyD = 0;

			// get Story images by pages
			while (OrderPage() && (!this.myAlgor.RunAbort))
			{
				PageViewExcelRange();

				// DoEvents processes pending window messages between pages so the interface keeps
				// responding during long walks.
				System.Windows.Forms.Application.DoEvents();
			}


            // Without rows or columns there is nothing to import, so no workbook is created and
            // nothing is opened.
            if (rowCount.Equals(0) || (colCount.Equals(0)))
            {
                Messages.ShowMessage("Raport nie umożliwa utworzenia pliku Excel", "Komunikat", MessageBoxButtons.OK);
                return;
            }


            //tworzenie tablicy dwuwymiarowej roboczej obiektów obsługującej łysy Excel (<65535 linii)
            dO = new Dictionary<int, Object[,]>();

            // Rows are cut into grids of at most rowMax: rowCount 2500000 gives dO[0] and dO[1]
            // with 1000000 rows each and dO[2] with 500000, leaving io at 2.
            int rowR = rowCount;

            io = 0;

            while (rowR > 0)
            {
                if (rowR > rowMax)
                {
                    this.dO[io] = new Object[rowMax, colCount];
                    rowR = rowR - rowMax;
                }
                else
                {
                    this.dO[io] = new object[rowR, colCount];
                    break;
                }

                io++;
            }


            // One width slot per column, all starting at 0 and raised by the value pass.
            colWidth = new int[colCount];

            for (int i = 0; i < colCount; i++)
                colWidth[i] = 0;

            // The value pass starts at array row 0, column 0.
            row = 0;
            col = 0;


			nrStronyD = 0;
        
            // Value pass: fills dO and colWidth page by page, in the same page order as the range
            // pass.
            while (OrderPage() && (!this.myAlgor.RunAbort))
            {
                PageViewExcelObject();

                System.Windows.Forms.Application.DoEvents();
            }

            //wczytywanie do obiektu  
            #region //Syncfusion.XlsIO.dll
            ExcelEngine excelEngine = new ExcelEngine() { ThrowNotSavedOnDestroy = false };
            // excelDocument stays null until Create succeeds, so the finally block closes only a
            // workbook that exists.
            IWorkbook excelDocument = null;
            try
            {
            IApplication excelApplication = excelEngine.Excel;
            
            
            #region Create A new Excel File

            // An extension containing xlsx switches the default version to Excel2013; other
            // extensions keep the library's default.
            if (System.IO.Path.GetExtension(pathName).Contains("xlsx"))
                excelApplication.DefaultVersion = ExcelVersion.Excel2013;

            // One worksheet per dO grid, io + 1 sheets in all.
            excelDocument = excelEngine.Excel.Workbooks.Create(io+1);
            #endregion

            #region Set first sheet data
            sheetL = new List<IWorksheet>();

            for (int i = 0; i <= io; i++)
            {
                sheetL.Add(excelDocument.Worksheets[i]);

                // Each grid is imported with its first element at sheet row 1, column 1, so array
                // index [r, c] becomes sheet cell (r + 1, c + 1).
                sheetL[i].ImportArray(this.dO[i], 1, 1);

                System.Windows.Forms.Application.DoEvents();
            }
            #endregion


            #endregion


			// row and col are reset before the font pass. Its rows count from 1, one ahead of the
			// value pass, as a page-1 string leaves them; so it starts at row 1.
			row = 1;
			col = 0;


			nrStronyD = 0;
        
			// Font pass: styles the imported cells page by page, after import so the styles apply
			// to cells that already hold values.
			while (OrderPage() && (!this.myAlgor.RunAbort))
			{
				PageViewExcelFont();

				System.Windows.Forms.Application.DoEvents();
			}

            // Column widths come from colWidth for columns 1 up to each sheet's LastColumn: a
            // width over 253 becomes 254, otherwise the width plus 1, so a longest text of 12
            // gives 13.
            for (int i = 0; i <= io; i++)
            {
 
                // j counts the columns already sized on this sheet and is also the 1-based column
                // index set next.
                int j = 0;

                foreach (int cWidth in colWidth)
                {
                    if (sheetL[i].Range.LastColumn > j)
                    {
                        j++;
                        if (cWidth > 253)
                        {
                            sheetL[i].Range.EntireColumn[1, j].ColumnWidth = 254;
                        }
                        else
                        {
                            sheetL[i].Range.EntireColumn[1, j].ColumnWidth = cWidth + 1;
                        }
                    }



                    // Replace removes "^" from the sheet's cell text; it sits inside the column
                    // loop, so it runs once per colWidth entry.
                    sheetL[i].Replace("^", "");



                    // For AName RCPPODW, every cell whose displayed text contains ":" gets the
                    // hh:mm:ss number format; this also runs inside the column loop.
                    if (myAlgor.AName == "RCPPODW")
                    {
                        foreach (IRange range in sheetL[i].Cells)
                        {

                            if (!string.IsNullOrEmpty(range.DisplayText) && range.DisplayText.Contains(":"))
                            {
                                range.NumberFormat = "hh:mm:ss";
                            }
                        }

                    }
				}
			}
            
            #region Save the Workbook

            // SaveAs writes the workbook to pathName in the version chosen above.
            excelDocument.SaveAs(pathName);

            #endregion

            #region Close the Workbook
            }
            finally
            {
            // Close and Dispose run even when building or saving throws, and the exception then
            // leaves the method before the file is opened.
            if (excelDocument != null)
                excelDocument.Close();


            //Dispose external resources held by this instance of ExcelEngine if the property 'ThrowNotSavedOnDestroy' of ExcelEngine is set to false.
            excelEngine.ThrowNotSavedOnDestroy = false;
            excelEngine.Dispose();
            }

            // Process.Start is handed the saved path so the file opens once the export is
            // complete.
            System.Diagnostics.Process.Start(pathName);

            #endregion

        }
        

        /// <summary>
        /// Moves the walk to its next page: sets myImage.nrStronyV to the page to process and
        /// returns true, or returns false when the walk is over or aborted. nrStronyD counts pages
        /// handed out so far and must be 0 at the start of a walk. When myImage.SLK has entries
        /// they decide the pages; otherwise the printer settings' page range and order apply to
        /// Spooler.Count pages.
        /// </summary>
        private bool OrderPage()
        {
            if (this.myAlgor.RunAbort)
                return false;
            
            // With SLK entries the nth call returns the nth key in the dictionary's enumeration
            // order, so a walk yields SLK.Count pages.
            if (myImage.SLK.Count > 0)
            {
                if (this.nrStronyD >= this.myImage.SLK.Count)
                    return false;
                
                this.nrStronyD++;

                int ss = 0;
                foreach (KeyValuePair<int, Dictionary<int, List<int>>> kP in this.myImage.SLK)
                {
                    if (++ss != this.nrStronyD)
                        continue;

                    this.myImage.nrStronyV = kP.Key;
                    return true;
                }

                return false;
            }

            if (myImage.Spooler.Count > 0)
            {
                switch (EdenPrinterSettings.GetInstance.PageRange)
                {
                    case PageRange.All:
                        // All pages: forward gives 1, 2, ..., Count; reversed with 3 pages gives
                        // 3, 2, 1.
                        if (EdenPrinterSettings.GetInstance.ReversePageOrder)
                        {
                            if (nrStronyD < myImage.Spooler.Count)
                            {
                                nrStronyD += 1;
                                myImage.nrStronyV = myImage.Spooler.Count - this.nrStronyD + 1;
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (nrStronyD < myImage.Spooler.Count)
                            {
                                nrStronyD += 1;
                                myImage.nrStronyV = this.nrStronyD;
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    // Current: one call returns true without touching nrStronyV, so the page
                    // already selected is processed once.
                    case PageRange.Current:
                        if (this.nrStronyD == 0)
                        {
                            nrStronyD = 1;
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    // First and Last return one page each, 1 or Spooler.Count, on the first call
                    // and false after.
                    case PageRange.First:
                        if (this.nrStronyD == 0)
                        {
                            nrStronyD = 1;
                            myImage.nrStronyV = 1;
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    case PageRange.Last:
                        if (this.nrStronyD == 0)
                        {
                            nrStronyD = 1;
                            myImage.nrStronyV = myImage.Spooler.Count;
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    // FromTo forward yields PageFrom up to PageTo; reversed yields PageTo down to
                    // PageFrom, so 2..4 reversed gives 4, 3, 2.
                    case PageRange.FromTo:
                        int nS;
                        if (EdenPrinterSettings.GetInstance.ReversePageOrder)
                        {
                            nS =EdenPrinterSettings.GetInstance.PageTo - nrStronyD;

                            if (nS >= EdenPrinterSettings.GetInstance.PageFrom)
                            {
                                nrStronyD += 1;
                                myImage.nrStronyV = nS;
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            nS = EdenPrinterSettings.GetInstance.PageFrom + nrStronyD;
                            if (nS <= EdenPrinterSettings.GetInstance.PageTo)
                            {
                                nrStronyD += 1;
                                myImage.nrStronyV = nS;
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    // Even pages: forward gives 2, 4, 6 up to Count; reversed starts at Count, or
                    // Count - 1 when Count is odd, so 7 pages give 6, 4, 2.
                    case PageRange.Even:     //różne strony parinografu i okresówki
                        int nSE;
                        if (EdenPrinterSettings.GetInstance.ReversePageOrder)
                        {
                            nSE = myImage.Spooler.Count - (this.nrStronyD * 2);
                            if (nSE % 2 == 1)
                                nSE = nSE - 1;

                            if (nSE > 0)
                            {
                                nrStronyD += 1;
                                myImage.nrStronyV = nSE;
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            nSE = (nrStronyD * 2) + 2;
                            if (nSE <= myImage.Spooler.Count)
                            {
                                nrStronyD += 1;
                                myImage.nrStronyV = nSE;
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    // Odd pages: forward gives 1, 3, 5 up to Count; reversed starts at Count, or
                    // Count - 1 when Count is even, so 6 pages give 5, 3, 1.
                    case PageRange.Odd:    //różne strony parinografu i okresówki
                        int nSo;
                        if (EdenPrinterSettings.GetInstance.ReversePageOrder)
                        {
                            nSo = myImage.Spooler.Count - (this.nrStronyD * 2);
                            if (nSo % 2 == 0)
                                nSo = nSo - 1;

                            if (nSo > 0)
                            {
                                nrStronyD += 1;
                                myImage.nrStronyV = nSo;
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            nSo = (nrStronyD * 2) + 1;
                            if (nSo <= myImage.Spooler.Count)
                            {
                                nrStronyD += 1;
                                myImage.nrStronyV = nSo;
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                }
            }
            // Also reached when SLK and the Spooler are both empty or the page range has no case
            // above, giving an empty walk that makes CreateExcel report that no file can be made.
            return false;
        }

        /// <summary>
        /// Loads one worksheet into the runtime's row store: opens pathName, takes worksheet
        /// iWorkSheet, and for each row of its used range builds an array of keyT, the row counter
        /// and the cell values converted by their runtime type, then passes it to DtvAdd. Returns
        /// the used-range row count.
        /// </summary>
        public int XlsToDtv(string pathName, int iWorkSheet, string keyT, IAlgorRuntime myAlgor)
        {
            this.myAlgor = myAlgor;


#region //wczytywanie do Excel  

            ExcelEngine excelEngine = new ExcelEngine();

            IApplication excelApplication = excelEngine.Excel;


            #region Create A new Excel File

            // As in CreateExcel, an extension containing xlsx selects Excel2013 as the default
            // version.
            if (System.IO.Path.GetExtension(pathName).Contains("xlsx"))
                excelApplication.DefaultVersion = ExcelVersion.Excel2013;

            IWorkbook excelDocument = excelEngine.Excel.Workbooks.Open(pathName);
            // iWorkSheet is used directly as the Worksheets index.
            sheet = excelDocument.Worksheets[iWorkSheet];


            #endregion


            // Row and column counts come from the used range, so empty rows or columns outside it
            // are not read.
            rowCount = sheet.UsedRange.Rows.Length;
            colCount = sheet.UsedRange.Columns.Length;

#endregion

            // Cell values start at index 2 because slot 0 holds keyT and slot 1 the row counter as
            // text, so a 3-column sheet gives arrays of length 5.
            const int colKey = 2;

            //wczytywanie do obiektu  
            for (int i = 0; i < rowCount; i++)
            {
                Object[] oVal = new Object[colCount + colKey];

                oVal[0] = keyT;
                oVal[1] = i.ToString();

                for (int j = 0; j < colCount; j++)
                {
                    // The runtime type name of Value2 picks the conversion below.
                    Object oo = sheet.Rows[i].Columns[j].Value2;
                    string oType = oo.GetType().ToString();
                    string oType1 = string.Empty;

                    switch (oType)
                    {
                        case "System.String":
                            if (oType1 == "Null")
                            {
                                oVal[j + colKey] = "";
                            }
                            else
                            {
                                // Double quotes inside text are replaced by a backslash-apostrophe
                                // pair; DtvToCsv turns that pair back into a double quote on
                                // export.
                                string kk = (string)oo;

                                if (kk.Contains("\""))
                                    kk = kk.Replace("\"", "\\'");


                                oVal[j + colKey] = kk;
                            }


                            break;
                        case "System.Boolean":
                            if (oType1 == "Null")
                            {
                                oVal[j + colKey] = false;
                            }
                            else
                            {
                                oVal[j + colKey] = (bool)oo;
                            }
                            break;
                        case "System.Int16":
                            if (oType1 == "Null")
                            {
                                oVal[j + colKey] = (Int16)0;
                            }
                            else
                            {
                                oVal[j + colKey] = (Int16)oo;
                            }
                            break;
                        case "System.Int32":
                            if (oType1 == "Null")
                            {
                                oVal[j + colKey] = 0;
                            }
                            else
                            {
                                oVal[j + colKey] = (Int32)oo;
                            }
                            break;
                        case "System.Int64":
                            if (oType1 == "Null")
                            {
                                oVal[j + colKey] = (Int64)0;
                            }
                            else
                            {
                                oVal[j + colKey] = (Int64)oo;
                            }
                            break;
                        // Doubles are stored as decimals; the explicit cast throws
                        // OverflowException for values beyond decimal's range.
                        case "System.Double":
                            if (oType1 == "Null")
                            {
                                oVal[j + colKey] = (Decimal)0;
                            }
                            else
                            {
                                if (oo.Equals(0))
                                {
                                    oVal[j + colKey] = (Decimal)0;
                                }
                                else
                                {
                                    Double oov = (Double)oo;
                                    oVal[j + colKey] = (Decimal)oov;
                                }
                            }
                            break;
                        case "System.Decimal":
                            if (oType1 == "Null")
                            {
                                oVal[j + colKey] = (Decimal)0;
                            }
                            else
                            {
                                if (oo.Equals(0))
                                {
                                    oVal[j + colKey] = (Decimal)0;
                                }
                                else
                                {
                                    oVal[j + colKey] = (Decimal)oo;
                                }
                            }
                            break;
                        // Dates are stored as text wrapped in double quotes, formatted by
                        // DateTime.ToString under the current culture.
                        case "System.DateTime":
                            if (oType1 == "Null")
                            {
                                oVal[j + colKey] = "\"\"";
                            }
                            else
                            {
                                DateTime oov = (DateTime)oo;
                                oVal[j + colKey] = "\"" + oov.ToString() + "\"";
                            }
                            break;
                        // Any other type is reported with its column index and type name, then
                        // stored unchanged.
                        default:
                            Messages.ShowError("DTVXLSLoad  pole =" + j.ToString() + " jest typu nieimplementowanego  " + oType + "  " + oType1 + "  " + oo, "Komunikat");
                            if (oType1 == "Null")
                            {
                                oVal[j + colKey] = "\"\"";
                            }
                            else
                            {
                                oVal[j + colKey] = oo;
                            }

                            break;
                    }
                }


                // Every row of the used range is added, blank or not.
                this.myAlgor.DtvAdd(oVal);
            }



            // The workbook is closed and the engine disposed only on this path, after all rows are
            // added.
            excelDocument.Close();

            //Dispose external resources held by this instance of ExcelEngine if the property 'ThrowNotSavedOnDestroy' of ExcelEngine is set to false.
            excelEngine.ThrowNotSavedOnDestroy = false;
            excelEngine.Dispose();


            // Equals the number of arrays passed to DtvAdd when no exception occurred.
            return this.rowCount;
        }

        /// <summary>
        /// Reads a delimited text file line by line into the runtime's row store, guessing each
        /// field's type in order: date, raw text, integer, decimal, boolean, then string. Returns
        /// the number of lines added, or 0 when the file is missing or spliter is not exactly one
        /// character. With changeName the file is renamed afterwards by appending a number to its
        /// extension.
        /// </summary>
        public int CsvToDtv(string pathName, string spliter, string keyT, string kulture, IAlgorRuntime myAlgor, int encoding = 0, bool changeName = false)
        {
            if (!File.Exists(pathName))
            {
                Messages.ShowMessage("Plik " + pathName + " nie został znaleziony", "Komunikat", MessageBoxButtons.OK);
                return 0;
            }

            this.myAlgor = myAlgor;

            // The length check runs after File.Exists, so a missing file shows a message while a
            // bad separator returns 0 without one.
            if (spliter.Length != 1)
                return 0;

            char sep = spliter[0];
            // rep replaces separators found inside quotes: with separator "," the text "1,5",x
            // becomes "1.5",x, and with any other separator "," is used.
            char rep = (sep.Equals(',') ? '.' : ',');
            
            // The encoding comes from GetEdenEncoding for the given code; the reader is closed
            // only after the whole file is read.
            System.IO.StreamReader sr = new System.IO.StreamReader(pathName, EdenEncoding.GetEdenEncoding(encoding));

            int offsetData = 0;
            bool slashDates = false;

            // Change the culture for the current thread. 
            if (kulture.Length > 0)
            {
                // For dd/MM/yyyy the thread pattern becomes dd-MM-yyyy, slashes are changed to
                // dashes before parsing, and offsetData 2 makes the expected date length 12, that
                // is 10 characters plus two quotes.
                if (kulture == "dd/MM/yyyy")
                {
                    UstawKulture("dd-MM-yyyy");
                    slashDates = true;
                    offsetData = 2;
                }
                else
                    UstawKulture(kulture);
            }
                
            int count = 0;

            string d = null;

            // Each line becomes one array, empty lines included.
            while ((d = sr.ReadLine()) != null)
            {
                bool apostrof = false;

                // Each '"' flips apostrof, and separators met while it is set are replaced by rep
                // so they do not split the field.
                for (int i=0; i < d.Length; i++)
                {
                    if (d[i].Equals('"'))
                        apostrof = !apostrof;
                    
                    if (apostrof.Equals(true))
                    {
                        if (d[i].Equals(sep))
                            d = d.Substring(0, i) + rep + d.Substring(i+1);
                    }
                }


                string[] strA = d.Split(new char[] {sep});

                // colCount follows each line's field count, so lines of different widths give
                // arrays of different lengths.
                colCount = strA.Length;

                Object[] oVal = new Object[colCount + 2];

                oVal[0] = keyT;
                oVal[1] = count.ToString();

                int index = 0;
                foreach (string s in strA)
                {
                    
                    bool bd;
                    int iN;
                    Decimal dN;
                    DateTime dt;



                    // "@" in a field becomes a space before type detection.
                    string o = s.Replace('@', ' ');

                    //parsowanie daty
                    if (o.Length == (kulture.Length + offsetData) && DateTime.TryParse((slashDates ? o.Replace('/', '-').Replace("\"", "") : o), out dt))
                    {
                        oVal[index + 2] = dt.ToString("yyyy-MM-dd");
                    }
                    //ewentualna konwersja liczby
                    else if (spliter == "^" || o.Length > 16)
                    {
                        if (o.Length > 1)
                        {
                            if (o[o.Length - 1].Equals('"'))
                            {
                                if (o[0].Equals('"'))
                                {
                                    o = o.Remove(o.Length - 1, 1);
                                    o = o.Remove(0, 1);
                                }
                            }

                        }
                        oVal[index + 2] = o;
                    }
                    else if ((o.LastIndexOf('-') <= 0) && (Int32.TryParse(o, out iN)))
                    {
                        oVal[index + 2] = iN;
                    }
                    else if ((o.LastIndexOf('-') <= 0) && (Decimal.TryParse(o.Replace(',', '.'), out dN)))
                    {
                        oVal[index + 2] = dN;
                    }
                    else if (Boolean.TryParse(o, out bd))
                    {
                        oVal[index + 2] = bd;
                    }
                    else
                    {
                        //konwersja stringa
                        String ss = o;
                        // Fallback text: all double quotes are removed; if the field did not start
                        // with a quote and something is left, the cleaned text is stored,
                        // otherwise the raw field is kept.
                        ss = ss.Replace('"'.ToString(), "");

                        if (ss.Length > 1)
                        {
                            if (ss[ss.Length - 1].Equals('"'))
                            {
                                if (ss[0].Equals('"'))
                                {
                                    ss = ss.Remove(ss.Length - 1, 1);
                                }
                            }
                        }

                        if (!string.IsNullOrEmpty(ss) && o[0] != '"')
                            oVal[index + 2] = ss;
                        else
                            oVal[index + 2] = o;
                    }


                    // Any stored value whose text starts and ends with '"' is replaced by its text
                    // without those two characters, so "abc" becomes abc.
                    string ss1 = oVal[index + 2].ToString();

                    if (ss1.Length > 1)
                    {
                        if (ss1[ss1.Length - 1].Equals('"'))
                        {
                            if (ss1[0].Equals('"'))
                            {
                                ss1 = ss1.Remove(ss1.Length - 1, 1);
                                ss1 = ss1.Remove(0, 1);

                                oVal[index + 2] = ss1;
                            }
                        }

                    }


                    index++;
                } //splitetr line
                
                // DtvAdd receives the array even when some fields were left as raw text.
                this.myAlgor.DtvAdd(oVal);

                count++;
            } //end of the file

            // The culture is changed back only after the whole file is read; OdtworzKulture sets
            // the pattern yyyy-MM-dd.
            sr.Close();

            // Clear the culture for the current thread.
            if (kulture.Length > 0)
                OdtworzKulture();


            // The file gets the first free number from 1 to 98 appended to its extension, so
            // data.csv becomes data.csv1, or data.csv2 if that exists; when all 98 exist it keeps
            // its name.
            if (changeName)
            {
                string dirName = Path.GetDirectoryName(pathName);
                string opFileName = Path.GetFileName(pathName);
                string opExt = Path.GetExtension(pathName);
                for (int i = 1; i < 99; i++)
                    if (!File.Exists(Path.Combine(dirName, opFileName.Replace(opExt, opExt + i.ToString()))))
                    {
                        File.Move(Path.Combine(dirName, opFileName), Path.Combine(dirName, opFileName.Replace(opExt, opExt + i.ToString())));
                        break;
                    }
            }

            return count;
        }

        /// <summary>
        /// Like CsvToDtv, but a type table named nameTable, read through the two callbacks, fixes
        /// each column's type: a line with exactly as many fields as the table has entries is
        /// converted by the type letter for each index, and any other line falls back to CsvToDtv's
        /// guessing. Returns 0 without reading when the table is empty or missing, the file is
        /// absent or spliter is not one character.
        /// </summary>
        public int CsvToDtvTyp(string pathName, string spliter, string keyT, string kulture, IAlgorRuntime myAlgor, int encoding, bool changeName, string nameTable,
            Func<string, int> vDictLvCountProvider, Func<string, int, string> vDictLvValueProvider)
        {

            // vDictLvCountProvider gives the number of type entries for nameTable; a count of 0 or
            // less stops the import with a message.
            if (vDictLvCountProvider.Invoke(nameTable) <= 0)
            {
                Messages.ShowMessage("CsvToDtvTyp  <" + pathName + ">   Tablica typów " + nameTable + "  nie została znaleziona. ", "Komunikat", MessageBoxButtons.OK);
                return 0;
            }



            if (!File.Exists(pathName))
            {
                Messages.ShowMessage("Plik " + pathName + " nie został znaleziony", "Komunikat", MessageBoxButtons.OK);
                return 0;
            }

            this.myAlgor = myAlgor;

            if (spliter.Length != 1)
                return 0;

            char sep = spliter[0];
            char rep = (sep.Equals(',') ? '.' : ',');


            System.IO.StreamReader sr = new System.IO.StreamReader(pathName, EdenEncoding.GetEdenEncoding(encoding));

            int offsetData = 0;
            bool slashDates = false;

            // Change the culture for the current thread. 
            if (kulture.Length > 0)
            {
                if (kulture == "dd/MM/yyyy")
                {
                    UstawKulture("dd-MM-yyyy");
                    slashDates = true;
                    offsetData = 2;
                }
                else
                    UstawKulture(kulture);
            }

            int count = 0;

            string d = null;

            while ((d = sr.ReadLine()) != null)
            {
                bool apostrof = false;

                for (int i = 0; i < d.Length; i++)
                {
                    if (d[i].Equals('"'))
                        apostrof = !apostrof;

                    if (apostrof.Equals(true))
                    {
                        if (d[i].Equals(sep))
                            d = d.Substring(0, i) + rep + d.Substring(i + 1);
                    }
                }


                // Every "@" on the line becomes "_" before splitting, so the "@" to space step in
                // the guessing branch finds none.
                d = d.Replace("@", "_");

                string[] strA = d.Split(new char[] { sep });

                colCount = strA.Length;

                Object[] oVal = new Object[colCount + 2];

                oVal[0] = keyT;
                oVal[1] = count.ToString();

                //jeżeli strA.Length <> z liczbą typow to autorozkład
                if (strA.Length != vDictLvCountProvider.Invoke(nameTable))
                {
                    int index = 0;
                    foreach (string s in strA)
                    {

                        bool bd;
                        int iN;
                        Decimal dN;
                        DateTime dt;



                        string o = s.Replace('@', ' ');

                        //parsowanie daty
                        if (o.Length == (kulture.Length + offsetData) && DateTime.TryParse((slashDates ? o.Replace('/', '-').Replace("\"", "") : o), out dt))
                        {
                            oVal[index + 2] = dt.ToString("yyyy-MM-dd");
                        }
                        //ewentualna konwersja liczby
                        else if (spliter == "^" || o.Length > 16)
                        {
                            if (o.Length > 1)
                            {
                                if (o[o.Length - 1].Equals('"'))
                                {
                                    if (o[0].Equals('"'))
                                    {
                                        o = o.Remove(o.Length - 1, 1);
                                        o = o.Remove(0, 1);
                                    }
                                }

                            }
                            oVal[index + 2] = o;
                        }
                        else if ((o.LastIndexOf('-') <= 0) && (Int32.TryParse(o, out iN)))
                        {
                            oVal[index + 2] = iN;
                        }
                        else if ((o.LastIndexOf('-') <= 0) && (Decimal.TryParse(o.Replace(',', '.'), out dN)))
                        {
                            oVal[index + 2] = dN;
                        }
                        else if (Boolean.TryParse(o, out bd))
                        {
                            oVal[index + 2] = bd;
                        }
                        else
                        {
                            //konwersja stringa
                            String ss = o;
                            ss = ss.Replace('"'.ToString(), "");

                            if (ss.Length > 1)
                            {
                                if (ss[ss.Length - 1].Equals('"'))
                                {
                                    if (ss[0].Equals('"'))
                                    {
                                        ss = ss.Remove(ss.Length - 1, 1);
                                        ss = ss.Remove(0, 1);
                                    }
                                }
                            }

                            if (!string.IsNullOrEmpty(ss) && o[0] != '"')
                                oVal[index + 2] = ss;
                            else
                                oVal[index + 2] = o;
                        }


                        string ss1 = oVal[index + 2].ToString();

                        if (ss1.Length > 1)
                        {
                            if (ss1[ss1.Length - 1].Equals('"'))
                            {
                                if (ss1[0].Equals('"'))
                                {
                                    ss1 = ss1.Remove(ss1.Length - 1, 1);
                                    ss1 = ss1.Remove(0, 1);

                                    oVal[index + 2] = ss1;
                                }
                            }

                        }


                        index++;
               
                    } //splitetr line
                }
                else
                {
                    // Typed branch: each field is converted by the letter for its index; on a
                    // failed conversion the slot stays null, except for N and n, which store 0
                    // first.
                    int index = 0;
                    foreach (string t in strA)
                    {
                        string s = t;

                        // vDictLvValueProvider returns the type letter for this column index of
                        // nameTable.
                        switch (vDictLvValueProvider.Invoke(nameTable, index))
                        {
                            // B strips all double quotes before parsing a boolean, b parses the
                            // raw field.
                            case "B": //bool
                                s = s.Replace('"'.ToString(), "");
                                bool bd;
                                if (!Boolean.TryParse(s, out bd))
                                    break;
                                oVal[index + 2] = bd;
                                break;

                            case "b": //bool
                                if (!Boolean.TryParse(t, out bd))
                                    break;
                                oVal[index + 2] = bd;
                                break;

                            // D and d store dates as yyyy-MM-dd text; the length must equal the
                            // pattern length plus offsetData, checked on the stripped field for D
                            // and on the raw field for d.
                            case "D": //Data
                                s = s.Replace('"'.ToString(), "");
                                if (s.Length != (kulture.Length + offsetData))
                                    break;

                                DateTime dt1;
                                if (!DateTime.TryParse((slashDates ? s.Replace('/', '-').Replace("\"", "") : s), out dt1))
                                    break;
                                oVal[index + 2] = dt1.ToString("yyyy-MM-dd");
                                break;

                            case "d": //Data
                                if (t.Length != (kulture.Length + offsetData))
                                    break;

                                DateTime dt2;
                                if (!DateTime.TryParse((slashDates ? t.Replace('/', '-').Replace("\"", "") : t), out dt2))
                                    break;
                                oVal[index + 2] = dt2.ToString("yyyy-MM-dd");
                                break;

                            case "I": //Int
                                s = s.Replace('"'.ToString(), "");
                                if (s.LastIndexOf('-') > 0)
                                    break;

                                int iN;
                                if (!Int32.TryParse(s, out iN))
                                    break;
                                oVal[index + 2] = iN;
                                break;

                            case "i": //Int
                                if (t.LastIndexOf('-') > 0)
                                    break;
                                if (!Int32.TryParse(t, out iN))
                                    break;
                                oVal[index + 2] = iN;
                                break;

                            // N and n store 0 when the field has an inner "-" or fails to parse,
                            // otherwise the decimal parsed after "," is replaced by ".".
                            case "N": //Numeric
                                s = s.Replace('"'.ToString(), "");
                                oVal[index + 2] = 0;
                                if (s.LastIndexOf('-') > 0)
                                    break;

                                Decimal dN;
                                if (!Decimal.TryParse(s.Replace(',', '.'), out dN))
                                    break;
                                oVal[index + 2] = dN;
                                break;

                            case "n": //Numeric
                                oVal[index + 2] = 0;
                                if (t.LastIndexOf('-') > 0)
                                    break;
                                if (!Decimal.TryParse(t.Replace(',', '.'), out dN))
                                    break;
                                oVal[index + 2] = dN;
                                break;

                            // C and c store trimmed text, or two double-quote characters when
                            // nothing is left; C removes all quotes first, c only a surrounding
                            // pair.
                            case "C": //Char
                                s = s.Replace('"'.ToString(), "");

                                if (s.Length > 1)
                                {
                                    if (s[s.Length - 1].Equals('"'))
                                    {
                                        if (s[0].Equals('"'))
                                        {
                                            s = s.Remove(s.Length - 1, 1);
                                            s = s.Remove(0, 1);
                                        }
                                    }
                                }
                                if (String.IsNullOrEmpty(s))
                                    oVal[index + 2] = "\"\"";
                                else
                                    oVal[index + 2] = s.Trim();

                                break;

                            case "c": //Char
                                if (s.Length > 1)
                                {
                                    if (s[s.Length - 1].Equals('"'))
                                    {
                                        if (s[0].Equals('"'))
                                        {
                                            s = s.Remove(s.Length - 1, 1);
                                            s = s.Remove(0, 1);
                                        }
                                    }
                                }
                                if (String.IsNullOrEmpty(s))
                                    oVal[index + 2] = "\"\"";
                                else
                                    oVal[index + 2] = s.Trim();

                                break;

                            // S and s store trimmed text, or an empty string when nothing is left;
                            // S removes all quotes first.
                            case "S": //String
                                s = s.Replace('"'.ToString(), "");

                                if (s.Length > 1)
                                {
                                    if (s[s.Length - 1].Equals('"'))
                                    {
                                        if (s[0].Equals('"'))
                                        {
                                            s = s.Remove(s.Length - 1, 1);
                                        }
                                    }
                                }
                                if (String.IsNullOrEmpty(s))
                                    oVal[index + 2] = "";
                                else
                                    oVal[index + 2] = s.Trim();

                                break;

                            case "s": //string
                                if (s.Length > 1)
                                {
                                    if (s[s.Length - 1].Equals('"'))
                                    {
                                        if (s[0].Equals('"'))
                                        {
                                            s = s.Remove(s.Length - 1, 1);
                                        }
                                    }
                                }
                                if (String.IsNullOrEmpty(s))
                                    oVal[index + 2] = "";
                                else
                                    oVal[index + 2] = s.Trim();
                                break;

                            // "^" stores the raw field unchanged.
                            case "^": //return
                                oVal[index + 2] = t;

                                break;

                            // An unknown letter stores the raw field only with "^" as separator or
                            // when it is longer than 16 characters; otherwise the slot stays null.
                            default:
                                if (spliter == "^" || t.Length > 16)
                                {
                                    oVal[index + 2] = t;
                                }
                                break;
                        }


                        // Null slots are read as empty text here so the surrounding-quote strip
                        // can run on every column.
                        string ss1 = (oVal[index + 2] ?? string.Empty).ToString();

                        if (ss1.Length > 1)
                        {
                            if (ss1[ss1.Length - 1].Equals('"'))
                            {
                                if (ss1[0].Equals('"'))
                                {
                                    ss1 = ss1.Remove(ss1.Length - 1, 1);
                                    ss1 = ss1.Remove(0, 1);

                                    oVal[index + 2] = ss1;
                                }
                            }

                        }

                        index++;
                    } //splitetr line
                }

                this.myAlgor.DtvAdd(oVal);

                count++;
            } //end of the file

            sr.Close();

            // Clear the culture for the current thread.
            if (kulture.Length > 0)
                OdtworzKulture();

            if (changeName)
            {
                string dirName = Path.GetDirectoryName(pathName);
                string opFileName = Path.GetFileName(pathName);
                string opExt = Path.GetExtension(pathName);
                for (int i = 1; i < 99; i++)
                    if (!File.Exists(Path.Combine(dirName, opFileName.Replace(opExt, opExt + i.ToString()))))
                    {
                        File.Move(Path.Combine(dirName, opFileName), Path.Combine(dirName, opFileName.Replace(opExt, opExt + i.ToString())));
                        break;
                    }
            }

            return count;
        }


        /// <summary>
        /// Sends each line of a delimited file to the database function my_insert_line together
        /// with the separator in use and the joined type letters of nameTable, after calling
        /// my_structure_line once. Quoted fields are unwrapped and separators inside them kept by
        /// switching the line to another separator. Returns the number of lines sent, or -1 when
        /// the type table is empty, the file is missing or spliter is not one character.
        /// </summary>
        public int CsvToPgLine(string pathName, string spliter, string keyT, string kulture, IAlgorRuntime myAlgor, int encoding, bool changeName, string nameTable,
            Func<string, int> vDictLvCountProvider, Func<string, int, string> vDictLvValueProvider)
        {

            if (vDictLvCountProvider.Invoke(nameTable) <= 0)
            {
                Messages.ShowMessage("CsvToPg  <" + pathName + ">   Tablica typów " + nameTable + "  nie została znaleziona. ", "Komunikat", MessageBoxButtons.OK);
                return -1;
            }



            if (!File.Exists(pathName))
            {
                Messages.ShowMessage("Plik " + pathName + " nie został znaleziony", "Komunikat", MessageBoxButtons.OK);
                return -1;
            }



            //budowanie tablicy typów do zmiennej stringowej  vType  
            string vType = "";

            // vType joins the type letters of all columns in index order, so entries C, N and D
            // give CND.
            for (int ii = 0; ii <= vDictLvCountProvider.Invoke(nameTable) - 1; ii++)
            {
                vType += vDictLvValueProvider.Invoke(nameTable, ii);
            }



            //wydługowanie struktury danej tabeli
            using (IDbCommand command = DbFactory.GetCommand(" select my_structure_line() "))
            {
                // A failure of my_structure_line is shown and the import continues; the using
                // block disposes the command.
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    Messages.ShowError(e.Message, "Błąd przy wykonaniu my_structure_line() ");
                }
                finally
                {
                    command.Parameters.Clear();
                }
            }



            this.myAlgor = myAlgor;


            if (spliter.Length != 1)
                return -1;

            char sep = spliter[0];


            System.IO.StreamReader sr = new System.IO.StreamReader(pathName, EdenEncoding.GetEdenEncoding(encoding));


            // Change the culture for the current thread. 
            if (kulture.Length > 0)
            {
                // Only the thread's short date pattern changes here; this method parses no dates
                // itself.
                if (kulture == "dd/MM/yyyy")
                {
                    UstawKulture("dd-MM-yyyy");
                }
                else
                    UstawKulture(kulture);
            }

            int count = 0;

            string d = null;

            while ((d = sr.ReadLine()) != null)
            {

                // wold is the position of the opening quote of the current quoted field, bApo
                // tells whether the scan is inside one, and uua is the scan position; both '"' and
                // '„' count as quotes.
                int wold = 0;
                bool bApo = false;
                int uua = 0;



                if (d.Contains('"') || d.Contains('„'))
                {
                    while (uua < d.Length)
                    {
                        if (!bApo)
                        {
                            if (d[uua].Equals('"') || d[uua].Equals('„'))
                            {
                                // A quote opens a field only at the start of the line or right
                                // after a separator.
                                if (uua == 0 || d[uua - 1].Equals(sep))
                                {
                                    bApo = true;
                                    wold = uua;
                                }
                            }
                        }
                        else
                        {
                            if (d[uua].Equals('"') || d[uua].Equals('„'))
                            {
                                bApo = false;
                                if (wold > 0)
                                {
                                    // When the closing quote is followed by a separator or the
                                    // line end, both quotes are removed and uua moves back 2 to
                                    // match the shorter line.
                                    if ((uua + 1 >= d.Length) || (d[uua + 1].Equals(sep)))
                                    {
                                        d = d.Substring(0, uua) + d.Substring(uua + 1);
                                        d = d.Substring(0, wold) + d.Substring(wold + 1);
                                        uua -= 2;
                                    }
                                    wold = 0;
                                }
                            }
                        }

                        if (bApo)
                        {
                            if (d[uua].Equals(sep))
                            {
                                // A separator inside quotes is replaced by the marker @|#, and uua
                                // skips the two extra characters.
                                d = d.Substring(0, uua) + "@|#" + d.Substring(uua + 1);
                                uua += 2;
                            }
                        }
                        uua++;
                    }
                }


                string sepa;

                // With separator ";" the line a;"b;c";d becomes a;b@|#c;d in the scan and then
                // a@#$b;c@#$d, sent with separator @#$ so b;c stays one field.
                if (d.Contains("@|#"))
                {
                    sepa = "@#$";

                    d = d.Replace(sep.ToString(), sepa);
                    d = d.Replace("@|#", sep.ToString());
                }
                else
                {
                    sepa = sep.ToString();
                }


   
                

                //wyslij do struktury
                using (IDbCommand command = DbFactory.GetCommand(" select my_insert_line(:line, :sep, :typ ) "))
                {
                    // The line, the separator in use and vType go as the bound parameters line,
                    // sep and typ.
                    command.Parameters.Add(DbFactory.GetDataParameter("line", d));
                    command.Parameters.Add(DbFactory.GetDataParameter("sep", sepa));
                    command.Parameters.Add(DbFactory.GetDataParameter("typ", vType));

                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        // A failed insert is shown, and the line is still counted and the next one
                        // read.
                        Messages.ShowError(e.Message, "Błąd przy wykonaniu my_insert_line");
                    }
                    finally
                    {
                        command.Parameters.Clear();
                    }
                }


                count++;    //wynik funkcji to ilość odczytanych wierszy
            } 

            sr.Close();

            // Clear the culture for the current thread.
            if (kulture.Length > 0)
                OdtworzKulture();



            // Renaming follows the same rule as in CsvToDtv: the first free number from 1 to 98 is
            // appended to the extension.
            if (changeName)
            {
                string dirName = Path.GetDirectoryName(pathName);
                string opFileName = Path.GetFileName(pathName);
                string opExt = Path.GetExtension(pathName);
                for (int i = 1; i < 99; i++)
                    if (!File.Exists(Path.Combine(dirName, opFileName.Replace(opExt, opExt + i.ToString()))))
                    {
                        File.Move(Path.Combine(dirName, opFileName), Path.Combine(dirName, opFileName.Replace(opExt, opExt + i.ToString())));
                        break;
                    }
            }
   
            return count;
        }




        /// <summary>
        /// Loads a delimited file through the database functions my_structure and my_insert: the
        /// first receives the table name keyT and the joined type letters once, then each line is
        /// rewritten with "," as separator and sent as (###, plus the line and a closing
        /// parenthesis. Returns the number of lines sent, -1 when the type table is empty or the
        /// file is missing, and 0 when spliter is not one character.
        /// </summary>
        public int CsvToPg(string pathName, string spliter, string keyT, string kulture, IAlgorRuntime myAlgor, int encoding, bool changeName, string nameTable,
            Func<string, int> vDictLvCountProvider, Func<string, int, string> vDictLvValueProvider)
        {

            if (vDictLvCountProvider.Invoke(nameTable) <= 0)
            {
                Messages.ShowMessage("CsvToPg  <" + pathName + ">   Tablica typów " + nameTable + "  nie została znaleziona. ", "Komunikat", MessageBoxButtons.OK);
                return -1;
            }



            if (!File.Exists(pathName))
            {
                Messages.ShowMessage("Plik " + pathName + " nie został znaleziony", "Komunikat", MessageBoxButtons.OK);
                return -1;
            }



            //budowanie tablicy typów do zmiennej stringowej  vType  
            string vType = "";

            // vType joins the type letters of all columns in index order, as in CsvToPgLine.
            for (int ii = 0; ii <= vDictLvCountProvider.Invoke(nameTable)-1; ii++)
            {
                vType += vDictLvValueProvider.Invoke(nameTable, ii);
            }



            //wydługowanie struktury danej tabeli
            using (IDbCommand command = DbFactory.GetCommand(" select my_structure(:tabela, :typy ) "))
            {
                // keyT names the target table and vType its column types.
                command.Parameters.Add(DbFactory.GetDataParameter("tabela", keyT));
                command.Parameters.Add(DbFactory.GetDataParameter("typy", vType));

                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    Messages.ShowError(e.Message, "Błąd przy wykonaniu my_structure");
                }
                finally
                {
                    command.Parameters.Clear();
                }
            }



            this.myAlgor = myAlgor;


            if (spliter.Length != 1)
                return 0;

            char sep = spliter[0];
            // rep replaces separators inside quotes: "." when the separator is ";" and ";"
            // otherwise.
            char rep = (sep.Equals(';') ? '.' : ';');


            System.IO.StreamReader sr = new System.IO.StreamReader(pathName, EdenEncoding.GetEdenEncoding(encoding));


            // Change the culture for the current thread. 
            if (kulture.Length > 0)
            {
                if (kulture == "dd/MM/yyyy")
                {
                    UstawKulture("dd-MM-yyyy");
                }
                else
                    UstawKulture(kulture);
            }



			int count = 0;

            string d = null;

            while ((d = sr.ReadLine()) != null)
            {
                // With any separator other than ",", commas in the data become spaces first, so
                // they are not taken as separators after the switch to ","; a;1,5 becomes a;1 5
                // and then a,1 5.
                if (!sep.Equals(','))
                    d = d.Replace(',', ' ');


				// Outside quotes ('"' or '„') every separator becomes ","; inside them it becomes
				// rep. With separator "," the outside replacement leaves the text as it was.
				bool apostrof = false;
				for (int ii = 0; ii < d.Length; ii++)
				{
					if ((d[ii].Equals('"')) || (d[ii].Equals('„')))
						apostrof = !apostrof;

					if (apostrof.Equals(true))
					{
						if (d[ii].Equals(sep))
							d = d.Substring(0, ii) + rep + d.Substring(ii + 1);
					}
					else if (d[ii].Equals(sep))
						d = d.Substring(0, ii) + "," + d.Substring(ii + 1);
				}

				//sformatowanie tablic danych dla wysyłki do funkcji w bazie
				string dd = "(###," + d + ")";



                //wyslij do struktury
                using (IDbCommand command = DbFactory.GetCommand(" select my_insert(:tabela, :rek ) "))
                {
                    // dd carries the rewritten line, so a,1 5 is sent as (###,a,1 5).
                    command.Parameters.Add(DbFactory.GetDataParameter("tabela", keyT));
                    command.Parameters.Add(DbFactory.GetDataParameter("rek", dd));

                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        // A failed insert is shown, and the line is still counted and the next one
                        // read.
                        Messages.ShowError(e.Message, "Błąd przy wykonaniu my_insert");
                    }
                    finally
                    {
                        command.Parameters.Clear();
                    }
                }



				count++; //wynik funkcji to ilość odczytanych wierszy
            } //end of the file

            sr.Close();

            // Clear the culture for the current thread.
            if (kulture.Length > 0)
                OdtworzKulture();



            // Renaming follows the same rule as in CsvToDtv: the first free number from 1 to 98 is
            // appended to the extension.
            if (changeName)
            {
                string dirName = Path.GetDirectoryName(pathName);
                string opFileName = Path.GetFileName(pathName);
                string opExt = Path.GetExtension(pathName);
                for (int i = 1; i < 99; i++)
                    if (!File.Exists(Path.Combine(dirName, opFileName.Replace(opExt, opExt + i.ToString()))))
                    {
                        File.Move(Path.Combine(dirName, opFileName), Path.Combine(dirName, opFileName.Replace(opExt, opExt + i.ToString())));
                        break;
                    }
            }
   
            return count;
        }


        /// <summary>
        /// Writes the rows stored under keyT to pathName, one line per row, skipping the key and
        /// counter slots and formatting each remaining value with the Convert overload picked at
        /// run time. Returns the number of lines written, or 0 when keyT has no rows or spliter is
        /// not one character; the file is created or overwritten only after those checks.
        /// </summary>
        public int DtvToCsv(string pathName, string spliter, string keyT, string kulture, IAlgorRuntime myAlgor, int encoding, string sepNumeric)
        {
            this.myAlgor = myAlgor;

            // GetDtv is read twice, once here to test for rows and once in the write loop.
            if (!this.myAlgor.GetDtv(keyT).Any())
                return 0;


            if (spliter.Length != 1)
                return 0;

            char sep = spliter[0];

            // The false argument makes the writer overwrite an existing file instead of appending.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(pathName, false, EdenEncoding.GetEdenEncoding(encoding));


            // Change the culture for the current thread. 
            if (kulture.Length > 0)
                UstawKulture(kulture);

            // One builder is reused for every row and cleared at the start of each.
            StringBuilder sb = new StringBuilder("");
            int count = 0;
            foreach (KeyValuePair<string, object[]> kvP in this.myAlgor.GetDtv(keyT))
            {
                sb.Length = 0;

                int index = 0;
                foreach (Object o in kvP.Value)
                {
                    // index > 1 skips slot 0, the key, and slot 1, the row counter, the layout the
                    // load methods create.
                    if (index > 1)
                    {
                        // For decimals with sepNumeric set, the converted text uses "," as decimal
                        // mark and is then switched: with separator ";" and sepNumeric ".", 1.5
                        // becomes 1,5; and then 1.5;.
                        if (o is Decimal && !string.IsNullOrEmpty(sepNumeric))
                        {
                            // The dynamic cast makes the overload follow the value's runtime type:
                            // DateTime, string, decimal, DBNull, or object for anything else.
                            string nVal = Convert((dynamic)o, kulture, sep);

                            if (sepNumeric.Contains(".") && nVal.Contains(","))
                                nVal = nVal.Replace(",", sepNumeric);
                            else if (sepNumeric.Contains(",") && nVal.Contains("."))
                                nVal = nVal.Replace(".", sepNumeric);

                            sb.Append(nVal);
                        }
                        else
                        {
                            string cVal = Convert((dynamic)o, kulture, sep);

                            // Text holding the backslash-apostrophe pair written by XlsToDtv gets
                            // a double quote back in its place.
                            if (cVal.Contains("\\'"))
                            {
                                cVal=cVal.Replace("\\'", "\"");
                                sb.Append(cVal);
                            }
                            else
                            {
                                sb.Append(Convert((dynamic)o, kulture, sep));
                            }                           
                        }
                    }

                    index++;
                }

                // The separator left after the last value is removed, except on a line of one
                // character.
                if (sb.Length > 1)
                {
                    if (sb[sb.Length - 1].Equals(sep))
                        sb.Remove(sb.Length - 1, 1);
                }


                sw.WriteLine(sb.ToString());

                count++;
            }


            // Flush and Close write the buffered lines before the culture is reset.
            sw.Flush();
            sw.Close();

            // Clear the culture for the current thread.
            if (kulture.Length > 0)
                OdtworzKulture();


            return count;
        }

        // Format conversions.

        private static string Convert(DateTime value, string kulture, char ch)
        {
            // Writes the date's short date string under the thread's current culture, followed by
            // a space and the separator, or in double quotes when the round trip through the
            // kulture format fails to parse.
            StringBuilder sb = new StringBuilder();

            DateTime j;

            if (kulture.Length > 0)
            {
                
                if (DateTime.TryParse(value.ToString(kulture), out j))
                {
                   sb.Append(value.ToShortDateString()).Append(" ").Append(ch);
                }
                else
                {
                    sb.Append("\"").Append(value.ToShortDateString()).Append("\"").Append(ch);
                }

            }
            else if (DateTime.TryParse(value.ToString(), out j))
            {
                sb.Append(value.ToShortDateString()).Append(" ").Append(ch);
            }
            else
            {
                sb.Append("\"").Append(value.ToShortDateString()).Append("\"").Append(ch);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Text that parses as a date is written unchanged when kulture is empty or reformatted
        /// with kulture otherwise; any other text is put in double quotes unless it already starts
        /// and ends with one, so abc with separator "," becomes "abc",.
        /// </summary>
        private static string Convert(string value, string kulture, char ch)
        {
            StringBuilder sb = new StringBuilder();
          
            DateTime j;

            StringBuilder ssb=new StringBuilder();

            if ((kulture.Length == 0) && DateTime.TryParse(value, out j))
            {
                sb.Append(value).Append(ch);
            }
            else if ((kulture.Length > 0) && DateTime.TryParse(value, out j))
            {
                sb.Append(j.ToString(kulture)).Append(ch);
            }
            else
            {
                ssb.Append(value);

            if (ssb.Length > 1)
            {
                if (ssb[ssb.Length - 1].Equals('"'))
                {
                    if (ssb[0].Equals('"'))
                        sb.Append(ssb).Append(ch);
                    else
                        sb.Append("\"").Append(ssb).Append("\"").Append(ch);
                }
                else
                    sb.Append("\"").Append(ssb).Append("\"").Append(ch);
            }
            else
                sb.Append("\"").Append(ssb).Append("\"").Append(ch);
            }

            return sb.ToString();
        }

        /// <summary>
        /// kulture is not used: the default text of the decimal has "." changed to ",", so 2.50
        /// gives 2,50 followed by the separator.
        /// </summary>
        private static string Convert(decimal value, string kulture, char ch)
        {
            string s = value.ToString().Replace('.', ',');
            return s + ch.ToString();
        }

        /// <summary>
        /// DBNull becomes an empty quoted field, two double quotes followed by the separator.
        /// </summary>
        private static string Convert(DBNull value, string kulture, char ch)
        {
            return "\"\"" + ch.ToString();
        }

        /// <summary>
        /// Every other type uses its ToString under the current culture with no quoting, so an int
        /// 7 gives 7 and a boolean True, each followed by the separator.
        /// </summary>
        private static string Convert(object value, string kulture, char ch)
        {
            return value.ToString() + ch.ToString();
        }

        /// <summary>
        /// Clones the thread's current culture, sets the clone's short date pattern to dateFormat
        /// and makes the clone current; the culture object used before is left unchanged.
        /// </summary>
        private void UstawKulture(string dateFormat)
        {
            System.Globalization.CultureInfo ci = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            ci.DateTimeFormat.ShortDatePattern = dateFormat;

            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
        }

        /// <summary>
        /// Sets the thread's short date pattern to yyyy-MM-dd on a clone of the current culture,
        /// whatever pattern was in use before UstawKulture ran.
        /// </summary>
        private void OdtworzKulture()
        {
            System.Globalization.CultureInfo ci = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            ci.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";

            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
        }

    }
}
