/*
 * Sets up the cell layout of the OBROTYSALDA report class, which derives from ReportBase, in one
 * override, Init, that only calls inherited helpers on this. It first registers cells per row key
 * through Rtf: five keys x00 to x04 with three cells each, then eight keys p00 to p07 with nine
 * cells each. After that it sets margins and scale, turns off the leading separator on three keys,
 * and calls FormatRow and top and bottom borders for x01 to x04 and p01 to p07. Each Rtf call
 * names its row key, so the calls for one key stay together.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki1
{
	public partial class OBROTYSALDA : ReportBase
	{
		/// <summary>
		/// Runs straight through with no branches, loops or return value, so each call below
		/// happens exactly once per Init.
		/// </summary>
		public override void Init()
		{
			// In every Rtf call the second and third colour arguments are the same and the last is
			// White. The x keys always pass CourierNew10 with DarkSlateGray. The leading numbers
			// of the three x size strings add up to 37 + 5 + 34 = 76.
			this.Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x00", "34X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x01 repeats the sizes of x00 and changes only the alignment, Left for all three
			// cells instead of Center.
			this.Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x01", "34X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x02 and x03 differ only in their third cell, Center for x02 and Right for x03. Both
			// keep the first cell Right and the middle one Left.
			this.Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x02", "34X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x03", "34X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x04 is the only x key that passes false as the fifth argument, and its alignments
			// are Right, Center, Center.
			this.Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x04", "34X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// The p keys always pass Arial8. The nine size strings of p00 add up to 3 + 15 + 7 + 8
			// + 13 + 14 + 12 + 14 + 10 = 96. Two of its cells use Alignment.None.
			this.Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "15X", Fonts.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "7X", Fonts.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 and p02 are cell for cell identical: nine cells whose sizes add up to 2 + 19 + 6
			// + 11 + 14 + 15 + 13 + 15 + 15 = 110, all Left except the Center first cell.
			this.Rtf("p01", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "19X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "19X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p03, p04 and p07 share one cell list, so a change to one usually has to be mirrored
			// in the other two to keep their columns lined up. Their four text cells add up to 2 +
			// 28 + 6 + 11 = 47, followed by five numeric cells.
			this.Rtf("p03", "2X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// "28Z" is the only size string in this method that ends in Z rather than X. It
			// appears in p03, p04 and p07 alone.
			this.Rtf("p03", "28Z", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p03", "6X", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p03", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Unlike the size strings, this braced string has the shape of a three-section numeric
			// pattern (positive; negative; zero) whose zero section is a single space. It is
			// always paired with Alignment.Right.
			this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// In p03, p04 and p07 only the fifth numeric cell passes true as the fifth argument.
			// The other four numeric cells and the text cells pass false.
			this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p04", "2X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p04", "28Z", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p04", "6X", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p04", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p07 is registered between p04 and p05, with the same nine cells as p03 and p04.
			this.Rtf("p07", "2X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p07", "28Z", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p07", "6X", Fonts.Arial8, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p07", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p05 and p06 use DarkBlue where the other p keys use Black. Their text cells are
			// narrower, 2 + 18 + 5 + 11 = 36 against 47.
			this.Rtf("p05", "2X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			this.Rtf("p05", "18X", Fonts.Arial8, Alignment.None, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			this.Rtf("p05", "5X", Fonts.Arial8, Alignment.None, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			this.Rtf("p05", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			this.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			this.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			this.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			this.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			// Unlike p03, p04 and p07, the last numeric cell of p05 and p06 passes false, so every
			// cell of these two keys has false as the fifth argument.
			this.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			this.Rtf("p06", "2X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			this.Rtf("p06", "18X", Fonts.Arial8, Alignment.None, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			this.Rtf("p06", "5X", Fonts.Arial8, Alignment.None, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			this.Rtf("p06", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			this.Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			this.Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			this.Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			this.Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			this.Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			// Page-wide settings come after all cell definitions and before any per-row
			// formatting. The argument values are passed through as they stand.
			this.MarginesInit(0, 5, 0, 0);
			this.Skala(100, 100);
			// SeparatorBeforeFirstColumn is called with false for x04, p05 and p06 only. Every
			// other key keeps whatever ReportBase applies by default.
			this.SeparatorBeforeFirstColumn("x04", false);
			// x01 is the only x key whose FormatRow passes nonzero values in both the second and
			// the fifth position (4 and 2), and it is the only one that also gets a TopBorder.
			this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// x02 and x03 receive identical FormatRow arguments and no border calls. x00 gets
			// neither FormatRow nor a border in this method.
			this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// x04 pairs its FormatRow with a bottom border built from the same arguments as the
			// one on x01.
			this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			this.SeparatorBeforeFirstColumn("p05", false);
			this.SeparatorBeforeFirstColumn("p06", false);
			// All p FormatRow calls pass CourierNew12 and Black, even though the Rtf cells of
			// these keys use Arial8 and, for p05 and p06, DarkBlue. p01 and p02 differ only in
			// their second argument, 2 against 1.
			this.FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			// p03 to p07 share the same FormatRow arguments. p00 gets no FormatRow or border call
			// here.
			this.FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("p06", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("p07", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// p01 and p02 pass 9 as the second argument of both borders with fourth argument 3,
			// while p03 onward use 2 there.
			this.TopBorder("p01", 0, 9, 1, 3, KnownColor.Black);
			this.BottomBorder("p01", 0, 9, 1, 3, 0, KnownColor.Black);
			this.TopBorder("p02", 0, 9, 1, 3, KnownColor.Black);
			this.BottomBorder("p02", 0, 9, 1, 3, 0, KnownColor.Black);
			// The second border argument forms pairs. p03 has 9 on top and 0 below and p04 has 0
			// on top and 9 below. Likewise p05 has 0 on both sides and p06 has 0 on top and 9
			// below.
			this.TopBorder("p03", 0, 9, 1, 2, KnownColor.Black);
			this.BottomBorder("p03", 0, 0, 1, 2, 0, KnownColor.Black);
			this.TopBorder("p04", 0, 0, 1, 2, KnownColor.Black);
			this.BottomBorder("p04", 0, 9, 1, 2, 0, KnownColor.Black);
			this.TopBorder("p05", 0, 0, 1, 2, KnownColor.Black);
			this.BottomBorder("p05", 0, 0, 1, 2, 0, KnownColor.Black);
			this.TopBorder("p06", 0, 0, 1, 2, KnownColor.Black);
			this.BottomBorder("p06", 0, 9, 1, 2, 0, KnownColor.Black);
			// p07 gets its top and bottom borders here, after the other detail rows. These calls
			// use 0 as the second argument of both borders.
			this.TopBorder("p07", 0, 0, 1, 2, KnownColor.Black);
			// With this call every key from p01 to p07 has exactly one TopBorder and one
			// BottomBorder call, each using Black and third argument 1.
			this.BottomBorder("p07", 0, 0, 1, 2, 0, KnownColor.Black);
		}
		
	}
}
