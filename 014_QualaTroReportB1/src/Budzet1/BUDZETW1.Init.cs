/*
 * Init sets up the layout of one report built on ReportBase, using only inherited calls with
 * literal arguments. It first registers cells with Rtf under short row keys: three cells for each
 * of x00 to x04, and thirteen for each of p21, p22, p00 to p03 and their capitalised twins P21,
 * P22 and P00 to P03. It then makes three calls that take no row key. Last, it passes some of the
 * same keys to SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder. The keys are
 * plain strings that match by spelling alone, so renaming a key means renaming it in every call
 * that uses it.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet1
{
	public partial class BUDZETW1 : ReportBase
	{
		/// <summary>
		/// Overrides the base Init. It takes no input, has no branches and returns nothing, so
		/// every run makes the same calls in the same order. Several calls within one p key are the
		/// same in every argument, so only their place in the sequence tells those cells apart.
		/// </summary>
		public override void Init()
		{
			// The x00 to x04 groups share one template: the pictures "37X", "5X" and "43X" in that
			// order, CourierNew10, and DarkSlateGray, DarkSlateGray, White as the three colours.
			// In x00 all three cells are centred and take true as the fifth argument.
			Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x01 repeats x00 except that every cell is left-aligned. It is also the only x key
			// that gets a TopBorder further down.
			Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x02 gives each cell its own alignment (right, left, centre), so alignment changes
			// here have to be made call by call.
			Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x03 differs from x02 only in its last cell, which is right-aligned instead of
			// centred.
			Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x04 is the only x key whose cells take false as the fifth argument, and its
			// alignments are right, centre, centre. Further down it also gets
			// SeparatorBeforeFirstColumn and a BottomBorder identical to x01's.
			Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// p21 starts the thirteen-cell sequence that every p and P key uses. All p21 cells are
			// left-aligned, in Arial9 and black. The fifth argument is false for the third,
			// fourth, sixth and seventh cells and true for the rest, and every thirteen-cell group
			// below repeats this pattern.
			Rtf("p21", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "4X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// This fifth p21 call and the eighth one are the same in every argument, and the
			// fourth call differs from them only by passing false, so these cells are told apart
			// by position alone.
			Rtf("p21", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The text groups end with "10X", "19X", "27Y", "12X", "2X". In the numeric groups the
			// "12X" place holds "###### ##0.00" instead.
			Rtf("p21", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "27Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p22 matches p21 argument for argument, and only the key differs. Further down, p22's
			// FormatRow passes 1 as its first value where p21's passes 2, while their borders are
			// the same.
			Rtf("p22", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "4X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "27Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 keeps the thirteen-place order of p21 but swaps four text pictures for numeric
			// ones. In the fourth, fifth, seventh and eighth places, "4X", "4X", "5X" and "4X"
			// become "9999", "9999", "99999" and "9999"; each digit count matches the number in
			// the picture it replaces. p00 uses Arial8, while p01 to p03 use Arial9, and p00 gets
			// no FormatRow or border call in this method.
			Rtf("p00", "18X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "38Y", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Every numeric picture in the p00 to p03 groups is right-aligned, and the text
			// pictures around them are centred.
			Rtf("p00", "9999", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "9999", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "99999", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "9999", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "27Y", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// This is the only picture with a decimal part. It sits in the twelfth place, where
			// p21 and p22 have "12X", and it is right-aligned.
			Rtf("p00", "###### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The last cell of each numeric group is its only left-aligned cell, with the picture
			// "2X".
			Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01, p02 and p03 repeat p00 call for call, except that they use Arial9 in place of
			// Arial8. Their later FormatRow calls pass CourierNew12, which is a different font
			// from the one their cells are given here.
			Rtf("p01", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "38Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "9999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "99999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "19X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "27Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "###### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02's cells match p01's exactly, so these rows differ only through the FormatRow
			// values and border arguments given to them later.
			Rtf("p02", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "38Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "9999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "99999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "19X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "27Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "###### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p03's cells and FormatRow values match p02's. Its TopBorder differs from p02's only
			// in the third integer, 2 instead of 1.
			Rtf("p03", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "38Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "9999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "99999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "19X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "27Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "###### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The capitalised keys from P21 to P03 repeat their lower-case counterparts argument
			// for argument, and the two spellings differ only in case. Of the calls below, only
			// P01, P02 and P03 are named, and only in FormatRow; no capitalised key gets a border.
			Rtf("P21", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P21", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P21", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P21", "4X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P21", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P21", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P21", "5X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P21", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P21", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P21", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P21", "27Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P21", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P21", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P22 copies P21, just as p22 copies p21.
			Rtf("P22", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P22", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P22", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P22", "4X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P22", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P22", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P22", "5X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P22", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P22", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P22", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P22", "27Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P22", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P22", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P00 copies p00, including Arial8, and like p00 it gets no FormatRow or border call
			// in this method.
			Rtf("P00", "18X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "38Y", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "9999", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "9999", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "99999", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "9999", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "27Y", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "###### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P01 copies p01, but its FormatRow further down passes 0 for every integer.
			Rtf("P01", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "38Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "9999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "99999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "19X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "27Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "###### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P02 copies p02 cell for cell.
			Rtf("P02", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "38Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "9999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "99999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "19X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "27Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "###### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P03 copies p03. It is the last Rtf group, so every key named in the calls below
			// already has cells registered by then.
			Rtf("P03", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "38Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "9999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "99999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "19X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "27Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "###### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// These three calls take no row key, unlike every call around them, and pass only
			// literals.
			Rozmiar(0, 0);
			Orientacja(true);
			Skala(1, 93);
			// Of all the keys registered above, only x04 gets this call, and it passes false.
			SeparatorBeforeFirstColumn("x04", false);
			// FormatRow takes a key, five integers, a font and a colour. In every call here the
			// second integer is 0, and the third is 5 for x keys and 0 for p and P keys. The
			// colour matches the first colour given to that key's cells, and x01's first integer,
			// 4, is the largest first value in the method.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// Border calls for x keys pass 3 as their second argument, which equals the number of
			// Rtf cells per x key. The p borders below pass 13, the cell count of each p key,
			// except p01's TopBorder, which passes 0. x01's TopBorder has 4 in the fourth place
			// where its BottomBorder has 2.
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// x02 and x03 get identical FormatRow values, all zero except the third, and x00 gets
			// no FormatRow in this method.
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// x04 differs from x02 and x03 in the first and last integers, which are 1 and 2 here.
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// These are the same arguments as x01's BottomBorder, so x01 and x04 get matching
			// bottom borders, while x02 and x03 get no border call at all.
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// The p rows pass CourierNew12 and put 0 in the third place. p01 passes 0, 2 and 2 in
			// the first, fourth and fifth places.
			FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// p02 and p03 share the values 1, 3 and 5, so a change to one of them alone makes two
			// rows with identical cells format differently.
			FormatRow("p02", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p03", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
			// p21 is the only key whose first integer is 2, and p22 matches it in every other
			// value.
			FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// p01's TopBorder passes 0 where every other p border passes 13, and 0 again in the
			// third place. Its fourth value, 2, matches p01's BottomBorder.
			TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
			// BottomBorder takes one integer more than TopBorder. In every call in this method,
			// both the first integer and the last one passed to BottomBorder are 0.
			BottomBorder("p01", 0, 13, 1, 2, 0, KnownColor.Black);
			// p02 and p03 put 4 in the fourth place, while p01, p21 and p22 put 2. p02's third
			// integer is 1 at the top and 2 at the bottom.
			TopBorder("p02", 0, 13, 1, 4, KnownColor.Black);
			BottomBorder("p02", 0, 13, 2, 4, 0, KnownColor.Black);
			// p03's top and bottom borders share the same four leading integers: 0, 13, 2 and 4.
			TopBorder("p03", 0, 13, 2, 4, KnownColor.Black);
			BottomBorder("p03", 0, 13, 2, 4, 0, KnownColor.Black);
			// p21 and p22 get identical top and bottom borders (0, 13, 2, 2), so they differ only
			// in the first value of their FormatRow.
			TopBorder("p21", 0, 13, 2, 2, KnownColor.Black);
			BottomBorder("p21", 0, 13, 2, 2, 0, KnownColor.Black);
			TopBorder("p22", 0, 13, 2, 2, KnownColor.Black);
			BottomBorder("p22", 0, 13, 2, 2, 0, KnownColor.Black);
			// The capitalised rows get CourierNew12 but zeros for all five integers, except for
			// the first value of 1 for P02 and P03, which matches p02 and p03. P21, P22 and P00
			// get no call here.
			FormatRow("P01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("P02", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			// This is the final call, and no border is set for any capitalised key.
			FormatRow("P03", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
		}
	}
}
