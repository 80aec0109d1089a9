/*
 * Configures one report's layout inside a single Init override. The first section calls Rtf with
 * string row keys such as "x01", "p03" or "n02", giving each key a series of column entries with
 * font, alignment, a flag and three colours. It then sets page margins. The last section passes
 * the same key strings to SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder, so
 * each row key ties the column entries to its row formatting. Init reads no input and returns
 * nothing; its effect lies entirely in the calls it makes.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTS07RAP1 : ReportBase
    {
        /// <summary>
        /// Every argument is a literal, so each run makes the same calls in the same order. Keys
        /// are case-sensitive C# strings, so "p00" and "P00" reach the base class as different
        /// values.
        /// </summary>
        public override void Init()
        {
//DEFINING RTF OBJECTS
Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
// Each key gets its entries through repeated Rtf calls. For x00 the series is "37X", "5X", "43X",
// the same three strings every x key uses, and all x entries share Courier New 10 with the dark
// slate gray colour pair on white.
Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
// x01 repeats the x00 series with left instead of right alignment.
Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
// From x02 on, the alignment varies per entry: x02 reads center, left, right, while x03 reads
// center, left, center.
Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
// x04 is the only x key whose fifth argument is false. The same key later gets a separator setting
// and a bottom border.
Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
// p00 and P00 receive identical calls: five entries "4X", "20X", "38X", "6X", "19X", all Arial 9,
// left aligned, black on white.
Rtf("p00", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "20X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "38X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P00", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P00", "20X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P00", "38X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P00", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P00", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
// p01 and p02 share another five-entry series, "4X", "11X", "20X", "6X", "20X", which differs from
// p00 in the second, third and last strings.
Rtf("p01", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "20X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "20X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "20X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "20X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
// p03 switches to Arial 8 and mixes alignments: right for every entry except the fourth, "6X",
// which is left. Two of its strings end in Y rather than X.
Rtf("p03", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "37Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "19Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
// P03 copies p03 entry for entry, but unlike P00 it also gets its own FormatRow and border calls
// further down.
Rtf("P03", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P03", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P03", "37Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P03", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P03", "19Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
// p04 keeps the p03 font and alignment pattern but uses the p01 string series.
Rtf("p04", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p04", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p04", "20X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p04", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p04", "20X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
// n00 and N00 define four entries each, "3X", "35X", "10X", "35X", all left aligned. Neither gets
// any row formatting call in this method.
Rtf("n00", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("n00", "35X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("n00", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("n00", "35X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("N00", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("N00", "35X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("N00", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("N00", "35X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
// n01 to n03 all pass false as the fifth argument and put "5X" and "6X" in the first and third
// places.
Rtf("n01", "5X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("n01", "35X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("n01", "6X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("n01", "35X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
// n02 is the only key using Arial 10 Bold, and all four of its entries are left aligned.
Rtf("n02", "5X", Fonts.Arial10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("n02", "33Y", Fonts.Arial10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("n02", "6X", Fonts.Arial10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("n02", "33Y", Fonts.Arial10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
// n03 uses plain Arial 10; its first two entries are right aligned and the last two left.
Rtf("n03", "5X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("n03", "33Y", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("n03", "6X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("n03", "33Y", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
//DEFINING MARGINS
MarginesInit(2, 5, 3, 2);
//DEFINING TOPLINE STYLE
SeparatorBeforeFirstColumn("x04", false);
//DEFINING LINE TOP;; LineType: Line....
FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
// x01 is the only x key with a top border. It passes 4 in the fourth place, where the BottomBorder
// call after it passes 2.
TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
//DEFINING LINE TOP;; LineType: Line....
FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
//DEFINING LINE TOP;; LineType: Line....
FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
//DEFINING LINE TOP;; LineType: Line....
FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
// x04 gets a bottom border with exactly the values x01's bottom border uses, and no top border.
// x02 and x03 get FormatRow only.
BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
// p07, p08 and l01 receive only this separator setting; none of them is passed to Rtf or FormatRow
// in this method.
SeparatorBeforeFirstColumn("p07", false);
SeparatorBeforeFirstColumn("p08", false);
SeparatorBeforeFirstColumn("l01", false);
//DEFINING BOTTOM LINE STYLE
//DEFINING LINE TOP;; LineType: Line....
FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
// For each p row, TopBorder and BottomBorder take the same values, with BottomBorder adding a
// trailing 0. The third value steps down from 2 for p01 and p02, to 1 for p03 and P03, and to 0
// for p04.
TopBorder("p01", 0, 5, 2, 3, KnownColor.Black);
BottomBorder("p01", 0, 5, 2, 3, 0, KnownColor.Black);
//DEFINING LINE TOP;; LineType: Line....
FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
TopBorder("p02", 0, 5, 2, 3, KnownColor.Black);
BottomBorder("p02", 0, 5, 2, 3, 0, KnownColor.Black);
//DEFINING LINE TOP;; LineType: Line....
FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
TopBorder("p03", 0, 5, 1, 3, KnownColor.Black);
BottomBorder("p03", 0, 5, 1, 3, 0, KnownColor.Black);
//DEFINING LINE TOP;; LineType: Line....
FormatRow("P03", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
// P03 differs from p03 only in the first FormatRow number, 0 instead of 1; its border calls match
// p03's exactly.
TopBorder("P03", 0, 5, 1, 3, KnownColor.Black);
BottomBorder("P03", 0, 5, 1, 3, 0, KnownColor.Black);
//DEFINING LINE TOP;; LineType: Line....
FormatRow("p04", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
// p04 reuses the P03 row format but passes 0 as the third border value.
TopBorder("p04", 0, 5, 0, 3, KnownColor.Black);
BottomBorder("p04", 0, 5, 0, 3, 0, KnownColor.Black);
// Each n key from n01 to n03 is set in the same order: separator flag false, then FormatRow,
// TopBorder and BottomBorder.
SeparatorBeforeFirstColumn("n01", false);
//DEFINING LINE TOP;; LineType: Line....
FormatRow("n01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
// For n01 and n02, every number passed to FormatRow and to both border calls is 0.
TopBorder("n01", 0, 0, 0, 0, KnownColor.Black);
BottomBorder("n01", 0, 0, 0, 0, 0, KnownColor.Black);
SeparatorBeforeFirstColumn("n02", false);
//DEFINING LINE TOP;; LineType: Line....
FormatRow("n02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
TopBorder("n02", 0, 0, 0, 0, KnownColor.Black);
BottomBorder("n02", 0, 0, 0, 0, 0, KnownColor.Black);
SeparatorBeforeFirstColumn("n03", false);
//DEFINING LINE TOP;; LineType: Line....
FormatRow("n03", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
// n03 is the only n key with non-zero values, passing 3 in the fourth and fifth FormatRow places
// and in the fourth place of both border calls.
TopBorder("n03", 0, 0, 0, 3, KnownColor.Black);
BottomBorder("n03", 0, 0, 0, 3, 0, KnownColor.Black);
        }
    }
}
