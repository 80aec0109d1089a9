/*
 * Registers styling for one report, and nothing else, by calling inherited ReportBase helpers with
 * fixed arguments. Init first makes a run of Rtf calls keyed by row names: five x keys in Courier
 * New 10 with dark slate gray and white colors, and five p keys in Arial 9 with red, navy or
 * black. After that it sets report-wide options and passes per-key row formatting and top and
 * bottom border settings for some of the same keys. No state is read or computed here; every value
 * is a literal.
 */
using QualaTro.Algor;
using System.Drawing;
namespace QualaTro.Report.H1.HrNieobecnosci {
	public partial class OKRESOCHRONNY : ReportBase {

		/// <summary>
		/// Overrides the base Init with a flat, branch-free list of calls, so what the report gets
		/// depends only on the order and arguments written below.
		/// </summary>
		override public void Init() {
			// The x00 to x04 keys each get exactly three calls, and each key repeats the same
			// second arguments in the same order: 37X, 5X, 43X. The keys differ only in alignment
			// and the boolean. x00 uses Left for all three calls.
			Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x01 keeps x00's arguments but uses Right alignment for all three calls.
			Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x02 mixes alignments by position: Center, then Right, then Left.
			Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x03 matches x02 except that its third call is centered rather than left-aligned.
			Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x04 is the only x key that passes false for the boolean, in all three of its calls.
			// Its alignment runs Center, Left, Left.
			Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// The p keys switch to Arial 9 and use one color for all three color arguments of a
			// key. p00 is red, p01 to p03 are navy and p04 is black. p00 gets nineteen calls, all
			// right-aligned with true, with second arguments 3X, 7X, 30X, 6X, 4X, 6X, nine times
			// 4X, 7X and three times 5X.
			Rtf("p00", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "30X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// Position four and position six of p00 both pass 6X. Between them, position five
			// passes 4X.
			Rtf("p00", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// p00 ends with 7X followed by three 5X calls, where p01 to p03 end with two 5X calls.
			Rtf("p00", "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// p01 has nineteen calls, all right-aligned. Its second arguments are 3X, 7X, 25X, 3X,
			// 5X, 5X, then eleven 3X, then 5X, 5X. p02 and p03 use this same sequence of second
			// arguments.
			Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p01", "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p01", "25X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p01", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p01", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			// Within p01's run of eleven 3X calls, the boolean is false for the first five, true
			// for the sixth, false for the next two and true for the last three.
			Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			// This true call sits between false ones, so the run of 3X calls does not change flag
			// at a single point.
			Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			// p01 closes with two 5X calls passing true, matching the closing calls of p02 and
			// p03.
			Rtf("p01", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p01", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);

			// p02 keeps p01's second arguments and alignment, but its false calls fall at
			// different positions in the 3X run: false, false, true, repeated three times, then
			// three trues.
			Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "25X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			// Every third call in p02's 3X run passes true; the two calls before it pass false.
			Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			// The last three 3X calls of p02 pass true, as p01's last three do.
			Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p02", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);

			// p03 has the same nineteen second arguments as p01 and p02 but passes true in every
			// call, so none of its 3X calls differ from one another.
			Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p03", "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p03", "25X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p03", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p03", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p03", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("p03", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);

			// p04 is black and mixes alignments: Right for the first call, Left for the next five,
			// Center for a run of 3X calls, then Right for the closing calls. Its fourth call
			// passes 4X where p01 to p03 pass 3X.
			Rtf("p04", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// From here through the second 5X call, p04 calls are left-aligned, while the same
			// positions in p01 to p03 are right-aligned.
			Rtf("p04", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "25X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The centered run of 3X calls starts here and continues for ten calls, all passing
			// true.
			Rtf("p04", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p04 returns to Right alignment for its last two 3X calls and the two 5X calls.
			Rtf("p04", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// The report-wide settings come after all Rtf calls. Orientacja and Skala take literal
			// arguments here, and no other code in this method depends on them.
			Orientacja(true);
			Skala(1, 100);
			// The false here is paired with x04, the same key whose Rtf calls all pass false for
			// the boolean.
			SeparatorBeforeFirstColumn("x04", false);
			// FormatRow for the x keys repeats the Courier New 10 font and dark slate gray color
			// from their Rtf calls. Its five numbers differ per key: x01 passes 4, 0, 5, 4, 2.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// x01 is the only x key that gets both a top and a bottom border call. Both use the
			// arguments 0, 3, 1 and dark slate gray.
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// x02 and x03 get identical FormatRow arguments, 0, 0, 5, 0, 0, and no border calls.
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// x04 gets FormatRow with 1, 0, 5, 0, 2 and a bottom border identical to x01's, but no
			// top border. x00 gets no FormatRow or border call at all.
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// The p keys get FormatRow with Courier New 12 and black, even though their Rtf calls
			// passed Arial 9 and red, navy or black. The first number is 2 for p01, 0 for p02, 1
			// for p03 and 4 for p04, and the rest stay 0, 0, 3, 3.
			FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			// p01, p03 and p04 each pass 0, 19, 0, 3 to both TopBorder and BottomBorder, with
			// black. BottomBorder takes one more argument, 0 here.
			TopBorder("p01", 0, 19, 0, 3, KnownColor.Black);
			BottomBorder("p01", 0, 19, 0, 3, 0, KnownColor.Black);
			// p00 gets no FormatRow or border call; p02 does, but with different border values
			// from its neighbours.
			FormatRow("p02", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			// p02 passes 0 as the second border argument where p01, p03 and p04 pass 19. The other
			// arguments of these border calls match.
			TopBorder("p02", 0, 0, 0, 3, KnownColor.Black);
			BottomBorder("p02", 0, 0, 0, 3, 0, KnownColor.Black);
			// p03 pairs a FormatRow first argument of 1 with the same 19-based borders as p01.
			FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p03", 0, 19, 0, 3, KnownColor.Black);
			BottomBorder("p03", 0, 19, 0, 3, 0, KnownColor.Black);
			// p04 gets the largest first FormatRow argument of the p keys, 4, and the same borders
			// as p01 and p03.
			FormatRow("p04", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p04", 0, 19, 0, 3, KnownColor.Black);
			BottomBorder("p04", 0, 19, 0, 3, 0, KnownColor.Black);
		}
	}
}
