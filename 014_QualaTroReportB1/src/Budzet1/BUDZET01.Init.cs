/*
 * Init builds one report's layout from literal values only, calling Rtf once per cell with a row
 * key such as x01, p02, P03, e00 or f01, a format token, a font, an alignment, a flag and three
 * colours. The calls for one key sit together, and within the x, p, P, e and f families the groups
 * repeat the same token sequence, changing mostly alignment, font weight, flag or colour. After
 * the last Rtf call, Init sets size and scale, then calls FormatRow, TopBorder, BottomBorder and
 * SeparatorBeforeFirstColumn with the same row keys. Renaming a key therefore means changing it in
 * both places.
 */
namespace QualaTro.Report.B1.Budzet1
{
	using QualaTro.Algor;
	using System.Drawing;

	public partial class BUDZET01 : ReportBase
	{
		/// <summary>
		/// Overrides ReportBase's Init and takes no input. Every argument below is a literal, so
		/// the layout it sets up is the same on each call.
		/// </summary>
		public override void Init()
		{
			// The x00 group registers three cells with the tokens 37X, 5X and 43X, all centred,
			// with the flag true. Each Rtf call in this file passes the same colour twice and then
			// White; here that colour is DarkSlateGray. x00 is not named in any FormatRow, border
			// or separator call at the end of Init.
			Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Center, true,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			// x01 repeats x00's three tokens in the same order but aligns every cell CenterLeft.
			// It is the only x row that gets both a TopBorder and a BottomBorder below.
			Rtf("x01", "37X", Fonts.CourierNew10, Alignment.CenterLeft,
				true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew10, Alignment.CenterLeft,
				true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("x01", "43X", Fonts.CourierNew10, Alignment.CenterLeft,
				true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			// x02 keeps the same three tokens but mixes alignments across its cells: CenterRight,
			// CenterLeft, then Center. The x rows differ from each other mainly in these alignment
			// choices.
			Rtf("x02", "37X", Fonts.CourierNew10, Alignment.CenterRight,
				true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew10, Alignment.CenterLeft, true,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Center, true,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			// x03 uses CenterRight, CenterLeft, CenterRight. Its first and last cells are
			// right-aligned, unlike x02, whose last cell is centred.
			Rtf("x03", "37X", Fonts.CourierNew10, Alignment.CenterRight,
				true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew10, Alignment.CenterLeft,
				true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("x03", "43X", Fonts.CourierNew10, Alignment.CenterRight,
				true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			// x04 is the only x row whose three cells pass false as the flag. x04 is also the key
			// given to SeparatorBeforeFirstColumn and to a second BottomBorder near the end of
			// Init.
			Rtf("x04", "37X", Fonts.CourierNew10, Alignment.CenterRight,
				false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Center, false,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			// The p21 group registers seven Arial8 black cells with the tokens 18X, 39X, 11X, 14X,
			// 11X, 14X and 28X. Every cell is CenterLeft except the last, which is centred. The
			// seven cells match the literal 7 passed to p21's TopBorder and BottomBorder below.
			Rtf("p21", "18X", Fonts.Arial8, Alignment.CenterLeft, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "39X", Fonts.Arial8, Alignment.CenterLeft, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "11X", Fonts.Arial8, Alignment.CenterLeft, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "14X", Fonts.Arial8, Alignment.CenterLeft, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "11X", Fonts.Arial8, Alignment.CenterLeft, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "14X", Fonts.Arial8, Alignment.CenterLeft, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "28X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p22 has exactly p21's tokens, font and colours. Its only difference is that the
			// first cell is centred instead of CenterLeft.
			Rtf("p22", "18X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "39X", Fonts.Arial8, Alignment.CenterLeft, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "11X", Fonts.Arial8, Alignment.CenterLeft, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "14X", Fonts.Arial8, Alignment.CenterLeft, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "11X", Fonts.Arial8, Alignment.CenterLeft, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "14X", Fonts.Arial8, Alignment.CenterLeft, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "28X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 begins the numeric row layout: 18X, 41Y, four cells with the pattern "#### ###
			// ##0.00" right-aligned, then 28X. If the pattern is applied as a .NET custom numeric
			// format, 1234567.5 shows as "1 234 567.50" and 0 as "0.00". p00 is not named in any
			// of the formatting calls at the end of Init.
			Rtf("p00", "18X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "41Y", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Unlike p01 to p04, p00's trailing 28X cell is CenterLeft rather than centred.
			Rtf("p00", "28X", Fonts.Arial8, Alignment.CenterLeft, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 matches p00 cell for cell, apart from its centred last cell. Below, p01 gets
			// FormatRow arguments 0, 0, 0, 2, 2 and a TopBorder whose second and third arguments
			// are both 0.
			Rtf("p01", "18X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "41Y", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "28X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			// From p02 on, the first 18X cell uses Arial8Bold while the rest stay Arial8. p02, p03
			// and p04 are otherwise identical to p01.
			Rtf("p02", "18X", Fonts.Arial8Bold, Alignment.Center, true
				, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "41Y", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "28X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p03 is a copy of p02. Its end-of-Init calls differ from p02's only in some border
			// arguments: TopBorder takes 2 where p02 has 1, and BottomBorder's last argument is 3
			// where p02 has 2.
			Rtf("p03", "18X", Fonts.Arial8Bold, Alignment.Center, true
				, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "41Y", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "28X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p04 repeats p03's cells and receives the same FormatRow and border arguments as p03
			// below.
			Rtf("p04", "18X", Fonts.Arial8Bold, Alignment.Center, true
				, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "41Y", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "28X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p05 changes the p layout. The first six cells are Crimson instead of Black, the
			// second token is 41X, not 41Y, and the four numeric patterns become 11X cells. The
			// flag is false for the first four cells and true for the rest.
			Rtf("p05", "18X", Fonts.Arial8Bold, Alignment.Center, false,
				KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
			Rtf("p05", "41X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
			Rtf("p05", "11X", Fonts.Arial8, Alignment.CenterLeft, false,
				KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
			Rtf("p05", "11X", Fonts.Arial8, Alignment.CenterLeft, false,
				KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
			Rtf("p05", "11X", Fonts.Arial8, Alignment.CenterLeft, true,
				KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
			Rtf("p05", "11X", Fonts.Arial8, Alignment.CenterRight, true,
				KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
			// Only p05's last cell switches back to Black. p05 gets only a BottomBorder below,
			// starting at 5 rather than 0.
			Rtf("p05", "28X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The P keys are separate string literals from the p keys, differing only in case, and
			// each group is registered separately here. A change to p00 therefore does not carry
			// over to P00. P00 is not named in the formatting calls at the end of Init.
			Rtf("P00", "18X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "41Y", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P00's last cell is centred, whereas p00's last cell is CenterLeft; the cells before
			// it match.
			Rtf("P00", "28X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P01 matches p01 cell for cell. The P rows get FormatRow calls below but no borders.
			Rtf("P01", "18X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "41Y", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "28X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			// From P02 on, the first two tokens are 16X and 42Y instead of 18X and 41Y, and the
			// first cell is bold. The numeric and 28X cells are unchanged.
			Rtf("P02", "16X", Fonts.Arial8Bold, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "42Y", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "28X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P03 is a copy of P02. Both, along with P04, pass 1 as FormatRow's first argument
			// below, while P01 passes 0.
			Rtf("P03", "16X", Fonts.Arial8Bold, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "42Y", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "28X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P04 is a third copy of the P02 layout. Changing the token sequence here without P02
			// and P03 would make the three rows disagree.
			Rtf("P04", "16X", Fonts.Arial8Bold, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P04", "42Y", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P04", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P04", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P04", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P04", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight,
				true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P04", "28X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The e00 group registers ten DarkRed cells: 2X, 4X, 5X, 5X, 11X, 29X, 12X, one
			// numeric pattern, 2X and 21X. The flag is true only for the 4th, 6th, 7th, 8th and
			// 10th cells. e00 is not named in any formatting call below.
			Rtf("e00", "2X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("e00", "4X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("e00", "5X", Fonts.Arial8, Alignment.CenterRight, false,
				KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("e00", "5X", Fonts.Arial8, Alignment.CenterRight, true,
				KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("e00", "11X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("e00", "29X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("e00", "12X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			// This is the single numeric cell in the e and f layouts, right-aligned like the
			// numeric cells of the p rows.
			Rtf("e00", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.DarkRed, KnownColor.DarkRed,
				KnownColor.White);
			Rtf("e00", "2X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("e00", "21X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			// e01 is identical to e00 in every argument. Only the key differs, and only e01 is
			// passed to FormatRow below.
			Rtf("e01", "2X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("e01", "4X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("e01", "5X", Fonts.Arial8, Alignment.CenterRight, false,
				KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("e01", "5X", Fonts.Arial8, Alignment.CenterRight, true,
				KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("e01", "11X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("e01", "29X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("e01", "12X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("e01", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.DarkRed, KnownColor.DarkRed,
				KnownColor.White);
			Rtf("e01", "2X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			Rtf("e01", "21X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
			// e02 keeps e00's ten-cell layout and flag pattern and replaces DarkRed with DeepPink.
			Rtf("e02", "2X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
			Rtf("e02", "4X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
			Rtf("e02", "5X", Fonts.Arial8, Alignment.CenterRight, false,
				KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
			Rtf("e02", "5X", Fonts.Arial8, Alignment.CenterRight, true,
				KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
			Rtf("e02", "11X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
			Rtf("e02", "29X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
			Rtf("e02", "12X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
			Rtf("e02", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.DeepPink, KnownColor.DeepPink,
				KnownColor.White);
			Rtf("e02", "2X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
			Rtf("e02", "21X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
			// e03 uses Arial7 and DarkSlateBlue with the tokens 1X, 3X, "######", "#####", 11X,
			// 26X, 14X, a numeric pattern, 2X and 25X. The flag is true only on the 4th and last
			// cells.
			Rtf("e03", "1X", Fonts.Arial7, Alignment.Center, false,
				KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue,
				KnownColor.White);
			Rtf("e03", "3X", Fonts.Arial7, Alignment.Center, false,
				KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue,
				KnownColor.White);
			// As .NET custom numeric formats, "######" and "#####" print only significant digits,
			// so 42 shows as "42" and 0 as an empty string.
			Rtf("e03", "######", Fonts.Arial7, Alignment.CenterRight, false,
				KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue,
				KnownColor.White);
			Rtf("e03", "#####", Fonts.Arial7, Alignment.CenterRight, true,
				KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue,
				KnownColor.White);
			Rtf("e03", "11X", Fonts.Arial7, Alignment.Center, false,
				KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue,
				KnownColor.White);
			Rtf("e03", "26X", Fonts.Arial7, Alignment.Center, false,
				KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue,
				KnownColor.White);
			Rtf("e03", "14X", Fonts.Arial7, Alignment.Center, false,
				KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue,
				KnownColor.White);
			// Unlike the e00 to e02 numeric cells, this one passes false as the flag.
			Rtf("e03", "#### ### ##0.00", Fonts.Arial7, Alignment.CenterRight,
				false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue,
				KnownColor.White);
			Rtf("e03", "2X", Fonts.Arial7, Alignment.Center, false,
				KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue,
				KnownColor.White);
			Rtf("e03", "25X", Fonts.Arial7, Alignment.Center, true,
				KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue,
				KnownColor.White);
			// f00 reproduces e00's ten-cell tokens, alignments and flag pattern in DarkSlateGray.
			// Like e00, f00 is not named in the formatting calls below.
			Rtf("f00", "2X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("f00", "4X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("f00", "5X", Fonts.Arial8, Alignment.CenterRight, false,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("f00", "5X", Fonts.Arial8, Alignment.CenterRight, true,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("f00", "11X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("f00", "29X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("f00", "12X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("f00", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("f00", "2X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("f00", "21X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			// f01 is identical to f00 except for its key.
			Rtf("f01", "2X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("f01", "4X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("f01", "5X", Fonts.Arial8, Alignment.CenterRight, false,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("f01", "5X", Fonts.Arial8, Alignment.CenterRight, true,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("f01", "11X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("f01", "29X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("f01", "12X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("f01", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("f01", "2X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			Rtf("f01", "21X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
				KnownColor.White);
			// f02 is the DeepPink version of the f layout and matches e02 in every argument but
			// the key.
			Rtf("f02", "2X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
			Rtf("f02", "4X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
			Rtf("f02", "5X", Fonts.Arial8, Alignment.CenterRight, false,
				KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
			Rtf("f02", "5X", Fonts.Arial8, Alignment.CenterRight, true,
				KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
			Rtf("f02", "11X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
			Rtf("f02", "29X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
			Rtf("f02", "12X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
			Rtf("f02", "#### ### ##0.00", Fonts.Arial8, Alignment.CenterRight
				, true, KnownColor.DeepPink, KnownColor.DeepPink,
				KnownColor.White);
			Rtf("f02", "2X", Fonts.Arial8, Alignment.Center, false,
				KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
			Rtf("f02", "21X", Fonts.Arial8, Alignment.Center, true,
				KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);

			// These calls come after all cell registrations. Their literal arguments are passed
			// through unchanged.
			this.Rozmiar(0, 0);
			this.Skala(1, 93);
			// x04 is the row named here, the same row that also gets a second BottomBorder.
			this.SeparatorBeforeFirstColumn("x04", false);
			// The x rows are formatted with CourierNew10 and DarkSlateGray, the same font and
			// colour as their Rtf cells. The p, P, e and f rows below pass CourierNew12 and Black,
			// although their cells use Arial fonts.
			this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10,
				KnownColor.DarkSlateGray);
			// The literal 3 equals the number of Rtf calls made for x01 above, as 7 equals the
			// seven cells of each p row in the border calls below. These literals should be
			// checked whenever a group's cell count changes.
			this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// x02 and x03 share one FormatRow setting with zeros everywhere except the third
			// argument 5. x01 and x04 use nonzero first, fourth and fifth arguments.
			this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10,
				KnownColor.DarkSlateGray);
			this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10,
				KnownColor.DarkSlateGray);
			this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10,
				KnownColor.DarkSlateGray);
			this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// p01 differs from p02 to p04 in its first, fourth and fifth FormatRow arguments: 0,
			// 2, 2 here against 1, 3, 5.
			this.FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12,
				KnownColor.Black);
			this.FormatRow("p02", 1, 0, 0, 3, 5, Fonts.CourierNew12,
				KnownColor.Black);
			this.FormatRow("p03", 1, 0, 0, 3, 5, Fonts.CourierNew12,
				KnownColor.Black);
			this.FormatRow("p04", 1, 0, 0, 3, 5, Fonts.CourierNew12,
				KnownColor.Black);
			// p05, p21 and p22 all end with 2, 2. They differ only in the first argument, which is
			// 2 for p21 and 1 for the other two.
			this.FormatRow("p05", 1, 0, 0, 2, 2, Fonts.CourierNew12,
				KnownColor.Black);
			this.FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12,
				KnownColor.Black);
			this.FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12,
				KnownColor.Black);
			// p01's TopBorder passes 0 and 0 as its second and third arguments, whereas every
			// other p border passes 7.
			this.TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
			this.BottomBorder("p01", 0, 7, 1, 2, 0, KnownColor.Black);
			// Top and bottom borders come in pairs for p02 to p04, with identical first four
			// numbers. BottomBorder's extra last argument is 2 for p02 and 3 for p03 and p04.
			this.TopBorder("p02", 0, 7, 1, 4, KnownColor.Black);
			this.BottomBorder("p02", 0, 7, 1, 4, 2, KnownColor.Black);
			this.TopBorder("p03", 0, 7, 2, 4, KnownColor.Black);
			this.BottomBorder("p03", 0, 7, 2, 4, 3, KnownColor.Black);
			this.TopBorder("p04", 0, 7, 2, 4, KnownColor.Black);
			this.BottomBorder("p04", 0, 7, 2, 4, 3, KnownColor.Black);
			// p05 gets only a bottom border, and it begins at 5 instead of 0.
			this.BottomBorder("p05", 5, 7, 2, 2, 0, KnownColor.Black);
			// p21 and p22 receive identical top and bottom border arguments.
			this.TopBorder("p21", 0, 7, 2, 2, KnownColor.Black);
			this.BottomBorder("p21", 0, 7, 2, 2, 0, KnownColor.Black);
			this.TopBorder("p22", 0, 7, 2, 2, KnownColor.Black);
			this.BottomBorder("p22", 0, 7, 2, 2, 0, KnownColor.Black);
			// The P rows use all-zero FormatRow arguments except the first, which is 1 for P02 to
			// P04.
			this.FormatRow("P01", 0, 0, 0, 0, 0, Fonts.CourierNew12,
				KnownColor.Black);
			this.FormatRow("P02", 1, 0, 0, 0, 0, Fonts.CourierNew12,
				KnownColor.Black);
			this.FormatRow("P03", 1, 0, 0, 0, 0, Fonts.CourierNew12,
				KnownColor.Black);
			this.FormatRow("P04", 1, 0, 0, 0, 0, Fonts.CourierNew12,
				KnownColor.Black);
			// e01 to e03, f01 and f02 are formatted identically with all zeros, regardless of the
			// DarkRed, DeepPink, DarkSlateBlue or DarkSlateGray colours their cells carry.
			this.FormatRow("e01", 0, 0, 0, 0, 0, Fonts.CourierNew12,
				KnownColor.Black);
			this.FormatRow("e02", 0, 0, 0, 0, 0, Fonts.CourierNew12,
				KnownColor.Black);
			this.FormatRow("e03", 0, 0, 0, 0, 0, Fonts.CourierNew12,
				KnownColor.Black);
			this.FormatRow("f01", 0, 0, 0, 0, 0, Fonts.CourierNew12,
				KnownColor.Black);
			this.FormatRow("f02", 0, 0, 0, 0, 0, Fonts.CourierNew12,
				KnownColor.Black);
		}
	}
}
