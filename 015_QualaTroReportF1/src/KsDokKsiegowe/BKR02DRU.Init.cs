/*
 * Sets up the layout of the BKR02DRU report by overriding ReportBase.Init with one fixed sequence
 * of inherited calls and no branching. The first block makes twelve Rtf calls for each of the row
 * keys p00, p01, p02, p03, p04, p05, p07, p10 and p11. Each call passes a code such as "3X" or a
 * numeric format string, a font, an alignment, a boolean flag and, for p10 and p11 only, two
 * colours. The closing block sets margins and scale, then adjusts separators, row formatting and
 * top and bottom borders for some of those keys.
 */
using QualaTro.Algor;
using System;
using System.Drawing;

namespace QualaTro.Report.F1.KsDokKsiegowe
{	
	#region public class BKR02DRU : ReportBase
	public partial class BKR02DRU : ReportBase
	{
		/// <summary>
		/// Every key used by the row-level calls at the end is one of the keys given Rtf
		/// definitions earlier in this method, so the block of Rtf calls comes first.
		/// </summary>
		public override void Init()
		{
			// The calls for each key are kept in column order, twelve per key, so index k
			// (counting from 0) means the same position in every row. Changing the count for one
			// key breaks that alignment with the other rows.
			Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p00", "16X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p00", "18X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p00", "2X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p00", "2X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true);
			// p01 and p02 are identical call for call. Each differs from p00 only at columns 0, 4,
			// 6, 7 and 9, where p00 has 3X, 8X, 2X, 2X and 15X against 2X, 7X, 3X, 3X and 13X
			// here.
			Rtf("p01", "2X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p01", "16X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p01", "7X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p01", "18X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p01", "8X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p01", "13X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p01", "11X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p01", "11X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p02", "2X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p02", "16X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p02", "7X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p02", "18X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p02", "8X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p02", "13X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p02", "11X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p02", "11X", Fonts.Arial8, Alignment.Center, true);
			// p03 is the first key that mixes alignments instead of centring every column: column
			// 0 is right-aligned and column 2 left-aligned.
			Rtf("p03", "2X", Fonts.Arial8, Alignment.Right, true);
			Rtf("p03", "3X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p03", "9X", Fonts.Arial8, Alignment.Left, true);
			// The codes ending in Z are paired with CourierNew8 here and in p05, where every other
			// column uses an Arial font.
			Rtf("p03", "18Z", Fonts.CourierNew8, Alignment.Right, true);
			Rtf("p03", "7X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p03", "18Z", Fonts.CourierNew8, Alignment.Right, true);
			Rtf("p03", "3X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p03", "3X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p03", "6X", Fonts.Arial8, Alignment.Right, true);
			Rtf("p03", "13X", Fonts.Arial8, Alignment.Right, true);
			// The last two columns of p03, p04, p05, p10 and p11 use a format string instead of a
			// code. Its three sections, separated by semicolons, follow .NET custom numeric format
			// syntax: positive, negative with a leading minus, and a single space for zero. Both
			// strings are identical.
			Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true);
			Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true);
			// In p04 the boolean flag is false for columns 0 to 7 and true for columns 8 to 11.
			Rtf("p04", "2X", Fonts.Arial8, Alignment.Center, false);
			Rtf("p04", "3X", Fonts.Arial8, Alignment.Center, false);
			Rtf("p04", "9X", Fonts.Arial8, Alignment.Left, false);
			Rtf("p04", "16X", Fonts.Arial8, Alignment.Center, false);
			Rtf("p04", "7X", Fonts.Arial8, Alignment.Right, false);
			Rtf("p04", "18X", Fonts.Arial8, Alignment.Right, false);
			Rtf("p04", "3X", Fonts.Arial8, Alignment.Center, false);
			Rtf("p04", "3X", Fonts.Arial8, Alignment.Center, false);
			Rtf("p04", "8X", Fonts.Arial8, Alignment.Center, true);
			// Arial8Bold starts at column 9 and continues through columns 10 and 11, the only bold
			// cells in the method.
			Rtf("p04", "13X", Fonts.Arial8Bold, Alignment.Center, true);
			Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.Decimal, true);
			Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.Decimal, true);
			// Unlike p03, column 3 here uses 15Z and column 5 uses 19Z. Column 0 passes false
			// while the rest pass true.
			Rtf("p05", "2X", Fonts.Arial8, Alignment.Right, false);
			Rtf("p05", "3X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p05", "9X", Fonts.Arial8, Alignment.Left, true);
			Rtf("p05", "15Z", Fonts.CourierNew8, Alignment.Right, true);
			Rtf("p05", "7X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p05", "19Z", Fonts.CourierNew8, Alignment.Right, true);
			Rtf("p05", "3X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p05", "3X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p05", "8X", Fonts.Arial8, Alignment.Right, true);
			Rtf("p05", "13X", Fonts.Arial8, Alignment.Right, true);
			Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true);
			Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true);
			// p07 has no format string: columns 10 and 11 are plain 15X and 14X codes. Column 3
			// pairs 18Z with Arial8 rather than CourierNew8.
			Rtf("p07", "3X", Fonts.Arial8, Alignment.Right, false);
			Rtf("p07", "3X", Fonts.Arial8, Alignment.Center, false);
			Rtf("p07", "9X", Fonts.Arial8, Alignment.Left, false);
			Rtf("p07", "18Z", Fonts.Arial8, Alignment.Right, false);
			Rtf("p07", "7X", Fonts.Arial8, Alignment.Center, false);
			Rtf("p07", "19Z", Fonts.CourierNew8, Alignment.Right, false);
			Rtf("p07", "3X", Fonts.Arial8, Alignment.Center, false);
			Rtf("p07", "3X", Fonts.Arial8, Alignment.Center, false);
			// Columns 8, 10 and 11 are the only p07 cells with the flag set to true.
			Rtf("p07", "8X", Fonts.Arial8, Alignment.Right, true);
			Rtf("p07", "11X", Fonts.Arial8, Alignment.Right, false);
			Rtf("p07", "15X", Fonts.Arial8, Alignment.Center, true);
			Rtf("p07", "14X", Fonts.Arial8, Alignment.Center, true);
			// p10 and p11 are the only keys that pass the two extra arguments, and both use
			// KnownColor.CadetBlue for each of them.
			Rtf("p10", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p10", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p10", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p10", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p10", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p10", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p10", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p10", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p10", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p10", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p10", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p10", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			// p11 matches p10 except that columns 0, 4 and 5 have Center, Right and Right
			// alignment instead of Right, Center and Center.
			Rtf("p11", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p11", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p11", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p11", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p11", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p11", "19X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p11", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p11", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p11", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p11", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
			// Page margins and scale apply to the whole report, not to one key, so they are set
			// once between the cell definitions and the per-row calls.
			MarginesInit(1, 5, 5, 2);
			Skala(1, 90);
			// False is passed only for p00, p04 and p07. No other key gets this call here.
			SeparatorBeforeFirstColumn("p00", false);
			SeparatorBeforeFirstColumn("p04", false);
			SeparatorBeforeFirstColumn("p07", false);
			// p00, p10 and p11 get no FormatRow call. The second argument is 2 for p01, 1 for p02
			// and 4 for the other keys, and the remaining arguments are identical.
			FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12);
			FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12);
			FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12);
			FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12);
			FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12);
			// Each of p01, p02, p03 and p05 gets a TopBorder and BottomBorder pair with the same
			// arguments, running from 0 to 12, which matches the twelve columns defined per key.
			TopBorder("p01", 0, 12, 0, 2);
			BottomBorder("p01", 0, 12, 0, 2, 0);
			TopBorder("p02", 0, 12, 0, 2);
			BottomBorder("p02", 0, 12, 0, 2, 0);
			TopBorder("p03", 0, 12, 0, 2);
			BottomBorder("p03", 0, 12, 0, 2, 0);
			// Starting at 9 instead of 0 matches the index of p04's first bold column.
			TopBorder("p04", 9, 12, 0, 2);
			BottomBorder("p04", 9, 12, 0, 2, 0);
			TopBorder("p05", 0, 12, 0, 2);
			BottomBorder("p05", 0, 12, 0, 2, 0);
			// p07 receives the same FormatRow arguments and the same 9 to 12 borders as p04. It is
			// placed after the p05 borders and is last in the method.
			FormatRow("p07", 4, 0, 0, 2, 2, Fonts.CourierNew12);
			TopBorder("p07", 9, 12, 0, 2);
			BottomBorder("p07", 9, 12, 0, 2, 0);
		}
	}
	#endregion
}
