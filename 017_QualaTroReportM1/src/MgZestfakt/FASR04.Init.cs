/*
 * Sets up the FASR04 report in one override of Init, using only literal arguments, so no state is
 * read and each run makes the same calls. The first pass calls Rtf once per entry, grouped by a
 * row key: three calls for each of x00 to x04, and thirteen for each of p00, p01, p02, p03, p04,
 * p05, p06, p11, p20, p21 and p22. Each Rtf call passes a key, a format string, a font, an
 * alignment, a boolean, two identical colors and White. After every Rtf call come Rozmiar and
 * Skala, a separator setting for x04, FormatRow for most keys, and top and bottom borders.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.MgZestfakt
{
	public partial class FASR04 : ReportBase
	{
		/// <summary>
		/// The Rtf calls for each key sit next to each other, and the row-level calls all come
		/// after the last Rtf call.
		/// </summary>
		public override void Init()
		{
			// All x entries use Tahoma10 with DarkSlateGray for both colors, so the x groups
			// differ only in alignment and the boolean; all three x00 entries are centered.
			Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x01 repeats the x00 formats with every entry left-aligned.
			Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x02 aligns its three entries right, left and center; x03 below differs only in its
			// third entry, right instead of center.
			Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x04 is the only x group that passes false as the boolean, for all three entries,
			// with alignments right, center and center.
			Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// p21 and p22 pass the same thirteen format strings in the same order, all
			// left-aligned Arial8 in Black; the only difference is the seventh entry, 11X, which
			// p22 passes with false.
			Rtf("p21", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Two adjacent 3X calls with identical arguments are both made; dropping one would
			// leave p21 with 12 calls instead of the 13 every other p key gets.
			Rtf("p21", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "25X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The only false in p22; every p21 entry passes true.
			Rtf("p22", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "25X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 starts with 1X where the others start with 2X, has 7X and 23X where p01 has
			// Add.MM.yyyy and 25Y, and is the only p key whose numeric masks have no braces or
			// semicolon sections. No FormatRow or border call in Init names p00.
			Rtf("p00", "1X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// This fifth entry is a digit-only mask, 99999; p01 and p11 use 999999 here and p02 to
			// p06 use ######.
			Rtf("p00", "99999", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "23X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "###### ### ##0", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 and p11 are built from the same thirteen calls, argument for argument, all Black
			// and all true; they differ only in the key, and of the two only p01 gets a FormatRow
			// call and border calls below.
			Rtf("p01", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "999999", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Add.MM.yyyy is the sixth entry of every p key except p00, p21 and p22.
			Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// 25Y appears only in p01 and p11; in this eighth position the other p keys pass 25X,
			// or 23X for p00.
			Rtf("p01", "25Y", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The braces hold three semicolon-separated sections, which .NET custom numeric
			// formatting reads as positive, negative and zero, and the zero section here is a
			// single space. In this tenth entry the positive section ends in 0.## and the negative
			// in 0.00, while the eleventh and thirteenth entries use 0.00 in both, in every braced
			// p key.
			Rtf("p01", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "999999", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "25Y", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02 and p20 switch both colors to DarkBlue. In p02 the fifth to eighth entries pass
			// false, and ###### and 25X take the places of p01's 999999 and 25Y.
			Rtf("p02", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p02", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p02", "######", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p02", "11X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p02", "25X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p02", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p02", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			// p20 matches p02 argument for argument except that its fifth and sixth entries,
			// ###### and Add.MM.yyyy, pass true, so only 11X and 25X stay false.
			Rtf("p20", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p20", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p20", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p20", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p20", "######", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p20", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p20", "11X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p20", "25X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p20", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p20", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p20", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p20", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p20", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			// p03, p04, p05 and p06 share one pattern: the first eight entries pass false and the
			// last five pass true. They differ in color, MidnightBlue here, and p06 also differs
			// in its font and its seventh format.
			Rtf("p03", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
			Rtf("p03", "5X", Fonts.Arial8, Alignment.Center, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
			Rtf("p03", "######", Fonts.Arial8, Alignment.Right, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
			Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
			Rtf("p03", "11X", Fonts.Arial8, Alignment.Center, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
			Rtf("p03", "25X", Fonts.Arial8, Alignment.Center, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
			Rtf("p03", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
			Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
			Rtf("p03", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
			Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
			// Same formats, alignments and flags as p03, with Black in place of MidnightBlue.
			Rtf("p04", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "5X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "######", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "11X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "25X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Same as p03 except that both colors are DarkSlateGray.
			Rtf("p05", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("p05", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("p05", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("p05", "5X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("p05", "######", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("p05", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("p05", "11X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("p05", "25X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("p05", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("p05", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("p05", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// p06 is the only key using Arial8Bold, for all thirteen entries, and its seventh
			// entry is 10X where p03 to p05 use 11X.
			Rtf("p06", "2X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "3X", Fonts.Arial8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "3X", Fonts.Arial8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "5X", Fonts.Arial8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "######", Fonts.Arial8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "Add.MM.yyyy", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "10X", Fonts.Arial8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "25X", Fonts.Arial8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "3X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "2X", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rozmiar(0, 0);
			Skala(100, 100);
			// x04 is the only key passed here, with false.
			SeparatorBeforeFirstColumn("x04", false);
			// FormatRow takes a key, five integers, a font and a color, separate from those given
			// to each Rtf entry: x rows get CourierNew10 with DarkSlateGray, p rows CourierNew12
			// with Black, even where the p entries use DarkBlue, MidnightBlue or DarkSlateGray.
			// x01 has the largest x values, 4, 0, 5, 4, 2, and x00 gets no call.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// x01 and x04 are the only x keys with border calls; x01 gets a top and a bottom, x04
			// only a bottom with the same values as x01's bottom.
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// x02 and x03 pass identical values: 5 in the third position, as every x row does, and
			// zeros elsewhere.
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// x04 differs from x02 and x03 only in its first and fifth values, 1 and 2.
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// Every p row passes 0 as its second and third values, and p01 passes 0 throughout.
			// p02, p20 and p22 share 1, 0, 0, 2, 2; p03 to p06 share 4, 0, 0, 4, 4; p21 has 2, 0,
			// 0, 2, 2. p00 and p11 get no call.
			FormatRow("p01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p20", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p03", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p04", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p05", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p06", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// TopBorder takes a key, four integers and a color, BottomBorder five integers and a
			// color. Its second integer is 13 in most p calls and 3 in the x calls, the same as
			// the number of Rtf entries each p and x key got. p01's top call passes zeros only.
			TopBorder("p01", 0, 0, 0, 0, KnownColor.Black);
			BottomBorder("p01", 0, 13, 0, 0, 0, KnownColor.Black);
			// p02 and p20 get identical top and bottom calls, 0, 13, 0, 2, with a trailing 0 on
			// the bottom.
			TopBorder("p02", 0, 13, 0, 2, KnownColor.Black);
			BottomBorder("p02", 0, 13, 0, 2, 0, KnownColor.Black);
			TopBorder("p20", 0, 13, 0, 2, KnownColor.Black);
			BottomBorder("p20", 0, 13, 0, 2, 0, KnownColor.Black);
			// Like their shared FormatRow values, p03 to p06 get identical border calls, 0, 13, 2,
			// 4, on both top and bottom.
			TopBorder("p03", 0, 13, 2, 4, KnownColor.Black);
			BottomBorder("p03", 0, 13, 2, 4, 0, KnownColor.Black);
			TopBorder("p04", 0, 13, 2, 4, KnownColor.Black);
			BottomBorder("p04", 0, 13, 2, 4, 0, KnownColor.Black);
			TopBorder("p05", 0, 13, 2, 4, KnownColor.Black);
			BottomBorder("p05", 0, 13, 2, 4, 0, KnownColor.Black);
			TopBorder("p06", 0, 13, 2, 4, KnownColor.Black);
			BottomBorder("p06", 0, 13, 2, 4, 0, KnownColor.Black);
			// p21 and p22 mirror each other: p21 passes 13 on its top and 0 on its bottom, p22
			// passes 0 on its top and 13 on its bottom, where its third value is 2 rather than 0.
			TopBorder("p21", 0, 13, 0, 2, KnownColor.Black);
			BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
			TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
			BottomBorder("p22", 0, 13, 2, 2, 0, KnownColor.Black);
		}
	}
}
