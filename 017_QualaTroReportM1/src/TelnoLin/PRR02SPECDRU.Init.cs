/*
 * Sets up the whole layout of the PRR02SPECDRU report in one Init override. It takes no inputs and
 * has no branches. It first makes ten Rtf calls for each of nine row keys: p21, p22, p00, P00,
 * p01, P01, p02, d00 and d01. It then passes page-level values to Rozmiar, MarginesInit and Skala.
 * It ends with row-level calls (SeparatorBeforeFirstColumn, FormatRow, TopBorder, BottomBorder)
 * that name the same keys by string, so renaming a key means changing it in both halves.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
	public partial class PRR02SPECDRU : ReportBase
	{
		/// <summary>
		/// Every call here passes literal values, so the outcome depends only on the order and
		/// arguments of the calls; nothing is read from data or from state set elsewhere in this
		/// class.
		/// </summary>
		public override void Init()
		{
			// The p21 group matches the p22 group below call for call. Both use the widths 6X,
			// 19X, 14X, six times 8X, then 10X, with Tahoma9, Right alignment, true, and Black,
			// Black, White colours. Calls under the same key differ only by their position, so the
			// order and the count of ten are all that set the six identical 8X calls apart.
			Rtf("p21", "6X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "19X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "14X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "10X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p22 repeats p21 exactly, so a width or font change meant for both rows has to be
			// made in both groups.
			Rtf("p22", "6X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "19X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "14X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "10X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 and P00 are passed as different strings, and each gets its own full group of
			// ten. They use Red, Red, White colours and Left alignment, except the fourth entry
			// (8X), which is Right.
			Rtf("p00", "6X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "19X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "10X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// Matches the p00 group argument for argument; the only difference is the capital P in
			// the key.
			Rtf("P00", "6X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "19X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "8X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "8X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "8X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "8X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "8X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "10X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// p01 and P01 are again identical groups. Here the first entry takes the mask 999999
			// with Center alignment. The fourth and tenth entries switch to CourierNew9 with
			// numeric masks, while the 19X, 14X and 8X entries stay right-aligned Tahoma9.
			Rtf("p01", "999999", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "19X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "14X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "## ### ##0.", Fonts.CourierNew9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "### ### ##0.00", Fonts.CourierNew9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "999999", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "19X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "14X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "## ### ##0.", Fonts.CourierNew9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "8X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "### ### ##0.00", Fonts.CourierNew9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// In the p02 group the boolean varies. It is true only on the four entries that use a
			// bold font: the 14X text and the masks ending in 0., 0.0000 and 0.00. It is false on
			// the rest, including the final non-bold ### ### ##0.00 entry.
			Rtf("p02", "999999", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "19X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "14X", Fonts.Tahoma9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "## ### ##0.", Fonts.CourierNew9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "## ### ##0.0000", Fonts.CourierNew9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "## ### ##0.00", Fonts.CourierNew9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "### ### ##0.00", Fonts.CourierNew9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// d00 and d01 switch to Tahoma11 fonts and a different width pattern: 7X, 5X, 7X, 12X,
			// 7X, 8X, 11X, 3X, 3X, then a last width. d00 uses Red, Red, White with true
			// throughout. Its alignment is Left except for the first 3X entry, which is Right.
			Rtf("d00", "7X", Fonts.Tahoma11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d00", "5X", Fonts.Tahoma11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d00", "7X", Fonts.Tahoma11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d00", "12X", Fonts.Tahoma11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d00", "7X", Fonts.Tahoma11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d00", "8X", Fonts.Tahoma11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d00", "11X", Fonts.Tahoma11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d00", "3X", Fonts.Tahoma11, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d00", "3X", Fonts.Tahoma11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d00", "10X", Fonts.Tahoma11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// d01 passes false on all ten entries, even the four with bold fonts (7X, 12X, 11X and
			// the last). So, unlike in p02, the boolean here does not follow the font.
			Rtf("d01", "7X", Fonts.Tahoma11Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d01", "5X", Fonts.Tahoma11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d01", "7X", Fonts.Tahoma11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d01", "12X", Fonts.Tahoma11Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d01", "7X", Fonts.Tahoma11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d01", "8X", Fonts.Tahoma11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d01", "11X", Fonts.Tahoma11Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d01", "3X", Fonts.Tahoma11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d01", "3X", Fonts.Tahoma11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The last d01 width is 11X, while the matching d00 entry is 10X, so the two groups
			// differ in this position.
			Rtf("d01", "11X", Fonts.Tahoma11Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The page-level calls come after all Rtf calls and before any row-level call. Rozmiar
			// gets two zeros, MarginesInit gets four equal values of 2, and Skala gets 100 twice.
			Rozmiar(0, 0);
			MarginesInit(2, 2, 2, 2);
			Skala(100, 100);
			// Only p02 here and d01 later are passed to SeparatorBeforeFirstColumn, both with
			// false.
			SeparatorBeforeFirstColumn("p02", false);
			// FormatRow is called for five p keys but not for p00 or P00, and not for d00 further
			// down. Its second argument differs per key: 4 for p21, 1 for p22, p01 and p02, and 0
			// for P01. The remaining values are the same across these five calls.
			FormatRow("p21", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p01", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			// P01 is the only key given 0 here. This is one place where P01 and p01 are set up
			// differently despite their identical Rtf groups.
			FormatRow("P01", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			// p21, p22, p01 and P01 each get a TopBorder and BottomBorder pair with the same
			// values, 0 and 10 after the key. p00 and P00 get neither.
			TopBorder("p21", 0, 10, 1, 3, KnownColor.Black);
			BottomBorder("p21", 0, 10, 1, 3, 0, KnownColor.Black);
			TopBorder("p22", 0, 10, 1, 3, KnownColor.Black);
			BottomBorder("p22", 0, 10, 1, 3, 0, KnownColor.Black);
			TopBorder("p01", 0, 10, 1, 3, KnownColor.Black);
			BottomBorder("p01", 0, 10, 1, 3, 0, KnownColor.Black);
			TopBorder("P01", 0, 10, 1, 3, KnownColor.Black);
			BottomBorder("P01", 0, 10, 1, 3, 0, KnownColor.Black);
			// p02 breaks that pattern: both of its border calls pass 9 where the others pass 10.
			TopBorder("p02", 0, 9, 1, 3, KnownColor.Black);
			// This is the only BottomBorder whose first number is 3 rather than 0.
			BottomBorder("p02", 3, 9, 1, 3, 0, KnownColor.Black);
			// The d01 settings follow the same sequence as p02: separator, then FormatRow, then
			// the border pair.
			SeparatorBeforeFirstColumn("d01", false);
			// d01's FormatRow is the only one with 4 as its third number; every other FormatRow
			// passes 0 there.
			FormatRow("d01", 1, 0, 4, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			// The d01 borders pass 0 and 0 where the p rows pass 0 and 10 or 0 and 9. d00 gets no
			// row-level call at all, only its Rtf group.
			TopBorder("d01", 0, 0, 1, 3, KnownColor.Black);
			BottomBorder("d01", 0, 0, 1, 3, 0, KnownColor.Black);
		}
	}
}
