/*
 * Sets up the presentation of the KRATYSQLFS report by overriding Init from Algor.ReportBase and
 * making a fixed sequence of configuration calls with literal arguments. It first declares cell
 * definitions through Rtf. These fall under five keys (x00 to x04) with three cells each, and six
 * keys (p21, p22, p00, p01, p02, p03) with fifteen cells each. It then sets orientation and
 * finally applies row-level settings and borders with FormatRow, TopBorder and BottomBorder.
 * Nothing is computed or read at run time, so changing the report's look means editing these
 * literal arguments directly. The keys are plain strings, so the compiler cannot catch a
 * misspelled key in one call.
 */
using System.Drawing;

namespace QualaTro.Report.M1.KratySql
{
    using QualaTro.Algor;

    public partial class KRATYSQLFS : Algor.ReportBase
    {
        /// <summary>
        /// Takes no parameters and returns nothing; its effect is whatever the Rtf, Orientacja,
        /// SeparatorBeforeFirstColumn, FormatRow and border calls record on this instance. No call
        /// uses another's result, and there is no branching or exception handling, so an exception
        /// from any call ends Init and skips every call after it.
        /// </summary>
        public override void Init()
        {
            // Every Rtf call has the same argument shape: a row key, a format string, a font, an
            // alignment, a flag, and three KnownColor values. Each x key uses Fonts.Tahoma10 with
            // DarkSlateGray, DarkSlateGray, White, and gets exactly three cells with format
            // strings 37X, 5X and 43X in that order. x00 uses Alignment.Srodek on all three.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Srodek, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Srodek, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Srodek, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 differs from x00 only in alignment, using Alignment.Prawa on all three cells.
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Prawa, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Prawa, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Prawa, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // From x02 on, alignment varies per cell: x02 is Lewa, Prawa, Srodek.
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Lewa, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Prawa, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Srodek, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x03 matches x02 except that its third cell uses Alignment.Lewa instead of
            // Alignment.Srodek.
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Lewa, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Prawa, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Lewa, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key whose flag is false on every cell; its alignments are Lewa,
            // Srodek, Srodek. It is also the only key passed to SeparatorBeforeFirstColumn below.
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Lewa, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Srodek, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Srodek, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p21, p22 and p00 have identical argument lists: fifteen cells in Fonts.Arial9, all
            // Alignment.Prawa, flag true, colours Black, Black, White, with the same format
            // strings in the same order. The tenth cell (24Z) is the only one whose format string
            // ends in Z, and the twelfth and thirteenth share ## ### ##0.00. To keep the three
            // keys alike, an edit to one must be repeated on the other two.
            Rtf("p21", "5X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The first two p21 cells have the same arguments; the same pairing opens p22 and p00.
            Rtf("p21", "5X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "13X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "24Z", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "## ### ##0.00", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "## ### ##0.00", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "8X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 repeats p21 argument for argument.
            Rtf("p22", "5X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "24Z", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "## ### ##0.00", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "## ### ##0.00", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "8X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 again repeats p21, but unlike every other p key it receives no FormatRow,
            // TopBorder or BottomBorder call further down.
            Rtf("p00", "5X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "24Z", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "## ### ##0.00", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "## ### ##0.00", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial9, Alignment.Prawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 keeps Fonts.Arial9 but uses Alignment.Srodek for most cells. The first two cells
            // and the two ## ### ##0.00 cells use Alignment.Lewa. Its first two format strings are
            // runs of five and six # characters.
            Rtf("p01", "#####", Fonts.Arial9, Alignment.Lewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "######", Fonts.Arial9, Alignment.Lewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial9, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial9, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial9, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial9, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial9, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial9, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial9, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "24Z", Fonts.Arial9, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial9, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "## ### ##0.00", Fonts.Arial9, Alignment.Lewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "## ### ##0.00", Fonts.Arial9, Alignment.Lewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial9, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial9, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 takes the alignment pattern of p01 but switches to Fonts.Arial9Bold. Both of its
            // first two cells use a five-character # pattern, where p01 has five and six.
            Rtf("p02", "#####", Fonts.Arial9Bold, Alignment.Lewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#####", Fonts.Arial9Bold, Alignment.Lewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "24Z", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "## ### ##0.00", Fonts.Arial9Bold, Alignment.Lewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "## ### ##0.00", Fonts.Arial9Bold, Alignment.Lewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 repeats p02 cell for cell, and the two share border arguments; they differ only
            // in their FormatRow integers below.
            Rtf("p03", "#####", Fonts.Arial9Bold, Alignment.Lewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#####", Fonts.Arial9Bold, Alignment.Lewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "13X", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "24Z", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "## ### ##0.00", Fonts.Arial9Bold, Alignment.Lewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "## ### ##0.00", Fonts.Arial9Bold, Alignment.Lewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.Arial9Bold, Alignment.Srodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Orientacja and SeparatorBeforeFirstColumn come after every cell has been declared
            // and before any row settings.
            Orientacja(true);
            // Only x04 gets this call, with false.
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow takes a key, five integers, a font and a colour. The x rows use
            // Fonts.CourierNew10 and DarkSlateGray, while the p rows use Fonts.CourierNew12 and
            // Black, which differ from the fonts given to their cells through Rtf. The third
            // integer is 5 on every x row and 0 on every p row.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The x-row border calls pass 0 and 3 as their first two integers, and 3 is the number
            // of cells each x key declares. The p rows pass 0 and 15, matching their fifteen
            // cells. Check these values whenever a cell is added to or removed from a key. x01 is
            // the only x key with a top border.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get identical settings and no border calls, and x00 gets no FormatRow at
            // all. This leaves x01 and x04 as the only bordered x rows.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 differs from x02 and x03 in its first and last integers (1 and 2). Its bottom
            // border takes the same arguments as the one on x01.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // All p rows use 0 for the second and third integers and differ in the first, fourth
            // and fifth. p21 starts with 2 where p22 starts with 1, the only difference between
            // those two keys anywhere in this method.
            FormatRow("p21", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            // Across p01, p02 and p03 the fourth and fifth integers go 2,2 then 2,4 then 4,4. p03
            // also takes 4 as its first value.
            FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            // Top and bottom borders come in pairs for each p key that has a FormatRow, in the
            // order p21, p22, p01, p02, p03. The fourth integer of each pair equals the fifth
            // FormatRow integer of the same key: 1 for p21 and p22, 2 for p01, 4 for p02 and p03.
            // The extra last argument of BottomBorder is 0 throughout.
            TopBorder("p21", 0, 15, 1, 1, KnownColor.Black);
            BottomBorder("p21", 0, 15, 1, 1, 0, KnownColor.Black);
            TopBorder("p22", 0, 15, 1, 1, KnownColor.Black);
            BottomBorder("p22", 0, 15, 1, 1, 0, KnownColor.Black);
            TopBorder("p01", 0, 15, 1, 2, KnownColor.Black);
            BottomBorder("p01", 0, 15, 1, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 15, 1, 4, KnownColor.Black);
            BottomBorder("p02", 0, 15, 1, 4, 0, KnownColor.Black);
            // p03 ends the method with the same border pair as p02; the closing brace of Init
            // shares this line.
            TopBorder("p03", 0, 15, 1, 4, KnownColor.Black);
            BottomBorder("p03", 0, 15, 1, 4, 0, KnownColor.Black);}
    }
}
