/*******************************************************
 * NAZWA ENCJI - PROTOKOLPEC
 *
 * 1. Naglowek
 * 2. Metoda domyslna A00 - zalecane 'A99'
 * 3. Metody edycji atrybutow pol druku
 * 4. Metoda generalna definiujaca format
 *******************************************************/

using QualaTro.Algor;
using System.Drawing;
using System.Linq.Expressions;

namespace QualaTro.Report.B1.ProtokolPec
{
    public partial class PROTOKOLPEC : ReportBase
    {
        /// <summary>
        /// Standardowa metoda A99 ustalajaca domyslne atrybuty sla dla raportu.
        /// Tej metody nie wolno modyfikowac.
        /// </summary>
        public void A99()
        {
            // A99 assigns a fixed value to every shared field it touches, so calling it overwrites
            // anything set on those fields before. The three length fields below allow entries of
            // up to 200 characters and numbers 10 digits wide, and with dotLength at 0 there are
            // no digits after the decimal point.
            this.choiceList = "";
            this.dropDownStyle = ListDropDownStyle.DropDown;
            this.maskEdit = "";
            this.widocznosc = QualaTro.Algor.HiddenAttributeColumn.Visible; //Widocznosc pola
            this.varName = "sli"; // Symbol Listy Indeksow (tylko dla modelu EDM)
            this.fieldName = "indek"; // Domyslny symbol listy indeksow dla pola 
            this.parName = "kkk";
            this.maxLength = 200; //Dlugosc maksymalna wpisu
            this.numLength = 10; //Dlugosc numeryczna
            this.dotLength = 0; //Dlugosc po kropce
            // Colours are decimal R;G;B triples, each part 0 to 255. The two background triples
            // differ by only a few units per channel (230 against 237 for red), so alternate grid
            // rows are only faintly distinguished.
            this.foreColor = "0;0;0"; //Kolor przedni wiersza [R;G;B]
            this.backColor1 = "230;232;222"; //Kolor tła pierwszy wiersza (podstawowy) [R;G;B]
            this.backColor2 = "237;235;224"; //Kolor tła drugi wiersz (koloruje co drugi wiersz gridu) [R;G;B]
            this.gradientStyle = System.Drawing.Drawing2D.LinearGradientMode.Horizontal; //Styl wypelniania kolorem tla
            // The four comparison fields all start as empty strings, so by default no comparison
            // rule is set.
            this.oper = "";
            this.equal = "";
            this.lessThen = "";
            this.greaterThen = "";
        }

        /// <summary>
        /// Init builds the whole print layout from string keys. Rtf calls first give each key its
        /// column entries. Then separator, row-format and border calls refer back to those same
        /// keys, so a key used later must match an Rtf key exactly.
        /// </summary>
        public override void Init()
        {
            // Rows x00 to x04 each get three entries of widths 37, 5 and 43, for 85 in total.
            // Within a key, only the alignment changes from row to row. The boolean is true for
            // x00 to x03 and false for x04.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // s00 is the only s-key in red and the only one with an X width spec rather than Y.
            // Each s-key has a single 95-wide entry.
            Rtf("s00", "95X", Fonts.TimesNewRoman11, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s01", "95Y", Fonts.TimesNewRoman11Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // S01 repeats the arguments of s01 under an upper-case key, so both spellings get the
            // same layout. Every later call made for s01 is likewise repeated for S01.
            Rtf("S01", "95Y", Fonts.TimesNewRoman11Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s02", "95Y", Fonts.TimesNewRoman12Italic, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s03", "95Y", Fonts.TimesNewRoman12, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s04", "95Y", Fonts.TimesNewRoman9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00's entries are 41, 21 and 15 wide, 77 in total. Only its first two entries pass
            // true.
            Rtf("p00", "41Y", Fonts.TimesNewRoman11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "21X", Fonts.TimesNewRoman11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // default(Alignment) passes the enum's zero value, not a named member. This happens
            // only here and in the third p01 entry.
            Rtf("p00", "15X", Fonts.TimesNewRoman11, default(Alignment), false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "41Y", Fonts.TimesNewRoman11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This entry takes a braced pattern instead of a width. Its three semicolon-separated
            // sections follow the .NET positive;negative;zero layout. Read that way, 1234567.5
            // prints as 1 234 567.50, -3 as -3.00, and 0 as 0.00.
            Rtf("p01", "{### ### ##0.00;-### ### ##0.00;0.00 }", Fonts.TimesNewRoman11, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.TimesNewRoman11, default(Alignment), false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
            // Among the x-keys, only x04 is given a separator setting. The s- and p-keys get
            // theirs in the block below.
            SeparatorBeforeFirstColumn("x04",false);
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x01 is the only x-key with a top border. x01 and x04 share the same bottom-border
            // arguments. x02 and x03 get row formats but no borders.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            
            SeparatorBeforeFirstColumn("s00", false);
            SeparatorBeforeFirstColumn("s01", false);
            SeparatorBeforeFirstColumn("S01", false);
            SeparatorBeforeFirstColumn("s02", false);
            SeparatorBeforeFirstColumn("s03", false);
            SeparatorBeforeFirstColumn("s04", false);
            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("p01", false);
            // p01 and every s-key except s00 receive identical FormatRow arguments. s00 and p00
            // get a separator setting but no row format or borders.
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);                    
            FormatRow("s01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("S01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("s02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("s03", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("s04", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Each key formatted above gets a top and bottom border pair with the same black
            // arguments. Changing one key's borders therefore means editing its own pair, not a
            // shared call.
            TopBorder("p01", 0, 0,0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 0, 1, 2, 0, KnownColor.Black);
            TopBorder("s01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("s01", 0, 0, 1, 2, 0, KnownColor.Black);
            TopBorder("S01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("S01", 0, 0, 1, 2, 0, KnownColor.Black);
            TopBorder("s02", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("s02", 0, 0, 1, 2, 0, KnownColor.Black);
            TopBorder("s03", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("s03", 0, 0, 1, 2, 0, KnownColor.Black);
            TopBorder("s04", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("s04", 0, 0, 1, 2, 0, KnownColor.Black);
                           
        }
    }
}
