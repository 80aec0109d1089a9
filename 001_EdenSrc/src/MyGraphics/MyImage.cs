/*
 * Lays out and renders report rows on a millimetre-based Graphics surface for screen preview,
 * printer or PDF, and converts the same field values for an Excel export. A report is selected by
 * name with GetReportV or GetReportR, which take its format from FormatReports and cache row
 * heights and column left edges per name. docReport or docSpooler then sets the margins, the paper
 * brush and the vertical cursors. MyGraph, MyPrint or MyPdfGraph binds the target Graphics. After
 * that, linesRaport draws one delimited line at a time and passes each field to fieldRaport, which
 * formats it through formatRaport and advances xPos. The fields rf, cf, xPos and yPosV carry
 * cursor state from one call to the next, so these calls depend on that order on one instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Gui.Controls;
using Eden.Src.Algors;

namespace Eden.Src.MyGraphics
{
    /// <summary>
    /// The methods below read and write fields that this class does not declare, such as rf, cf,
    /// cfL, xPos, yPosV, ColumnsLeftV and SpoolColumnHide, so those come from MyImageDynamic and
    /// act as cursor state shared across calls.
    /// </summary>
    public class MyImage : MyImageDynamic
    {
        /// <summary>
        /// Stores the paper geometry and the printer. gprn is kept as gPRN and later used to
        /// measure font heights for row heights and the interline offset, so those measurements
        /// follow its page unit.
        /// </summary>
        public MyImage(Graphics gprn, float paperWidth, float paperHeight, Margins paperMarg, MyPrinter myPrinter)
        {
            this.myPrinter = myPrinter;
            this.paperWidth = paperWidth;
            this.paperHeight = paperHeight;
            this.paperMarg = paperMarg;               
            this.gPRN = gprn;
            // The three caches are keyed by report name. RowsHeightReports and ColumnsLeftReports
            // are shared by the V and R layouts, so one name holds one cached layout, whichever
            // path filled it first.
            this.FormatReports = new Dictionary<string, Report>();
            this.RowsHeightReports = new Dictionary<string, Dictionary<string, float>>();
            this.ColumnsLeftReports = new Dictionary<string, Dictionary<string, float>>();
            // Both layouts start as empty reports, so PageOrientation, docReport and docSpooler
            // can run before any GetReportR or GetReportV call without a null reference.
            this.formatReportR = new Report("","");
            this.formatReportV = new Report("", "");
            Bitmap b = new Bitmap(1, 1);
            Graphics g = Graphics.FromImage(b);
            g.Dispose();
            b.Dispose();
        }
        
        /// <summary>
        /// Linear scan that returns true when ch appears anywhere in s. The mask handlers use it
        /// only to test for '.', which chooses decimal parsing over int parsing.
        /// </summary>
        private bool isChar(char ch, string s)
        {
            foreach (char c in s)
            {
                if (c == ch) return true;
            }

            return false;
        }

        /// <summary>
        /// Computes a text origin from the alignment in cf. Left cases add 1 to xy.X. Centre cases
        /// centre the measured width between xy.X and the absolute edge right. Right cases place
        /// the text so it ends 2 units past right. Top and bottom cases shift y by the row's top or
        /// bottom RowPadding. Example for centre, with xy.X 10, right 50 and width 20: x = 10 + (50
        /// - 10 - 20) / 2 = 20.
        /// </summary>
        private PointF alignmentRaport(string s, PointF xy, float right)
        {
            SizeF textSize;
            float x;
            float y;
            float w;

            switch (this.cf.Alignment)
            {
                case DataGridViewContentAlignment.TopLeft:

                    x = xy.X + 1f;
                    y = xy.Y - this.rf.TopBorder.RowPadding;

                    break;

                case DataGridViewContentAlignment.TopCenter:

                    textSize = MeasureString(s, this.cf.Font);
                    w = textSize.Width;

                    // When the measured width is not below right, centring would push x left of
                    // the column, so x falls back to the left-aligned origin.
                    if (w < right) x = xy.X + ((right - xy.X - w) / 2);
                    else x = xy.X + 1f;
                    y = xy.Y - this.rf.TopBorder.RowPadding;


                    break;

                case DataGridViewContentAlignment.TopRight:

                    textSize = MeasureString(s, this.cf.Font);
                    w = textSize.Width;

                    x = (right - w)+2f;
                    y = xy.Y - this.rf.TopBorder.RowPadding;

                    break;

                case DataGridViewContentAlignment.MiddleLeft:

                    x = xy.X + 1f;
                    y = xy.Y;

                    break;

                case DataGridViewContentAlignment.MiddleCenter:

                    textSize = MeasureString(s, this.cf.Font);
                    w = textSize.Width;

                    if (w < right) x = xy.X + ((right - xy.X - w) / 2);
                    else x = xy.X + 1f;
                    y = xy.Y;


                    break;

                case DataGridViewContentAlignment.MiddleRight:

                    // Only this right-aligned case trims the text before measuring, so leading or
                    // trailing spaces do not shift it left. The other cases measure s as given.
                    textSize = MeasureString(s.Trim(), this.cf.Font);
                    w = textSize.Width;

                    x = (right - w)+2f;
                    y = xy.Y;

                    break;


                case DataGridViewContentAlignment.BottomLeft:

                    x = xy.X + 1f;
                    y = xy.Y + this.rf.BottomBorder.RowPadding;

                    break;

                case DataGridViewContentAlignment.BottomCenter:

                    textSize = MeasureString(s, this.cf.Font);
                    w = textSize.Width;

                    if (w < right) x = xy.X + ((right - xy.X - w) / 2);
                    else x = xy.X + 1f;
                    y = xy.Y + this.rf.BottomBorder.RowPadding;


                    break;

                case DataGridViewContentAlignment.BottomRight:

                    textSize = MeasureString(s, this.cf.Font);
                    w = textSize.Width;

                    x = (right - w)+2f;
                    y = xy.Y + this.rf.BottomBorder.RowPadding;

                    break;


                // Any other alignment value, including NotSet, is placed the same way as
                // MiddleLeft.
                default:

                    x = xy.X + 1f;
                    y = xy.Y;

                    break;
            }

            return new PointF(x, y);
        }

        

        /// <summary>
        /// Derives the Excel number format for the current column from the first character of
        /// cf.Mask; an empty mask yields an empty format. 'A' gives a fixed date format, the
        /// text-like codes D, X, Y, Z, z and M give the text format "@", '#' passes the mask
        /// through, and '{' passes it with the braces removed. Any other first character, such as
        /// 'L', leaves the format empty. flagsColor is set to true and never changed here.
        /// </summary>
        private void formatRaportExcelFont(string s, out bool flagsColor,out string maskExcel)
        {
            flagsColor = true;
            maskExcel = "";

            if (string.IsNullOrEmpty(this.cf.Mask)) return;
 
            char ch = this.cf.Mask[0];

            switch (ch)
            {
                case 'A':
                    {
                        maskExcel = "yyyy-mm-dd";
                        break;
                    }
                case 'D':
                    {

                        maskExcel = "@";
                        break; 
                    }
                case 'X':
                    {

                        maskExcel = "@";
                        break; 
                    }
                case 'Y':
                    {

                        maskExcel = "@";
                        break; 
                    }
                case 'Z':
                    {

                        maskExcel = "@";
                        break; 
                    }
                case 'z':
                    {
                        maskExcel = "@";
                        break; 
                    }
                case 'M':
                    {
                        maskExcel = "@";
                        break; 
                    }
                case '#':
                    {
                        bool intField = !this.isChar('.', this.cf.Mask);
                        
                        maskExcel = this.cf.Mask;
                        break;
                    }
                case '{':
                    {
                        string maska = this.cf.Mask;

                        maska = maska.Replace("{", "");
                        maska = maska.Replace("}", "");

                        bool intField = !this.isChar('.', this.cf.Mask);

                        maskExcel = maska;
                        break;
                    }

            }


        }

        /// <summary>
        /// Fills the Excel cell styling for column k of the current row rf. The lookup stores the
        /// column into the shared cf, so a following fieldRaportExcelObject or formatRaport call
        /// sees the same column. If the column is missing, it returns false with the defaults:
        /// Arial 8, black, angle 0 and alignment 4.
        /// </summary>
        public bool fieldRaportExcelFont(string Key, byte k, string s, out string maskExcel, out Font font, out Color color, out int angle, out int alignment)
        {
            maskExcel = "";
            font = new Font("arial", 8);
            alignment = 4;
            angle = 0;
            color = Color.Black;

            if (!this.rf.Columns.TryGetValue(k, out cf)) return false;

            bool flagsColor;
            
            // formatRaportExcelFont always returns flagsColor as true, so the colour chosen below
            // is always cf.Color. The value s plays no part in the result.
            this.formatRaportExcelFont(s, out flagsColor, out maskExcel);


            color = flagsColor ? this.cf.Color : this.cf.ColorValueBelowZero;
            font = this.cf.Font;
            angle = this.cf.Angle;

            // Maps the nine alignments to codes 1 to 9, row by row from top-left. NotSet or any
            // other value keeps the default 4, the same code as MiddleLeft.
            switch (this.cf.Alignment)
            {
                case DataGridViewContentAlignment.TopLeft:
                    alignment = 1;
                    break;
                case DataGridViewContentAlignment.TopCenter:
                    alignment = 2;
                    break;
                case DataGridViewContentAlignment.TopRight:
                    alignment = 3;
                    break;
                case DataGridViewContentAlignment.MiddleLeft:
                    alignment = 4;
                    break;
                case DataGridViewContentAlignment.MiddleCenter:
                    alignment = 5;
                    break;
                case DataGridViewContentAlignment.MiddleRight:
                    alignment = 6;
                    break;
                case DataGridViewContentAlignment.BottomLeft:
                    alignment = 7;
                    break;
                case DataGridViewContentAlignment.BottomCenter:
                    alignment = 8;
                    break;
                case DataGridViewContentAlignment.BottomRight:
                    alignment = 9;
                    break;
            }

            return true;
        }

        /// <summary>
        /// Converts a raw field into the value written to an Excel cell, driven by the first
        /// character of the column mask. Text that must stay text gets an apostrophe prefix.
        /// popraw0 is set when such text starts with a digit, so the caller can tell that a
        /// number-like string was forced to text. The cleaned string comes back unchanged when the
        /// column is unknown or has no mask, and an empty string comes back for empty input.
        /// </summary>
        public object fieldRaportExcelObject(string Key, byte k, string s, out bool popraw0)
        {
            popraw0 = false;
            // Turns each escaped \' sequence into a double quote and trims, before any mask logic
            // sees the value.
            s = s.Replace("\\'", "\"").Trim();

            if (!this.rf.Columns.TryGetValue(k, out cf)) return s;

            if (string.IsNullOrEmpty(this.cf.Mask)) return s;
         
            // Returning early on empty input is what lets the cases below read s[0] and nsb[0]
            // without an index error.
            if (string.IsNullOrEmpty(s)) return ""; //nie zmieni

            char ch = this.cf.Mask[0];
          
            switch (ch)
            {
                // A parsable date is returned unchanged as a string. Anything else is forced to
                // text with NULL removed, so "NULL" becomes a lone apostrophe.
                case 'A':
                    {

                        DateTime dta;
                        if (DateTime.TryParse(s, out dta)) return s;

                        return "'" + s.Replace("NULL", "");

                    }
                case 'L':
                    {

                        // The match ignores case: "true" or "True" gives "T", and every other
                        // value, including "1", gives "N".
                        if (s.ToUpper() == "TRUE") return "T";
                        return "N";

                    }
                case 'X':
                    {
                        // A value that starts with a digit is flagged and gets an apostrophe
                        // prefix. A BottomRight column instead returns it bare, while still
                        // setting popraw0.
                        if (s[0] >= '0' && s[0] <= '9')
                        {
                            popraw0 = true;
                            if (cf.Alignment == DataGridViewContentAlignment.BottomRight) return s;
                            return "'" + s;
                        }
                        return s;
                    }
                case 'Y':
                    {
                        if (s[0] >= '0' && s[0] <= '9')
                        {
                            popraw0 = true;
                            return "'" + s;
                        }
                        return s;
                    }
                // Fills the mask as a template: each 'Z' takes the next input character and every
                // other mask character is copied as is, stopping as soon as the input runs out.
                // Example: mask "ZZ-ZZZ" with "12345" gives "12-345". Input "123" gives "12-3",
                // and any input beyond the count of Z characters is dropped.
                case 'Z':
                    {
                        StringBuilder nsb = new StringBuilder("");
                        int k1 = 0;
                        int lenS = s.Length;

                        for (int i = 0; i < this.cf.Mask.Length; i++)
                        {
                            if (k1 == lenS) break;

                            if (this.cf.Mask[i].Equals('Z'))
                            {
                                nsb.Append(s[k1]);
                                k1++;

                            }
                            else
                            {
                                nsb.Append(this.cf.Mask[i]);
                            }

                        }

                        // nsb is never empty here, because the mask and s are both non-empty, so
                        // the first loop pass appends one character.
                        if (nsb[0] >= '0' && nsb[0] <= '9')
                        {
                            popraw0 = true;
                            return "'" + nsb;
                        }
                        return nsb.ToString();
                    }
                    
                // Same template fill as 'Z', but with lowercase placeholders and the input lowered
                // first. Example: "AB1" with mask "zz/z" gives "ab/1".
                case 'z':
                    {
                        s = s.ToLower();
                        StringBuilder nsb = new StringBuilder("");
                        int k1 = 0;
                        int lenS = s.Length;

                        for (int i = 0; i < this.cf.Mask.Length; i++)
                        {
                            if (k1 == lenS) break;

                            if (this.cf.Mask[i].Equals('z'))
                            {
                                nsb.Append(s[k1]);
                                k1++;

                            }
                            else
                            {
                                nsb.Append(this.cf.Mask[i]);
                            }

                        }

                        if(nsb[0]>='0' && nsb[0]<='9')
                        {
                            popraw0 = true;
                            return "'" + nsb;
                        }
                        return nsb.ToString();
                    }
                // D uppercases and M lowercases, and both always return apostrophe-prefixed text.
                case 'D':
                    {
                        s = s.ToUpper();
                        return "'" + s;
                    }
                case 'M':
                    {
                        s = s.ToLower();
                        return "'" + s;
                    }
                // A mask containing '.' parses the input as decimal, formats it with the mask,
                // turns dots into commas and strips spaces. A mask without '.' returns a boxed
                // int, so the cell gets a real number. Input that does not parse falls through to
                // the raw string.
                case '#':
                    {
                        if (this.isChar('.', this.cf.Mask))
                        {
                            decimal pole;
                            if (decimal.TryParse(s, out pole))
                            {

                                // Example under a culture that uses '.' as the decimal separator:
                                // mask "#0.00" with "1234.5" gives "1234.50", which becomes
                                // "1234,50" after the replacement.
                                return pole.ToString(this.cf.Mask).Trim().Replace('.', ',').Replace(" ", "");
                            }
                        }
                        else
                        {
                            int pole;
                            if (int.TryParse(s, out pole))
                            {

                                return pole;
                            }
                        }

                        return s;
                    }
                // Same as '#', except the braces are stripped before formatting. The '.' test
                // still runs on the original mask, and the int branch returns a formatted string
                // rather than a number.
                case '{':
                    {
                        string maska = this.cf.Mask;

                        maska = maska.Replace("{", "");
                        maska = maska.Replace("}", "");

                        if (this.isChar('.', this.cf.Mask))
                        {
                            decimal pole;
                            if (decimal.TryParse(s, out pole))
                            {

                                return pole.ToString(maska).Trim().Replace('.', ',').Replace(" ", "");
                            }
                        }
                        else
                        {
                            int pole;
                            if (int.TryParse(s, out pole))
                            {

                                return pole.ToString(maska).Trim();
                            }
                        }

                        return s;
                    }

                default:
                    return s;
            }




        }

        /// <summary>
        /// Formats a field for drawing on the page using the column in the shared cf, which
        /// fieldRaport sets just before this call. flagsColor comes back false only when a '#' or
        /// '{' mask parses a negative number, so the caller can switch to the below-zero colour.
        /// </summary>
        public string formatRaport(string s,out bool flagsColor)
        {
            flagsColor = true;
            // A null cf or an empty mask returns s unchanged.
            if (this.cf == null) return s;
            if (string.IsNullOrEmpty(this.cf.Mask)) return s;


            char ch = this.cf.Mask[0];

            switch (ch)
            {
                case 'A':
                    {

                        DateTime dta;
                        // The rest of the mask after 'A' is a .NET date format. For example, mask
                        // "Ayyyy-MM-dd" turns a parsable value into year-month-day text, and text
                        // that does not parse is returned as is.
                        if (DateTime.TryParse(s, out dta)) return dta.ToString(this.cf.Mask.Substring(1));

                        return s;

                    }
                case 'L':
                    {

                        if (s.ToUpper() == "TRUE") return "T";
                        return "N";

                    }
                // X and Y are drawn unchanged; they differ from plain text only in the Excel
                // conversion.
                case 'X':
                    {
                        return s;

                    }
                case 'Y':
                    {
                        return s;

                    }
                // Same template fill as in the Excel path, without the apostrophe. Example: mask
                // "ZZ-ZZ" with "1234" draws "12-34".
                case 'Z':
                    {
                        StringBuilder nsb = new StringBuilder("");
                        int k = 0;
                        int lenS = s.Length;

                        for (int i = 0; i < this.cf.Mask.Length; i++)
                        {
                            if (k == lenS) break;

                            if (this.cf.Mask[i].Equals('Z'))
                            {
                                nsb.Append(s[k]);
                                k++;

                            }
                            else
                            {
                                nsb.Append(this.cf.Mask[i]);
                            }

                        }

                        return nsb.ToString();
                    }
                case 'z':
                    {
                        s = s.ToLower();
                        StringBuilder nsb = new StringBuilder("");
                        int k = 0;
                        int lenS = s.Length;

                        for (int i = 0; i < this.cf.Mask.Length; i++)
                        {
                            if (k == lenS) break;

                            if (this.cf.Mask[i].Equals('z'))
                            {
                                nsb.Append(s[k]);
                                k++;

                            }
                            else
                            {
                                nsb.Append(this.cf.Mask[i]);
                            }

                        }

                        return nsb.ToString();
                    }
                case 'D':
                    {
                        s = s.ToUpper();
                        return s;
                    }
                case 'M':
                    {
                        s = s.ToLower();
                        return s;
                    }
                // Example under a culture that uses '.' as the decimal separator: mask "#0.00"
                // with "-3.5" gives "-3.50" and sets flagsColor to false, because the sign is
                // taken from the parsed number.
                case '#':
                    {

                        if (this.isChar('.', this.cf.Mask))
                        {
                            decimal pole;
                            if (decimal.TryParse(s, out pole))
                            {
                                if (pole < 0) flagsColor= false;
                                return pole.ToString(this.cf.Mask).Trim();
                            }
                        }
                        else
                        {
                            int pole;
                            if (int.TryParse(s, out pole))
                            {
                                if (pole < 0) flagsColor = false;
                                return pole.ToString(this.cf.Mask).Trim();
                            }
                        }

                        return s;
                    }
                case '{':
                    {
                        string maska = this.cf.Mask;

                        maska = maska.Replace("{", "");
                        maska = maska.Replace("}", "");

                        // Under this mask, empty input is drawn as zero, whereas '#' returns it as
                        // an empty string.
                        if(string.IsNullOrEmpty(s)) s="0";
                        if (this.isChar('.', this.cf.Mask))
                        {
                            decimal pole;
                            if (decimal.TryParse(s, out pole))
                            {
                                if (pole < 0) flagsColor = false;
                                return pole.ToString(maska).Trim();
                            }
                        }
                        else
                        {
                            int pole;
                            if (int.TryParse(s, out pole))
                            {
                                if (pole < 0) flagsColor = false;
                                return pole.ToString(maska).Trim();
                            }
                        }

                        return s;
                    }

                default:
                    return s;
            }

            
           
        }

        /// <summary>
        /// Draws field number k of the current row. It positions the field from the cached column
        /// lefts, formats it, picks its colour and draws it within the column box. It can also draw
        /// a separator on the column's right edge, and it then moves xPos to the next column. Key
        /// is the row key from linesRaport, and its first character selects the column layout.
        /// </summary>
        private void fieldRaport(string Key,byte k, string s)
        {
            // Hidden columns are keyed by the row letter plus a two-digit index. For row "a10",
            // field 5 is "a05" and field 12 is "a12". A hidden field is skipped without moving
            // xPos, which matches the zero width that createColumnsLeftV gives it.
            if (this.SpoolColumnHide.Contains(Key[0] + (k < 10 ? "0" : "") + k)) return;
          
            // This lookup also loads the shared cf that formatRaport reads.
            if (!this.rf.Columns.TryGetValue(k, out cf)) return;

            // Escaped \' becomes a double quote and every literal NULL is removed, so database
            // nulls draw as blank.
            s = s.Replace("\\'", "\"").Replace("NULL","");

            float xPosToNext;
          
            // Column lefts are keyed without zero padding, for example "a5". The next column's
            // left gives this column's right edge. When there is no next entry, the width of the
            // mask text in the column font is used instead.
            if (this.ColumnsLeftV.TryGetValue(Key[0].ToString() + k, out cfL))
            {
                this.xPos = this.xPosMarg + cfL;
                if (this.ColumnsLeftV.TryGetValue(Key[0].ToString() + (k + 1), out cfL))
                {
                    xPosToNext = this.xPosMarg + cfL;
                }
                else
                {
                    SizeF textSize = MeasureString(this.cf.Mask, this.cf.Font);
                    xPosToNext = this.xPos + textSize.Width;
                }

            }
            else
            {
                SizeF textSize = MeasureString(this.cf.Mask, this.cf.Font);
                xPosToNext = this.xPos + textSize.Width;
            }
            

            bool flagsColor;
            s = this.formatRaport(s, out flagsColor);

            // Replace acts on every underscore, not only the leading one, so "_a_b" becomes "  a
            // b", with each underscore turned into two spaces.
            if (s.StartsWith("_")) s = s.Replace("_", "  ");

            //interlinia
            float inter =0f;
            // yPosV is the row's baseline, so subtracting one line height of the column font gives
            // the top of the text.
            inter= cf.Font.GetHeight(gPRN);
            
            PointF xy = new PointF(xPos, yPosV-inter);

            StringFormat drawFormat = GetFormatFlags(cf.Alignment);

            // The drawing box spans from this column to the next. Its height is the row height
            // less the padding difference, converted from hundredths of an inch to millimetres
            // (divide by 100, multiply by 25.4).
            SizeF sizeRect = new SizeF(xPosToNext - xPos, rfH - (rf.TopPadding - rf.BottomPadding) / 100f * 25.4f);

            Color c;
            // When linia_SLK is set, the colour ignores the values: fields listed in SLK for that
            // page and line are red and the rest are green. Otherwise, a printer run without
            // colour printing uses black for normal values, while preview and colour printing use
            // the column colour. Negatives take ColorValueBelowZero in both cases.
            if (this.linia_SLK != -1)
            {
                c = this.SLK[strona_SLK][linia_SLK].Contains(k) ? Color.Red : Color.Green;
            }
            else
            {
                c = (this.myPrinter.druk_printer && !this.myPrinter.DruColor()) ? (flagsColor ? Color.Black : this.cf.ColorValueBelowZero) : (flagsColor ? this.cf.Color : this.cf.ColorValueBelowZero);
            }

            // Blank text is not drawn, but the separator and the xPos advance below still happen.
            if(!string.IsNullOrEmpty(s.Trim()))
            this.MyDrawString(this.myGraph, cf.Angle, s, cf.Font, xy, c, sizeRect.Width, sizeRect.Height, drawFormat);
            
            float x1 = xPosToNext;
            // The separator runs from the top of the row box, adjusted by the padding and the top
            // border's RowPadding, down to the baseline plus the bottom border's RowPadding.
            float y1 = yPosV - rfH + (rf.TopPadding + rf.BottomPadding - rf.TopBorder.RowPadding) / 100f * 25.4f;
            float x2 = xPosToNext;
            float y2 = yPosV + rf.BottomBorder.RowPadding / 100f * 25.4f;


            // Rows whose key starts with 'x' always get separators; other rows get them only on
            // columns flagged Separator.
            if (this.cf.Separator || Key[0] == 'x')
            {
                Pen p = new Pen(rf.Color, 0.254f);
                //wzorzec lini
                int wz;
                // A numeric line pattern from 10 to 19 turns the pen light grey, and one from 20
                // to 29 turns it slate grey. The separator of column BorderToColumn - 1 keeps the
                // row colour, and so do patterns that are not numeric.
                if(int.TryParse(this.rf.BottomBorder.WzorzecLinii,out wz))
                {
                    if (wz >= 10 && wz < 20) if (this.rf.BottomBorder.BorderToColumn != (k + 1)) p.Color = Color.LightGray;
                    if (wz >= 20 && wz < 30) if (this.rf.BottomBorder.BorderToColumn != (k + 1)) p.Color = Color.LightSlateGray;
                }
                //wzorzec lini

                this.myGraph.DrawLine(p, x1, y1, x2, y2);
                p.Dispose();
            }


            // Advancing to the next column's left keeps fields flush even when the text is shorter
            // or longer than the box.
            xPos = xPosToNext;
        }

        /// <summary>
        /// Builds a StringFormat for the given alignment with no clipping, no wrapping and no
        /// trimming, so long text overflows its box instead of being cut. Each call returns a new
        /// object, which the caller owns.
        /// </summary>
        public static StringFormat GetFormatFlags(DataGridViewContentAlignment ct)
        {
            
            StringFormat StrF = new StringFormat();
            StrF.Alignment = StringAlignment.Near;
            StrF.FormatFlags = StringFormatFlags.NoClip | StringFormatFlags.NoWrap;
            StrF.Trimming = StringTrimming.None;

            // TopLeft and NotSet fall to the default, which is Near on both axes.
            switch (ct)
            {
                case DataGridViewContentAlignment.TopCenter:
                    {
                        StrF.Alignment = StringAlignment.Center;
                        StrF.LineAlignment = StringAlignment.Near;
                                            
                        break;
                    }
                case DataGridViewContentAlignment.TopRight:
                    {
                        StrF.Alignment = StringAlignment.Far;
                        StrF.LineAlignment = StringAlignment.Near;
                        
                        break;
                    }
                case DataGridViewContentAlignment.MiddleLeft:
                    {
                        StrF.Alignment = StringAlignment.Near;
                        StrF.LineAlignment = StringAlignment.Center;
                                             
                        break;
                    }
                case DataGridViewContentAlignment.MiddleCenter:
                    {
                        StrF.Alignment = StringAlignment.Center;
                        StrF.LineAlignment = StringAlignment.Center;
                        
                        break;
                    }
                case DataGridViewContentAlignment.MiddleRight:
                    {
                        StrF.Alignment = StringAlignment.Far;
                        StrF.LineAlignment = StringAlignment.Center;
                    
                        break;
                    }
                case DataGridViewContentAlignment.BottomLeft:
                    {
                        StrF.Alignment = StringAlignment.Near;
                        StrF.LineAlignment = StringAlignment.Far;
                                            
                        break;
                    }
               case DataGridViewContentAlignment.BottomCenter:
                    {
                        StrF.Alignment = StringAlignment.Center;
                        StrF.LineAlignment = StringAlignment.Far;
                                
                        break;
                    }
                case DataGridViewContentAlignment.BottomRight:
                    {
                        StrF.Alignment = StringAlignment.Center;
                        StrF.LineAlignment = StringAlignment.Far;
                    
                        break;
                    }
                default:
                    {
                        StrF.Alignment = StringAlignment.Near;
                        StrF.LineAlignment = StringAlignment.Near;
                        break;
                    }
            }

            return StrF;
        }

        /// <summary>
        /// Draws one report line held in ss. The text is split on delimit: the first token is the
        /// row key and each following token is field 0, 1, 2 and so on. The row key selects the row
        /// format and its cached height; if either lookup fails, nothing is drawn and the vertical
        /// position stays unchanged. Otherwise yPosV ends exactly one row height lower than before.
        /// </summary>
        public void linesRaport(StringBuilder ss)
        {

            // ss is passed by reference to ciapkiBuilder before splitting, so the split sees
            // whatever the builder holds afterwards.
            ciapkiBuilder(ref ss);
           
            int length = ss.ToString().Split(this.delimit).Length;
            string Key = "";
            int k=-1;
            foreach (string cp in ss.ToString().Split(this.delimit))
            {
                // Placeholders are turned back into their characters before use: ":`" and each
                // remaining backtick become ';', and "'!#" becomes a double quote.
                string ss1 = cp.Replace(":`", ";").Replace('`', ';').Replace("'!#", "\"");

                // k is -1 only for the first token, so this branch handles the row key and the
                // else branch hands out field indexes starting at 0.
                if (k == -1)
                {
                    Key = ss1;
                    
                    // Breaking here keeps k at -1, which also skips the closing padding step after
                    // the loop.
                    if (!this.formatReportV.Rows.TryGetValue(Key, out this.rf) || !this.RowsHeightV.TryGetValue(Key, out this.rfH)) break;

                    // Moves the baseline down by the row height minus its bottom padding; the
                    // padding is added back after the fields. Example: yPosV 20, rfH 5 and
                    // BottomPadding 10 give a baseline of 20 + 5 - 2.54 = 22.46 while drawing and
                    // 25 afterwards.
                    this.yPosV = this.yPosV + this.rfH - this.rf.BottomPadding / 100f * 25.4f;
                    // Each row starts at the paper and document left margins plus the row's
                    // indent.
                    this.xPosMarg = this.paperMarg.Left + this.docMarg.Left + this.rf.RowIdent;
                    this.xPos = this.xPosMarg;

                    // Draws the vertical rule on the left edge of the first column, with the same
                    // height as the per-column separators.
                    if(this.rf.SeparatorBeforeFirstColumn)
                    {
                        Pen p = new Pen(rf.Color, 0.254f);
                        float x1 = xPos;
                        float y1 = yPosV - rfH + (rf.TopPadding + rf.BottomPadding - rf.TopBorder.RowPadding) / 100f * 25.4f;
                        float x2 = xPos;
                        float y2 = yPosV + rf.BottomBorder.RowPadding / 100f * 25.4f;

                        this.myGraph.DrawLine(p, x1, y1, x2, y2);
                        p.Dispose();

                    }
                    

                    

                    // Underline: a horizontal line at the baseline plus the bottom border's
                    // RowPadding, from the left of column BorderFromColumn to the left of column
                    // BorderToColumn. The pen width is converted from hundredths of an inch.
                    // Nothing is drawn if either column has no cached left.
                    if (this.rf.RowBorder == RowBorder.Podkreslony || this.rf.RowBorder == RowBorder.ObieLinie)
                    {
                        if (this.ColumnsLeftV.TryGetValue(Key[0].ToString() + this.rf.BottomBorder.BorderFromColumn, out cfL))
                        {
                            float xf = this.xPosMarg + cfL;
                            if (this.ColumnsLeftV.TryGetValue(Key[0].ToString() + this.rf.BottomBorder.BorderToColumn, out cfL))
                            {
                                float xn = this.xPosMarg + cfL;

                                Pen p = new Pen(rf.BottomBorder.Color, this.rf.BottomBorder.BorderHeight / 100f * 25.4f);
                                //wzorzec lini
                                int wz;
                                if (int.TryParse(this.rf.BottomBorder.WzorzecLinii, out wz))
                                {
                                    if (wz >= 10 && wz < 20) p.Color = Color.LightGray;
                                    if (wz >= 20 && wz < 30) p.Color = Color.LightSlateGray;
                                }
                                //wzorzec lini

                                float x1 = xf;
                                float y1 = yPosV + rf.BottomBorder.RowPadding / 100f * 25.4f;
                                float x2 = xn;
                                float y2 = yPosV + rf.BottomBorder.RowPadding / 100f * 25.4f;

                                this.myGraph.DrawLine(p, x1, y1, x2, y2);
                            }
                        }
                    }

                    // Overline: the same column span, drawn at the top of the row box with the top
                    // border's colour and width. Its grey pattern is read from the bottom border
                    // settings.
                    if (this.rf.RowBorder == RowBorder.Nadkreslony || this.rf.RowBorder == RowBorder.ObieLinie)
                    {
                        if (this.ColumnsLeftV.TryGetValue(Key[0].ToString() + this.rf.TopBorder.BorderFromColumn, out cfL))
                        {
                            float xf = this.xPosMarg + cfL;
                            if (this.ColumnsLeftV.TryGetValue(Key[0].ToString() +this.rf.TopBorder.BorderToColumn, out cfL))
                            {
                                float xn = this.xPosMarg + cfL;

                                Pen p = new Pen(rf.TopBorder.Color, this.rf.TopBorder.BorderHeight / 100f * 25.4f);
                                     //wzorzec lini
                                int wz;
                                if (int.TryParse(this.rf.BottomBorder.WzorzecLinii, out wz))
                                {
                                    if (wz >= 10 && wz < 20) p.Color = Color.LightGray;
                                    if (wz >= 20 && wz < 30) p.Color = Color.LightSlateGray;
                                }
                                //wzorzec lini

                                float x1 = xf;
                                float y1 = yPosV - rfH + (rf.TopPadding + rf.BottomPadding - rf.TopBorder.RowPadding) / 100f * 25.4f;
                                float x2 = xn;
                                float y2 = yPosV-rfH + (rf.TopPadding + rf.BottomPadding - rf.TopBorder.RowPadding) / 100f*25.4f;

                                this.myGraph.DrawLine(p, x1, y1, x2, y2);
                            }
                        }
                    }

                    
                }
                else
                {
                    // The running index k is passed as a byte to match the byte keys of
                    // rf.Columns.
                    fieldRaport(Key,(byte)k,ss1);
                }

                k++;
            }
            
            // Adds back the bottom padding held back at the start, which completes the row height.
            if (k != -1)
            {
                this.yPosV = this.yPosV + rf.BottomPadding / 100f * 25.4f;
            }

            
        }

        /// <summary>
        /// Prepares a preview surface. It clamps the printer scales, paints the whole sheet light
        /// grey and the page inside the margins with brushPaper, then shifts the origin by the
        /// printer's printable-area offset. brushPaper is created by docReport or docSpooler, so
        /// one of them must run first.
        /// </summary>
        public void MyGraph(Graphics mygraph)
        {
            this.myGraph = mygraph;

            // Scales are percentages clamped to the range 0.2 to 2.0: 150 gives 1.5, 10 gives 0.2
            // and 300 gives 2.0.
            float xsc = (float)this.myPrinter.MyHorizontalScale / 100f;
            float ysc = (float)this.myPrinter.MyVerticalScale / 100f;

            if (xsc < 0.2) xsc = 0.2F;
            if (ysc < 0.2) ysc = 0.2F;

            if (xsc > 2.0) xsc = 2.0F;
            if (ysc > 2.0) ysc = 2.0F;
         
          
            // The scale is set before the fills and the translation, so their sizes and offsets
            // are divided by the scale to land at true paper millimetres.
            this.myGraph.ScaleTransform(xsc, ysc);

                this.myGraph.Clear(Color.White);
                this.myGraph.SmoothingMode = SmoothingMode.HighQuality;
                this.myGraph.PageUnit = GraphicsUnit.Millimeter;
                // The grey sheet starts at minus the paper margins, so the page proper begins at
                // the origin inside the margins.
                this.myGraph.FillRectangle(Brushes.LightGray, -this.paperMarg.Left / xsc, -this.paperMarg.Top / ysc, this.paperWidth / xsc, this.paperHeight / ysc);
                this.myGraph.FillRectangle(this.brushPaper, 0, 0, (this.paperWidth - this.paperMarg.Left - this.paperMarg.Right) / xsc, (this.paperHeight - this.paperMarg.Top - this.paperMarg.Bottom) / ysc);

            // PrintableArea is in hundredths of an inch and is converted to millimetres. Without
            // valid printer settings, a fixed offset is used instead.
            if (this.myPrinter.pSettings.IsValid)
                this.myGraph.TranslateTransform(- this.myPrinter.pSettings.DefaultPageSettings.PrintableArea.X / 100f * 25.4f / xsc, -this.myPrinter.pSettings.DefaultPageSettings.PrintableArea.Y / 100f * 25.4f / ysc);
            else
                mygraph.TranslateTransform(-4.233316f / xsc, -4.233316f / ysc);//ustawienie (0,0)
        }

        /// <summary>
        /// Prepares a printer Graphics. The printable-area offset is applied before the scale, and
        /// because the later scale is prepended it acts on points first. As a result the offset is
        /// not scaled and, unlike in MyGraph, is not divided by the scale.
        /// </summary>
        public void MyPrint(Graphics mygraph)
        {            
                this.myGraph = mygraph;
                this.myGraph.PageUnit = GraphicsUnit.Millimeter;

            //skala
                float ysc = (float)this.myPrinter.MyVerticalScale / 100f;
                float xsc = (float)this.myPrinter.MyHorizontalScale / 100f;

                if (xsc < 0.2) xsc = 0.2F;
                if (ysc < 0.2) ysc = 0.2F;

                if (xsc > 2.0) xsc = 2.0F;
                if (ysc > 2.0) ysc = 2.0F;


                this.myGraph.TranslateTransform(-this.myPrinter.pSettings.DefaultPageSettings.PrintableArea.X / 100f * 25.4f, -this.myPrinter.pSettings.DefaultPageSettings.PrintableArea.Y / 100f * 25.4f);
                this.myGraph.ScaleTransform(xsc, ysc);

        }

        /// <summary>
        /// PDF output only switches the page unit to millimetres; no scaling, translation or
        /// background is applied.
        /// </summary>
        public void MyPdfGraph(Graphics mygraph)
        {
            this.myGraph = mygraph;
            this.myGraph.PageUnit = GraphicsUnit.Millimeter;
        }

        /// <summary>
        /// Computes each row's height for the V layout: the tallest column font height, measured on
        /// gPRN, plus the row's top and bottom padding in millimetres. Example: fonts of 3.5 and
        /// 4.2 with paddings of 1 and 1 give 4.2 + 0.508 = 4.708. A row with no columns gets only
        /// its padding.
        /// </summary>
        private void createRowsHeightV()
        {
            this.RowsHeightV = new Dictionary<string, float>();

            foreach (var k in formatReportV.Rows)
            {
                float fntH = 0;
                foreach (var key in k.Value.Columns)
                {
                    float inter = key.Value.Font.GetHeight(this.gPRN);
                    if (fntH < inter) fntH = inter;
                }

                fntH = fntH + (k.Value.TopPadding + k.Value.BottomPadding) / 100f * 25.4f;

                if (this.RowsHeightV.ContainsKey(k.Key)) this.RowsHeightV[k.Key] = fntH;
                else this.RowsHeightV.Add(k.Key, fntH);

            }

            foreach (var k in this.RowsHeightV)
            {
            }

        }

        /// <summary>
        /// Builds the V layout's column left edges, one set per row letter, from rows whose key has
        /// '0' as its second and third characters, such as "a00". The letter plus 0 maps to 0, and
        /// the letter plus N+1 maps to the summed widths of columns 0 to N. Every row starting with
        /// that letter therefore shares this layout.
        /// </summary>
        public void createColumnsLeftV()
        {
            this.ColumnsLeftV = new Dictionary<string, float>();

            foreach (var k in formatReportV.Rows)
            {
                // Row keys need at least three characters for this test.
                if (k.Key[1] == '0' && k.Key[2] == '0')
                {
                    string Key;

                    ColumnFormat cfL;

                    float xPosRow = 0;
                    Key = k.Key[0].ToString() + "0";

                    if (this.ColumnsLeftV.ContainsKey(Key)) this.ColumnsLeftV[Key] = xPosRow;
                    else this.ColumnsLeftV.Add(Key, xPosRow);

                    // Stops at the first missing column index and covers at most columns 0 to 98.
                    for (byte b = 0;b <99; b++)
                    {
                        if(!k.Value.Columns.TryGetValue(b,out cfL)) break;

                        // A column's width is the measured width of its mask text in its font, and
                        // a hidden column contributes zero. Example: widths 10 and 15 give "a0" 0,
                        // "a1" 10 and "a2" 25.
                        SizeF textSize = MeasureString(cfL.Mask, cfL.Font);
                        

                        if (SpoolColumnHide.Contains(k.Key[0] + (b < 10 ? "0" : "") + b)) textSize.Width = 0f;

                        Key = k.Key[0].ToString() + (b + 1).ToString();
                        xPosRow += textSize.Width;
                        // An extra offset from ColumnsLeftX under the same key is added to the
                        // running total, so it also shifts every later column.
                        if (this.ColumnsLeftX.ContainsKey(Key)) xPosRow += this.ColumnsLeftX[Key];

                        if (this.ColumnsLeftV.ContainsKey(Key)) this.ColumnsLeftV[Key] = xPosRow;
                        else this.ColumnsLeftV.Add(Key, xPosRow);

                    }
                    


                }
            }

            foreach (var k in this.ColumnsLeftV)
            {
            }

        }

        /// <summary>
        /// Selects the named report as the V layout and returns false if the name is unknown. Row
        /// heights and column lefts are computed on first use and cached under the name, so later
        /// calls reuse them even if fonts or hidden columns have changed since.
        /// </summary>
        public bool GetReportV(string aName)
        {
            if (this.FormatReports.TryGetValue(aName, out formatReportV))
            {
                    // TryGetValue sets RowsHeightV to null on a miss, and createRowsHeightV then
                    // replaces it with a new dictionary.
                    if (!this.RowsHeightReports.TryGetValue(aName, out this.RowsHeightV))
                    {
                        this.createRowsHeightV();
                        this.RowsHeightReports.Add(aName, this.RowsHeightV);
                    }

                    if (!this.ColumnsLeftReports.TryGetValue(aName, out this.ColumnsLeftV))
                    {
                        this.createColumnsLeftV();
                        this.ColumnsLeftReports.Add(aName, this.ColumnsLeftV);
                    }

                return true;
            }

            return false;
        }

        /// <summary>
        /// R-layout counterpart of createColumnsLeftV, built from formatReportR. It applies hidden
        /// columns but adds no ColumnsLeftX offsets.
        /// </summary>
        public void createColumnsLeftR()
        {
            this.ColumnsLeftR = new Dictionary<string, float>();

            foreach (var k in formatReportR.Rows)
            {
                if (k.Key[1] == '0' && k.Key[2] == '0')
                {
                    string Key;

                    ColumnFormat cfL;

                    float xPosRow = 0;

                    Key = k.Key[0].ToString() + "0";

                    if (this.ColumnsLeftR.ContainsKey(Key)) this.ColumnsLeftR[Key] = xPosRow;
                    else this.ColumnsLeftR.Add(Key, xPosRow);

                    for (byte b = 0; b < 99; b++)
                    {
                        if (!k.Value.Columns.TryGetValue(b, out cfL)) break;

                        SizeF textSize = MeasureString(cfL.Mask, cfL.Font);
                        if (SpoolColumnHide.Contains(k.Key[0] + (b < 10 ? "0" : "") + b)) textSize.Width = 0f;


                        Key = k.Key[0].ToString() + (b + 1).ToString();
                        xPosRow += textSize.Width;

                        if (this.ColumnsLeftR.ContainsKey(Key)) this.ColumnsLeftR[Key] = xPosRow;
                        else this.ColumnsLeftR.Add(Key, xPosRow);

                    }



                }
            }

            foreach (var k in this.ColumnsLeftR)
            {
            }

        }

        /// <summary>
        /// R-layout row heights, measured the same way, except that when gPRN is null the font
        /// height comes from the parameterless GetHeight.
        /// </summary>
        public void createRowsHeightR()
        {
            this.RowsHeightR = new Dictionary<string, float>();

            foreach (var k in formatReportR.Rows)
            {
                float fntH = 0;
                foreach (var key in k.Value.Columns)
                {
                    float inter;
                    if(this.gPRN==null)
                         inter = key.Value.Font.GetHeight();
                    else
                        inter = key.Value.Font.GetHeight(this.gPRN);
                    if (fntH < inter) fntH = inter;
                }

                fntH = fntH + (k.Value.TopPadding + k.Value.BottomPadding) / 100f * 25.4f;

                if (this.RowsHeightR.ContainsKey(k.Key)) this.RowsHeightR[k.Key] = fntH;
                else this.RowsHeightR.Add(k.Key, fntH);

            }

            foreach (var k in this.RowsHeightR)
            {
            }

        }

        /// <summary>
        /// Fills and caches both R tables under aName. Dictionary.Add throws if aName is already
        /// cached, whether by this call or by GetReportV, so this must run once per name before
        /// GetReportR.
        /// </summary>
        public void CreateRowColumnR(string aName)
        {
            this.createRowsHeightR();
            this.RowsHeightReports.Add(aName, this.RowsHeightR);

            this.createColumnsLeftR();
            this.ColumnsLeftReports.Add(aName, this.ColumnsLeftR);
        }

        /// <summary>
        /// Selects the named report as the R layout without computing anything. If CreateRowColumnR
        /// has not cached the name, TryGetValue leaves RowsHeightR and ColumnsLeftR null, and the
        /// method still returns true.
        /// </summary>
        public bool GetReportR(string aName)
        {
            if (this.FormatReports.TryGetValue(aName, out formatReportR))
            {

                this.RowsHeightReports.TryGetValue(aName, out this.RowsHeightR);

                this.ColumnsLeftReports.TryGetValue(aName, out this.ColumnsLeftR);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets the document margins directly and resets both vertical cursors to the top. Margins
        /// takes left, right, top, bottom, so the arguments are passed in that order.
        /// </summary>
        public void docReportMarg(int leftMargin, int topMargin, int rightMargin, int bottomMargin)
        {
            docMarg = new Margins(leftMargin, rightMargin, topMargin, bottomMargin);

            // yTop adds the paper and document top margins. yBottom is the paper height less the
            // paper bottom, paper top and document bottom margins.
            yTop = paperMarg.Top + docMarg.Top;
            yBottom = paperHeight - paperMarg.Bottom - paperMarg.Top - docMarg.Bottom;

            yPosR = yTop;
            yPosV = yTop;
        }

        /// <summary>
        /// Starts a report run from formatReportR. It builds the near-white paper brush that
        /// MyGraph fills with, takes the document margins from the report, sets the line limit and
        /// resets the page and line counters for both cursors. Unlike docSpooler, it does not reset
        /// nrStronyV.
        /// </summary>
        public void docReport()
        {
            
            Color c = Color.FromArgb(255, 252, 252, 252);
            
            brushPaper = new SolidBrush(c);
            docMarg = new Margins(formatReportR.LeftMargin, formatReportR.RightMargin, formatReportR.TopMargin, formatReportR.BottomMargin);

            yTop = paperMarg.Top + docMarg.Top;
            yBottom = paperHeight - paperMarg.Bottom - paperMarg.Top - docMarg.Bottom;

            // A RowsPerPage of 0, 85, 90 or 100 becomes 999; any other value is kept as is in
            // maxLinia.
            maxLinia = formatReportR.RowsPerPage;
            if (maxLinia == 0) maxLinia=999;
            if (maxLinia == 85) maxLinia = 999;
            if (maxLinia == 90) maxLinia = 999;
            if (maxLinia == 100) maxLinia = 999;

            yPosR = yTop;
            nrStronyR = 1;
            nLiniaR = 0;

            yPosV = yTop;
            nLiniaV = 0;
        }

        /// <summary>
        /// Same setup as docReport, except that yBottom leaves out the paper top margin and the V
        /// page counter is also reset to 1.
        /// </summary>
        public void docSpooler()
        {
            Color c = Color.FromArgb(255, 252, 252, 252);
            brushPaper = new SolidBrush(c);

            docMarg = new Margins(formatReportR.LeftMargin, formatReportR.RightMargin, formatReportR.TopMargin, formatReportR.BottomMargin);

            yTop = paperMarg.Top + docMarg.Top;
            yBottom = paperHeight - paperMarg.Bottom - docMarg.Bottom;

           
            maxLinia = formatReportR.RowsPerPage;
            if (maxLinia == 0) maxLinia = 999;
            if (maxLinia == 85) maxLinia = 999;
            if (maxLinia == 90) maxLinia = 999;
            if (maxLinia == 100) maxLinia = 999;

            yPosR = yTop;
            nrStronyR = 1;
            nLiniaR = 0;

            yPosV = yTop;
            nrStronyV = 1;
            nLiniaV = 0;
        }

        public float PaperWidth
        {
            get        {    return this.paperWidth;        }
            set        {    this.paperWidth = value;        }
        }

        public float PaperHeight
        {
            get        {    return this.paperHeight;        }
            set        {    this.paperHeight = value;        }
        }
        //papermarg
        public Margins PaperMarg
        {
            get        {         return this.paperMarg;        }
            set        {         this.paperMarg = value;        }
        }

        /// <summary>
        /// Reads and writes the vertical-orientation flag of formatReportR, so it reflects
        /// whichever report GetReportR last selected, or the empty report set in the constructor.
        /// </summary>
        public bool PageOrientation
        {
            set
            {
                this.formatReportR.PageOrientationVertical = value;
            }
            get
            {
                return this.formatReportR.PageOrientationVertical;
            }
        }


    }
}
