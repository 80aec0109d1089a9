/*
 * Builds this report's layout in a single override. Calls to Rtf declare the cells of thirteen row
 * ids, cell by cell and in order: x00 to x04 with three cells each; p00 to p03, p21 and p22 with
 * twelve each; and p07 and p08 with ten each. Every call passes CourierNew10 and the colours
 * Black, Black, White, so the rows differ only in cell text or pattern, alignment and a boolean
 * flag. Once all cells are declared, the later calls set margins and orientation, then refer back
 * to the ids to add separators, row formatting and borders.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.Zakup2
{
	public partial class RAPORTRAF3 : ReportBase
	{
		/// <summary>
		/// Init takes no input and every argument below is a literal, so changing the layout means
		/// editing these calls directly.
		/// </summary>
		public override void Init()
		{

			// Each x row declares cells with the counts 37, 5 and 43 in that order, adding up to
			// 85, so the three cells of every x row keep the same sizes.
			Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// x01 repeats the x00 cells with Left in place of Right, and it is the only x row that
			// gets a top border further down.
			Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// x02 and x03 differ only in the last cell's alignment, Right in x02 and Center in
			// x03, and they get the same FormatRow arguments below.
			Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// x04 is the only x row whose flag is false in all three cells, and it is the x row
			// named in the SeparatorBeforeFirstColumn call below.
			Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p21's counts, from position zero, are 5, 2, 9, 27, 19, 9, 3, 9, 12, 4, 11 and 12,
			// summing to 122. Every other p row with twelve cells keeps these counts by position,
			// except that p00 to p03 write the fourth as 27Z and p01 to p03 put amount patterns at
			// positions 8, 10 and 11.
			Rtf("p21", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "2X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "27X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "19X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "12X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "4X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "11X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "12X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p22 declares the same twelve cells as p21, all Left with the flag true, so below the
			// two rows differ only in the first FormatRow argument, 1 for p21 and 2 for p22.
			Rtf("p22", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "2X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "27X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "19X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "12X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "4X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "11X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "12X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 has plain text cells throughout, with Default at positions 2, 5, 7 and 9, Right
			// at 4, Center at 8, 10 and 11 and Left elsewhere. It gets no row formatting or
			// borders below.
			Rtf("p00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "2X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "9X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "27Z", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "19X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "9X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "9X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "12X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "4X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "11X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "12X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 matches p00 except that its 27Z cell is right-aligned and positions 8, 10 and 11
			// carry a pattern in braces instead of a count. p03 below repeats p01 call for call.
			Rtf("p01", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "2X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "9X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "27Z", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "19X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "9X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "9X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The pattern has a positive section, a negative section with a leading minus and an
			// empty third section after the last semicolon, and all three amount cells of p01 use
			// the same string.
			Rtf("p01", "{# ### ### ##0.00;-# ### ### ##0.00;}", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "4X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{# ### ### ##0.00;-# ### ### ##0.00;}", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{# ### ### ##0.00;-# ### ### ##0.00;}", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The first cell here is 5 wide, as in the other p rows. The three amount
			// cells still sit at the same positions (cells 8, 10 and 11, zero-based) as in p01 and
			// p03, so they line up under the same heading.
			Rtf("p02", "5X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "2X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "9X", Fonts.CourierNew10, Alignment.Default, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "27Z", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "19X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "9X", Fonts.CourierNew10, Alignment.Default, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// In p02 the flag changes from false to true here at position 6, the 3X cell, so
			// positions 0 to 5 are the ones passed false.
			Rtf("p02", "3X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "9X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02's pattern has one more leading # in both the positive and the negative section
			// than the pattern used in p01 and p03.
			Rtf("p02", "{## ### ### ##0.00;-## ### ### ##0.00;}", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "4X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{## ### ### ##0.00;-## ### ### ##0.00;}", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{## ### ### ##0.00;-## ### ### ##0.00;}", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p03 is a call-for-call copy of p01, so a change to one of these rows must be copied
			// to the other to keep them alike.
			Rtf("p03", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "2X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "9X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "27Z", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "19X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "9X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "3X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "9X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{# ### ### ##0.00;-# ### ### ##0.00;}", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "4X", Fonts.CourierNew10, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{# ### ### ##0.00;-# ### ### ##0.00;}", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{# ### ### ##0.00;-# ### ### ##0.00;}", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p07 declares a right-aligned 24X cell followed by nine 1X cells, with the flag false
			// on the first two and true on the rest.
			Rtf("p07", "24X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "1X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "1X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "1X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "1X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "1X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "1X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "1X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "1X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", "1X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p08 repeats p07 call for call, and below both get only a SeparatorBeforeFirstColumn
			// call with false.
			Rtf("p08", "24X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "1X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "1X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "1X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "1X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "1X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "1X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "1X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "1X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "1X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// From here on the calls name rows by string, and every id they use was declared by
			// the Rtf calls above.
			MarginesInit(0, 5, 5, 0);
			Orientacja(true);
			// The false separator setting goes to x04, p02, p07 and p08, the same rows whose first
			// cells pass false in their Rtf calls. x04's is set here with the x rows and the other
			// three just before the p-row formatting.
			SeparatorBeforeFirstColumn("x04", false);
			// The first FormatRow argument varies by row: 4 for x01 and p01 to p03, 1 for x04 and
			// p21, 2 for p22 and 0 for x02 and x03. Every x row passes 5 as the third integer, and
			// only x01 and x04 pass 2 as the last.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.Black);
			// The pair 0 and 3 equals the x rows' cell count of three, just as the pair 0 and 12
			// on the p-row borders equals their twelve.
			TopBorder("x01", 0, 3, 1, 4, KnownColor.Black);
			// x01 and x04 get the same bottom-border arguments, 0, 3, 1, 2, 0, while only x01 gets
			// a top border.
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.Black);
			// x02 and x03 get FormatRow with 5 as their only non-zero integer, and neither gets a
			// border.
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.Black);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.Black);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.Black);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.Black);
			SeparatorBeforeFirstColumn("p02", false);
			SeparatorBeforeFirstColumn("p07", false);
			SeparatorBeforeFirstColumn("p08", false);
			// p01, p02 and p03 get the same FormatRow arguments, 4 followed by zeros, so in this
			// section they differ only in where p02's borders start.
			FormatRow("p01", 4, 0, 0, 0, 0, Fonts.CourierNew10, KnownColor.Black);
			TopBorder("p01", 0, 12, 0, 0, KnownColor.Black);
			BottomBorder("p01", 0, 12, 0, 0, 0, KnownColor.Black);
			FormatRow("p02", 4, 0, 0, 0, 0, Fonts.CourierNew10, KnownColor.Black);
			// p02's top and bottom borders start at 7 instead of the 0 used for p01 and p03, while
			// its amount cells sit at 8, 10 and 11. The remaining border arguments are the same
			// zeros.
			TopBorder("p02", 7, 12, 0, 0, KnownColor.Black);
			BottomBorder("p02", 7, 12, 0, 0, 0, KnownColor.Black);
			FormatRow("p03", 4, 0, 0, 0, 0, Fonts.CourierNew10, KnownColor.Black);
			TopBorder("p03", 0, 12, 0, 0, KnownColor.Black);
			BottomBorder("p03", 0, 12, 0, 0, 0, KnownColor.Black);
			// p21 and p22 get both FormatRow calls before their borders, while p01 to p03 are
			// handled row by row. Both rows use the full 0 and 12 pair for top and bottom borders.
			FormatRow("p21", 1, 0, 0, 0, 0, Fonts.CourierNew10, KnownColor.Black);
			FormatRow("p22", 2, 0, 0, 0, 0, Fonts.CourierNew10, KnownColor.Black);
			TopBorder("p21", 0, 12, 0, 0, KnownColor.Black);
			BottomBorder("p21", 0, 12, 0, 0, 0, KnownColor.Black);
			TopBorder("p22", 0, 12, 0, 0, KnownColor.Black);
			BottomBorder("p22", 0, 12, 0, 0, 0, KnownColor.Black);
		}
	}
}
