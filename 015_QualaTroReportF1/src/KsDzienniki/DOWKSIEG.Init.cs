/*
 * Builds the whole layout of the DOWKSIEG report in one Init override, using only methods
 * inherited from ReportBase and returning nothing. It first registers column entries per row key
 * through Rtf, each giving a width or format string, a font, an alignment, a flag and three
 * colors. Within one key the calls run in column order, which is how the p31 note counts its
 * columns. The x rows get three entries each, the p rows fourteen, the d rows fifteen and p31
 * sixteen. Page-level calls follow, and last come FormatRow and top and bottom borders, whose
 * counts match those entry totals.
 */
using System.Drawing;

using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDzienniki {
	public partial class DOWKSIEG : ReportBase {

		/// <summary>
		/// Runs straight through, with the p31 loop as the only repetition. In the order shown,
		/// every Rtf entry for a key is registered before FormatRow and the borders refer to that
		/// key.
		/// </summary>
		public override void Init() {

			// BAZA INIT

Rtf("x00", "37X", Fonts.Tahoma10,		Alignment.Left, 		true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x00", "5X", Fonts.Tahoma10,		Alignment.Left, 		true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x00", "43X", Fonts.Tahoma10,		Alignment.Left, 		true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x01", "37X", Fonts.Tahoma10,		Alignment.Center, 		true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x01", "5X", Fonts.Tahoma10,		Alignment.Center, 		true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x01", "43X", Fonts.Tahoma10,		Alignment.Center, 		true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x02", "37X", Fonts.Tahoma10,		Alignment.Right, 		true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x02", "5X", Fonts.Tahoma10,		Alignment.Center, 		true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x02", "43X", Fonts.Tahoma10,		Alignment.Left, 		true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x03", "37X", Fonts.Tahoma10,		Alignment.Right, 		true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x03", "5X", Fonts.Tahoma10,		Alignment.Center, 		true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x03", "43X", Fonts.Tahoma10,		Alignment.Right, 		true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
// x04 is the only x row whose three entries all pass false for the flag, and its alignment runs
// right, left, left. It is also the key given to SeparatorBeforeFirstColumn, and besides x01 the
// only x row with a bottom border below.
Rtf("x04", "37X", Fonts.Tahoma10,		Alignment.Right, 		false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x04", "5X", Fonts.Tahoma10,		Alignment.Left, 		false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
Rtf("x04", "43X", Fonts.Tahoma10,		Alignment.Left, 		false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
// p00 has fourteen Arial8 entries, black on white. It keeps its own widths (5X, 4X, 33X, 36X and
// others) and mixes left and right alignment, and only its last entry passes true. Like x00, d00
// and p31, it gets no FormatRow or border call below.
Rtf("p00", "5X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "####", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "4X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "#####", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "33X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "8X", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "8X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "2X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "36X", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "2X", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "8X", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "XXXX", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "7X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "8X", Fonts.Arial8,		Alignment.Left, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
// p21, p22 and p23 repeat one fourteen-entry pattern, nearly all centered. The flag is true on the
// fourth, seventh, eighth, ninth, twelfth and fourteenth entries. The three rows differ only in
// their FormatRow and border arguments below, plus one alignment in p23.
Rtf("p21", "6X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "####", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "5X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "#####", Fonts.Arial8,		Alignment.Center, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "25X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "8X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "8X", Fonts.Arial8,		Alignment.Center, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "2X", Fonts.Arial8,		Alignment.Center, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "30X", Fonts.Arial8,		Alignment.Center, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "2X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "8X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "5X", Fonts.Arial8,		Alignment.Center, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "7X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "8X", Fonts.Arial8,		Alignment.Left, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
// Identical to p21 entry for entry; it differs only in the FormatRow and border arguments further
// down.
Rtf("p22", "6X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "####", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "5X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "#####", Fonts.Arial8,		Alignment.Center, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "25X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "8X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "8X", Fonts.Arial8,		Alignment.Center, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "2X", Fonts.Arial8,		Alignment.Center, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "30X", Fonts.Arial8,		Alignment.Center, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "2X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "8X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "5X", Fonts.Arial8,		Alignment.Center, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "7X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "8X", Fonts.Arial8,		Alignment.Left, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
// Same entries as p21 and p22 except the eleventh, noted below.
Rtf("p23", "6X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p23", "####", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p23", "5X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p23", "#####", Fonts.Arial8,		Alignment.Center, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p23", "25X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p23", "8X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p23", "8X", Fonts.Arial8,		Alignment.Center, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p23", "2X", Fonts.Arial8,		Alignment.Center, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p23", "30X", Fonts.Arial8,		Alignment.Center, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p23", "2X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
// The one entry where p23 departs from p21 and p22: the eleventh, 8X, is right-aligned instead of
// centered.
Rtf("p23", "8X", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p23", "5X", Fonts.Arial8,		Alignment.Center, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p23", "7X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p23", "8X", Fonts.Arial8,		Alignment.Left, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
// p01, p02 and p03 reuse the p21 widths but change the alignment. Most entries are left-aligned,
// the two 2X entries centered, and the #### and ##### entries right-aligned. Their ninth entry
// passes 30Z where the p2x rows pass 30X.
Rtf("p01", "6X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "####", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "5X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "#####", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "25X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "8X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "8X", Fonts.Arial8,		Alignment.Left, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "2X", Fonts.Arial8,		Alignment.Center, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "30Z", Fonts.Arial8,		Alignment.Left, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "2X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "8X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "5X", Fonts.Arial8,		Alignment.Left, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "7X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "8X", Fonts.Arial8,		Alignment.Left, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "6X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "####", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "5X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
// The only difference between p02 and p01 or p03: its fourth entry, #####, passes true, as the p2x
// rows do.
Rtf("p02", "#####", Fonts.Arial8,		Alignment.Right, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "25X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "8X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "8X", Fonts.Arial8,		Alignment.Left, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "2X", Fonts.Arial8,		Alignment.Center, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "30Z", Fonts.Arial8,		Alignment.Left, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "2X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "8X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "5X", Fonts.Arial8,		Alignment.Left, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "7X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "8X", Fonts.Arial8,		Alignment.Left, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
// Identical to p01 entry for entry; only the FormatRow first number below tells them apart (1 for
// p01, 0 for p03).
Rtf("p03", "6X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "####", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "5X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "#####", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "25X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "8X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "8X", Fonts.Arial8,		Alignment.Left, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "2X", Fonts.Arial8,		Alignment.Center, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "30Z", Fonts.Arial8,		Alignment.Left, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "2X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "8X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "5X", Fonts.Arial8,		Alignment.Left, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "7X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "8X", Fonts.Arial8,		Alignment.Left, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
// d00 has fifteen Arial8 entries with its own widths, mixing left and right alignment, and only
// its last entry passes true. It gets no FormatRow or border call below.
Rtf("d00", "5X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d00", "####", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d00", "4X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d00", "#####XXXXXXXXXXXXXXXX", Fonts.Arial8, Alignment.Right, 	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d00", "15X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d00", "9X", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d00", "9X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d00", "2X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d00", "18X", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d00", "XXXXXXXXXXXXXXXXXk", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d00", "2X", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d00", "8X", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d00", "4X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d00", "7X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d00", "7X", Fonts.Arial8,		Alignment.Left, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
// d01, d02, d31 and d32 share one fifteen-entry layout. The outer entries use Arial8, the sixth to
// eighth use Tahoma9Bold and Tahoma8Bold, and the ninth and tenth are two right-aligned
// Tahoma9Bold amounts. Every entry in d01 and d02 passes false.
Rtf("d01", "6X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d01", "####", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d01", "5X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d01", "#######################", Fonts.Arial8, 	Alignment.Right, 	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d01", "7X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d01", "8X", Fonts.Tahoma9Bold,	Alignment.Left,			false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d01", "8X", Fonts.Tahoma8Bold,		Alignment.Left,			false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d01", "2X", Fonts.Tahoma8Bold,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
// Both amounts use a three-part format. Read as .NET custom numeric sections, a positive value
// takes the first part, a negative one the second (whose own leading minus supplies the sign), and
// zero the third. Here the third part is a single space, so 0 prints blank while -7 prints as a
// minus-prefixed 7.00.
Rtf("d01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Right, 	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Right, 	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d01", "2X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d01", "8X", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d01", "5X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d01", "7X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d01", "8X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
// Same entries, fonts and flags as d01; only the zero section of the two amounts differs.
Rtf("d02", "6X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d02", "####", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d02", "5X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d02", "#######################", Fonts.Arial8, Alignment.Right, 	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d02", "7X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d02", "8X", Fonts.Tahoma9Bold,	Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d02", "8X", Fonts.Tahoma8Bold,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d02", "2X", Fonts.Tahoma8Bold,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
// d02 differs from d01 only here: its zero section is 0.00 with a trailing space, so a zero amount
// shows as 0.00 instead of a blank.
Rtf("d02", "{###### ### ##0.00;-###### ### ##0.00;0.00 }", Fonts.Tahoma9Bold, Alignment.Right, 	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d02", "{###### ### ##0.00;-###### ### ##0.00;0.00 }", Fonts.Tahoma9Bold, Alignment.Right, 	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d02", "2X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d02", "8X", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d02", "5X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d02", "7X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d02", "8X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
// d31 matches d01 except that the eighth entry (2X) and the second amount pass true; its zero
// sections stay blank as in d01.
Rtf("d31", "6X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d31", "####", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d31", "5X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d31", "#######################", Fonts.Arial8, 	Alignment.Right, 	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d31", "7X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d31", "8X", Fonts.Tahoma9Bold,	Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d31", "8X", Fonts.Tahoma8Bold,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d31", "2X", Fonts.Tahoma8Bold,		Alignment.Center, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d31", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Right, 	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d31", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Right, 	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d31", "2X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d31", "8X", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d31", "5X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d31", "7X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d31", "8X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
// Identical to d31 entry for entry; the two differ only in the FormatRow first number below.
Rtf("d32", "6X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d32", "####", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d32", "5X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d32", "#######################", Fonts.Arial8, 	Alignment.Right, 	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d32", "7X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d32", "8X", Fonts.Tahoma9Bold,	Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d32", "8X", Fonts.Tahoma8Bold,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d32", "2X", Fonts.Tahoma8Bold,		Alignment.Center, 		true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d32", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Right, 	false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d32", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Right, 	true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d32", "2X", Fonts.Arial8,		Alignment.Center, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d32", "8X", Fonts.Arial8,		Alignment.Right, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d32", "5X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d32", "7X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("d32", "8X", Fonts.Arial8,		Alignment.Left, 		false, KnownColor.Black, KnownColor.Black, KnownColor.White);
// p31, the carried sums A51's page head prints (its text fifth, Wn and Ma last of 16), as d31 carries them in A91's.
foreach (var w in new[] { "6X", "####", "5X", "#######################", "15X", "1X", "1X", "1X", "1X", "1X", "1X", "1X", "1X", "1X" })
	Rtf("p31", w, Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
// The fifteenth and sixteenth entries close p31 with the same right-aligned Tahoma9Bold amount
// format and blank zero section that d31 uses. As in d31, only the second amount passes true.
Rtf("p31", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p31", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// The page-level calls take plain numbers and bools and name no row key, so they sit
			// between the column entries and the per-row formatting.
			MarginesInit(1,5,5,2);
			Orientacja(false);

			Skala(100, 95);
			// Only x04 gets this call, with false; no other key is passed to
			// SeparatorBeforeFirstColumn.
			SeparatorBeforeFirstColumn("x04", false);

			// In every FormatRow and border pair here, FormatRow's fourth number equals
			// TopBorder's fourth and FormatRow's fifth equals BottomBorder's fourth. For x01 that
			// is 4 and 2, matching TopBorder 4 and BottomBorder 2. Changing one side without the
			// other breaks that pairing.
			FormatRow("x01", 4, 0,5,4,2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// The 3 in both x01 borders equals the three entries each x row registers, as the p
			// borders pass 14 and the d borders 15.
			TopBorder("x01", 0,3,1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0,3,1, 2,0, KnownColor.DarkSlateGray);
			// x02 and x03 pass all zeros apart from the third number, 5, which every x row passes,
			// and they get no borders.
			FormatRow("x02", 0,0,5,0,0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0,0,5,0,0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// x04 has a bottom border but no top border. Its FormatRow fourth number is 0, and its
			// fifth, 2, matches the BottomBorder that follows.
			FormatRow("x04", 1,0,5,0,2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0,3,1, 2,0, KnownColor.DarkSlateGray);

			// The p rows pass CourierNew12 here, while their Rtf entries use Arial8; the d rows
			// below do the same. The first number runs 2, 0, 1 for p21 to p23 and 1, 2, 0 for p01
			// to p03, and the last two equal the border value of each row.
			FormatRow("p21", 2,0,0,2,2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 0,0,0,1,1, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p23", 1,0,0,2,2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p01", 1,0,0,1,1, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 2,0,0,2,2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p03", 0,0,0,1,1, Fonts.CourierNew12, KnownColor.Black);
			// d01 and d02 pass all zeros, and their borders below pass 0 in the matching place.
			FormatRow("d01", 0,0,0,0,0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("d02", 0,0,0,0,0, Fonts.CourierNew12, KnownColor.Black);
			// d31 and d32 differ only in the first number, 2 versus 1; both pass 1 as the last two
			// numbers, like their borders.
			FormatRow("d31", 2,0,0,1,1, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("d32", 1,0,0,1,1, Fonts.CourierNew12, KnownColor.Black);
			// The second number of each border, 14 for the p rows and 15 for the d rows, equals
			// the number of Rtf entries registered for those keys. The p rows alternate 2 and 1 in
			// the fourth place, in step with the last two FormatRow numbers above.
			TopBorder("p21", 0,14,1,2, KnownColor.Black);
			BottomBorder("p21", 0,14,1,2,0, KnownColor.Black);
			TopBorder("p22", 0,14,1,1, KnownColor.Black);
			BottomBorder("p22", 0,14,1,1,0, KnownColor.Black);
			TopBorder("p23", 0,14,1,2, KnownColor.Black);
			BottomBorder("p23", 0,14,1,2,0, KnownColor.Black);
			TopBorder("p01", 0,14,1,1, KnownColor.Black);
			BottomBorder("p01", 0,14,1,1,0, KnownColor.Black);
			TopBorder("p02", 0,14,1,2, KnownColor.Black);
			BottomBorder("p02", 0,14,1,2,0, KnownColor.Black);
			TopBorder("p03", 0,14,1,1, KnownColor.Black);
			BottomBorder("p03", 0,14,1,1,0, KnownColor.Black);
			// The d borders pass 15 for their fifteen entries and 0 in the fourth place for d01
			// and d02, matching those rows' zero FormatRow. d31 and d32 below pass 1.
			TopBorder("d01", 0,15,1,0, KnownColor.Black);
			BottomBorder("d01", 0,15,1,0,0, KnownColor.Black);
			TopBorder("d02", 0,15,1,0, KnownColor.Black);
			BottomBorder("d02", 0,15,1,0,0, KnownColor.Black);
			TopBorder("d31", 0,15,1,1, KnownColor.Black);
			BottomBorder("d31", 0,15,1,1,0, KnownColor.Black);
			TopBorder("d32", 0,15,1,1, KnownColor.Black);
			BottomBorder("d32", 0,15,1,1,0, KnownColor.Black);

		}
	}

}
