/*
 * Builds the fixed layout of a bank document report from a single setup method, Init, which only
 * calls helpers inherited from ReportBase. It first registers ten column definitions through Rtf
 * for each of nine row keys, p00 to p08. Each definition carries a width or format string, a font,
 * an alignment, a boolean flag and three colors. It then sets margins and scale once, and finally
 * applies separator, row-format and border settings to chosen subsets of those keys. Every key
 * those later calls name is one the Rtf calls registered first.
 */
using System;
using QualaTro.Algor;
using System.Drawing;


namespace QualaTro.Report.F1.KsDokBankowe
{
	public partial class BKR05DRU1B : ReportBase
	{
		/// <summary>
		/// Takes no input and reads no data, so the layout is the same on every run. The order is
		/// Rtf definitions, then MarginesInit and Skala, then per-key formatting; every per-key
		/// call uses a key already defined above.
		/// </summary>
		public override void Init()
	{
		// Every key gets exactly ten Rtf calls in a contiguous block. If a block grows or shrinks,
		// check the TopBorder and BottomBorder calls below, which pass 10 as their second argument
		// for each key they touch.
		Rtf("p00", "3X", Fonts.Arial8, Alignment.Center,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p00", "8X", Fonts.Arial8, Alignment.Center,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p00", "2X", Fonts.Arial8, Alignment.Left,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p00", "5X", Fonts.Arial8, Alignment.Left,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p00", "17X", Fonts.Arial8, Alignment.Right,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p00", "17X", Fonts.Arial8, Alignment.Right,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p00", "17X", Fonts.Arial8, Alignment.Right,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p00", "2X", Fonts.Arial8, Alignment.Left,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p00", "12X", Fonts.Arial8, Alignment.Right,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p00", "12X", Fonts.Arial8, Alignment.Right,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// p01 and p02 use the same ten width strings (2X, 9X, 2X, 4X, 18X, 19X, 19X, 2X, 11X, 11X)
		// and the same flags. They differ only in alignment, so edit them side by side.
		Rtf("p01", "2X", Fonts.Arial8, Alignment.Center,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "9X", Fonts.Arial8, Alignment.Right,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "2X", Fonts.Arial8, Alignment.Left,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "4X", Fonts.Arial8, Alignment.Left,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "18X", Fonts.Arial8, Alignment.Right,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "19X", Fonts.Arial8, Alignment.Right,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "19X", Fonts.Arial8, Alignment.Right,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "2X", Fonts.Arial8, Alignment.Left,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "11X", Fonts.Arial8, Alignment.Right,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "11X", Fonts.Arial8, Alignment.Right,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// Unlike p01, the first column here is right-aligned rather than centered, and the sixth
		// and seventh columns are centered rather than right-aligned.
		Rtf("p02", "2X", Fonts.Arial8, Alignment.Right,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "9X", Fonts.Arial8, Alignment.Right,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "2X", Fonts.Arial8, Alignment.Left,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "4X", Fonts.Arial8, Alignment.Left,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "18X", Fonts.Arial8, Alignment.Right,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "19X", Fonts.Arial8, Alignment.Center,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "19X", Fonts.Arial8, Alignment.Center,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "2X", Fonts.Arial8, Alignment.Left,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "11X", Fonts.Arial8, Alignment.Right,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "11X", Fonts.Arial8, Alignment.Right,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// p03 keeps the 2X, 9X, 2X start of p01 and p02, but its fourth column uses Decimal
		// alignment where the other keys use Left, Center or Right.
		Rtf("p03", "2X", Fonts.Arial8, Alignment.Right,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "9X", Fonts.Arial8, Alignment.Right,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "2X", Fonts.Arial8, Alignment.Left,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "4X", Fonts.Arial8, Alignment.Decimal,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// These three columns switch to CourierNew7 and to width strings ending in Z instead of X.
		// p04 keeps X strings and uses CourierNew7 only for its fifth column.
		Rtf("p03", "20Z", Fonts.CourierNew7, Alignment.Center,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "19Z", Fonts.CourierNew7, Alignment.Center,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "22Z", Fonts.CourierNew7, Alignment.Center,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The eighth column in p03 and p04 gets an empty string. Every other key uses a 2X width
		// string in this position.
		Rtf("p03", "", Fonts.Arial8, Alignment.Left,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The two amount columns use a three-section pattern split by semicolons: positive values,
		// negative values with a leading minus, and zero. The zero section is a single space, so a
		// zero amount prints as blank rather than as 0.00. The same string recurs in p04 to p08,
		// so a change here must be repeated there.
		Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// Here the first three columns have their flag set to false, while the fourth through
		// ninth (apart from the seventh) are true, matching p03's pattern from the fourth column
		// on.
		Rtf("p04", "2X", Fonts.Arial8, Alignment.Right,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p04", "9X", Fonts.Arial8, Alignment.Right,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p04", "2X", Fonts.Arial8, Alignment.Left,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p04", "4X", Fonts.Arial8, Alignment.Center,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// Only this column keeps CourierNew7; the sixth and seventh return to Arial8. The seventh
		// width is 21X here, against 22Z in p03.
		Rtf("p04", "20X", Fonts.CourierNew7, Alignment.Center,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p04", "19X", Fonts.Arial8, Alignment.Center,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p04", "21X", Fonts.Arial8, Alignment.Center,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p04", "", Fonts.Arial8, Alignment.Left,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// p05 and p06 share the width strings 10X, 1X, 18X, 2X, 4X, 19X, 19X, 2X and two amount
		// columns. They differ only in flags: p05 sets the second and fifth to true, while p06
		// sets both to false.
		Rtf("p05", "10X", Fonts.Arial8, Alignment.Center,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p05", "1X", Fonts.Arial8, Alignment.Right,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p05", "18X", Fonts.Arial8, Alignment.Left,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p05", "2X", Fonts.Arial8, Alignment.Left,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p05", "4X", Fonts.Arial8, Alignment.Right,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p05", "19X", Fonts.Arial8, Alignment.Center,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p05", "19X", Fonts.Arial8, Alignment.Center,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p05", "2X", Fonts.Arial8, Alignment.Left,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// In p06 the first five columns all have the flag false. The sixth, eighth and both amount
		// columns are true.
		Rtf("p06", "10X", Fonts.Arial8, Alignment.Center,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p06", "1X", Fonts.Arial8, Alignment.Right,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p06", "18X", Fonts.Arial8, Alignment.Left,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p06", "2X", Fonts.Arial8, Alignment.Left,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p06", "4X", Fonts.Arial8, Alignment.Right,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p06", "19X", Fonts.Arial8, Alignment.Center,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p06", "19X", Fonts.Arial8, Alignment.Center,	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p06", "2X", Fonts.Arial8, Alignment.Left,	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// p07 passes CadetBlue as the first two colors for all ten columns and sets every flag to
		// false. Its fourth and fifth widths are 3X and 3X where p05 and p06 use 2X and 4X. Below,
		// only SeparatorBeforeFirstColumn is applied to it, with no FormatRow or borders.
		Rtf("p07", "10X", Fonts.Arial8, Alignment.Center,	false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
		Rtf("p07", "1X", Fonts.Arial8, Alignment.Right,	false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
		Rtf("p07", "18X", Fonts.Arial8, Alignment.Left,	false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
		Rtf("p07", "3X", Fonts.Arial8, Alignment.Left,	false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
		Rtf("p07", "3X", Fonts.Arial8, Alignment.Right,	false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
		Rtf("p07", "19X", Fonts.Arial8, Alignment.Center,	false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
		Rtf("p07", "19X", Fonts.Arial8, Alignment.Center,	false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
		Rtf("p07", "2X", Fonts.Arial8, Alignment.Left,	false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
		Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
		Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
		// p08 repeats p07 call for call, including the CadetBlue colors. A change made to one of
		// them leaves the two keys different unless it is copied to the other.
		Rtf("p08", "10X", Fonts.Arial8, Alignment.Center,	false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
		Rtf("p08", "1X", Fonts.Arial8, Alignment.Right,	false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
		Rtf("p08", "18X", Fonts.Arial8, Alignment.Left,	false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
		Rtf("p08", "3X", Fonts.Arial8, Alignment.Left,	false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
		Rtf("p08", "3X", Fonts.Arial8, Alignment.Right,	false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
		Rtf("p08", "19X", Fonts.Arial8, Alignment.Center,	false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
		Rtf("p08", "19X", Fonts.Arial8, Alignment.Center,	false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
		Rtf("p08", "2X", Fonts.Arial8, Alignment.Left,	false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
		Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
		Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
		// Margins and scale are set once for the whole report rather than per key. They sit
		// between the column definitions and the per-key formatting that follows.
		MarginesInit(1, 5, 5, 2);
		Skala(100,100);
		// Only p00 and p04 to p08 receive this call, each with false. p01, p02 and p03 get no
		// call, so they keep whatever ReportBase applies when none is made.
		SeparatorBeforeFirstColumn("p00", false);
		SeparatorBeforeFirstColumn("p04", false);
		SeparatorBeforeFirstColumn("p05", false);
		SeparatorBeforeFirstColumn("p06", false);
		SeparatorBeforeFirstColumn("p07", false);
		SeparatorBeforeFirstColumn("p08", false);
		// All six FormatRow calls use CourierNew12 and black with zeros in the third and fourth
		// positions. The second argument is 2 for p01, 1 for p02 and 4 for p03 to p06. The last
		// two numbers are 2 for p01 to p04 and 3 for p05 and p06.
		FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
		FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
		FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
		FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
		FormatRow("p05", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
		FormatRow("p06", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
		// Borders come in top and bottom pairs for the same keys FormatRow formats, p01 to p06.
		// p00, p07 and p08 get none.
		TopBorder("p01", 0, 10, 0, 2, KnownColor.Black);
		BottomBorder("p01", 0, 10, 0, 2, 0, KnownColor.Black);
		TopBorder("p02", 0, 10, 0, 2, KnownColor.Black);
		BottomBorder("p02", 0, 10, 0, 2, 0, KnownColor.Black);
		TopBorder("p03", 0, 10, 0, 2, KnownColor.Black);
		BottomBorder("p03", 0, 10, 0, 2, 0, KnownColor.Black);
		// p04 is the only key whose border calls pass 4 rather than 0 as the second argument. Each
		// other pair starts at 0.
		TopBorder("p04", 4, 10, 0, 2, KnownColor.Black);
		BottomBorder("p04", 4, 10, 0, 2, 0, KnownColor.Black);
		// For p05 and p06 the fourth argument becomes 3, matching the 3 given to these keys in
		// FormatRow above. For p01 to p04, both places use 2.
		TopBorder("p05", 0, 10, 0, 3, KnownColor.Black);
		BottomBorder("p05", 0, 10, 0, 3, 0, KnownColor.Black);
		TopBorder("p06", 0, 10, 0, 3, KnownColor.Black);
		BottomBorder("p06", 0, 10, 0, 3, 0, KnownColor.Black);
	}
	}
}
