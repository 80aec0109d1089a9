/*
 * Init declares the report's layout through a series of calls inherited from ReportBase. It does
 * so in three phases. Rtf calls define the columns of each keyed row type ("p00", "p21", "p22",
 * "p01", "p02", "p03", "m01", "e03", "k01", "k02", "n01", "n02"), one call per column. Page-level
 * calls take no row key. FormatRow, SeparatorBeforeFirstColumn, TopBorder and BottomBorder then
 * style rows by the same keys, so each key string must match one used in an Rtf call exactly.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.F1.FiWezwanieEuro {
    public partial class BFR05DRU0W:ReportBase{
/// <summary>
/// Overrides the base report's Init. Within one key, the order of Rtf calls is the left-to-right
/// column order, so inserting or moving a call shifts every later column of that row.
/// </summary>
public override void Init(){

// Row "p00" has fourteen columns with widths 4, 19, 9, 9, 18, 5, 15, 12, 13, 12, 3, 9, 2 and 7.
// Only its first and third columns pass false as the boolean argument. The first column is
// right-aligned, and the next four are left-aligned.
Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "19X", Fonts.Arial9, Alignment.Left, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "18X", Fonts.Arial9, Alignment.Left, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "5X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "15X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "12X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "13X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "12X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "3X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "9X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "2X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "7X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
// Row "p21" repeats the fourteen widths of "p00" in the same order. Every column is right-aligned
// with the boolean set to true, so its column boundaries line up with "p00".
Rtf("p21", "4X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "19X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "9X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "9X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "18X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "5X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "15X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "12X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "13X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "12X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "3X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "9X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "2X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "7X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
// Row "p22" is identical to "p21" column for column. The two rows differ only in the FormatRow and
// border calls further down.
Rtf("p22", "4X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "19X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "9X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "9X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "18X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "5X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "15X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "12X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "13X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "12X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "3X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "9X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "2X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "7X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
// Row "p01" has fourteen columns, like the header rows above, but with different formats. Its
// first ten formats are also shared with "p02" and "p03", except for the fifth column, which is
// 21Z here and 16X there.
Rtf("p01", "4X", Fonts.Arial9, Alignment.Center, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "19X", Fonts.Arial9, Alignment.Left, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
// The yyyy.MM.dd part orders year, month and day with zero-padded month and day, as in .NET date
// patterns. Of the two date columns, the first passes false as the boolean argument and the second
// true.
Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "21Z", Fonts.Arial9, Alignment.Left, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "######", Fonts.Arial9, Alignment.Center, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
// This is a three-section .NET custom numeric format. Positive values use the first section.
// Negative values use the second, whose literal minus supplies the sign. A zero value uses the
// third section, which is a single space, so zeros print as blank cells. The four amount columns
// share this format.
Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
// These four columns appear only in "p01", which is why it reaches fourteen columns while "p02"
// and "p03" stop at ten.
Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "2X", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
// With "##0.0000", the value always shows at least one integer digit and exactly four decimals.
// For example, 4.35 prints as 4.3500.
Rtf("p01", "##0.0000", Fonts.Arial9, Alignment.Center, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
// Row "p02" has ten columns. Its first three pass false as the boolean argument, whereas in "p03"
// only the third does; otherwise the two rows are identical.
Rtf("p02", "4X", Fonts.Arial9, Alignment.Center, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "19X", Fonts.Arial9, Alignment.Left, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "16X", Fonts.Arial9, Alignment.Left, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "######", Fonts.Arial9, Alignment.Center, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
// Row "p03" mirrors "p02" column for column.
Rtf("p03", "4X", Fonts.Arial9, Alignment.Center, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "19X", Fonts.Arial9, Alignment.Left, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "16X", Fonts.Arial9, Alignment.Left, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "######", Fonts.Arial9, Alignment.Center, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true,KnownColor.Black, KnownColor.Black, KnownColor.White);
// "m01" is a single 103X column in Verdana8_5, the only use of that font here.
Rtf("m01", "103X", Fonts.Verdana8_5, Alignment.Right, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("e03", "3X", Fonts.Arial9, Alignment.Left, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("e03", "10X", Fonts.Arial9, Alignment.Left, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
// The 77Y and 53Y formats use a Y suffix instead of X. Each of these rows ends with one such
// column after its narrower X columns.
Rtf("e03", "77Y", Fonts.Arial11Bold, Alignment.Left, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
// "k01" uses Verdana9Bold in all three of its columns. "k02" mixes Verdana9 for its first two
// columns with Verdana9Bold for its last.
Rtf("k01", "16X", Fonts.Verdana9Bold, Alignment.Left, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("k01", "9X", Fonts.Verdana9Bold, Alignment.Left, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("k01", "53Y", Fonts.Verdana9Bold, Alignment.Left, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("k02", "4X", Fonts.Verdana9, Alignment.Left, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("k02", "20X", Fonts.Verdana9, Alignment.Left, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("k02", "53Y", Fonts.Verdana9Bold, Alignment.Left, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
// "n01" and "n02" each have one 53X column and differ only in font: Verdana9 versus Verdana9Bold.
Rtf("n01", "53X", Fonts.Verdana9, Alignment.Left, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("n02", "53X", Fonts.Verdana9Bold, Alignment.Left, false,KnownColor.Black, KnownColor.Black, KnownColor.White);
// "n01" and "n02" receive the same FormatRow arguments (2, 0, 3, 3, 0) that "p21" receives below.
FormatRow("n01", 2, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
FormatRow("n02", 2, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
SeparatorBeforeFirstColumn("n01",false);
SeparatorBeforeFirstColumn("n02",false);
// These four calls take no row key, so they apply to the report as a whole rather than to one row
// type.
MarginesInit(0, 5, 5, 2);
Orientacja(true);
Kopia(2);
Skala(100, 100);
// The "n" rows have already been passed false above. With these five calls, every row type except
// "p00", "p01", "p21", "p22" and "p03" has SeparatorBeforeFirstColumn set to false.
SeparatorBeforeFirstColumn("p02",false);
SeparatorBeforeFirstColumn("m01",false);
SeparatorBeforeFirstColumn("e03",false);
SeparatorBeforeFirstColumn("k01",false);
SeparatorBeforeFirstColumn("k02",false);
// FormatRow uses three argument sets: (2, 0, 3, 3, 0) for "p21", (1, 0, 3, 0, 3) for "p22", and
// (1, 0, 3, 3, 3) for "p01" through "p03". All of them use CourierNew12 and black, while the
// columns themselves use Arial or Verdana fonts.
FormatRow("p21", 2, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
FormatRow("p22", 1, 0, 3, 0, 3, Fonts.CourierNew12, KnownColor.Black);
FormatRow("p01", 1, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
FormatRow("p02", 1, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
FormatRow("p03", 1, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
// "p21" gets a TopBorder and "p22" a BottomBorder, both with 2 as their fourth argument. "p01" is
// given both a top and a bottom border, with 0 and 1 in that position.
TopBorder("p21", 0, 14, 2, 3, KnownColor.Black);
BottomBorder("p22", 0, 14, 2, 3, 0, KnownColor.Black);
TopBorder("p01", 0, 14, 0, 3, KnownColor.Black);
BottomBorder("p01", 0, 14, 1, 3, 0, KnownColor.Black);
// For "p02" the second and third border arguments are 4 and 10 rather than the 0 and 14 used
// elsewhere. The 0 and 14 calls are on the fourteen-column rows plus "p03", while "p02" and "p03"
// have ten columns each.
TopBorder("p02", 4, 10, 0, 3, KnownColor.Black);
BottomBorder("p02", 4, 10, 2, 3, 0, KnownColor.Black);
// "p03" receives only a BottomBorder, with the same arguments as the "p22" call above.
BottomBorder("p03", 0, 14, 2, 3, 0, KnownColor.Black);
}
}
}
