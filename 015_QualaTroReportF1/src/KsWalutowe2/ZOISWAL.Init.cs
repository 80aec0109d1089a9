/*
 * Sets up the ZOISWAL report layout when Init runs, with no input and no return value. It first
 * registers column entries with Rtf under string keys: three columns for each of x00–x04 and
 * eleven for each p/P key. Each entry takes a width-like token or a numeric format, a Tahoma font,
 * an alignment, a flag and three colours. Page-level calls follow. Then FormatRow, TopBorder and
 * BottomBorder calls style the registered keys by the same names.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe2
{
    public partial class ZOISWAL : ReportBase
    {
		/// <summary>
		/// Builds everything from literal values, so the layout is the same on every call. A key's
		/// columns are given in order by consecutive Rtf calls with that key, and all keys are
		/// registered before any FormatRow or border call. Adding or removing an Rtf call for a key
		/// changes its column count, which then no longer matches the count passed to TopBorder and
		/// BottomBorder for that key (3 for x keys, 11 for p keys).
		/// </summary>
		public override void Init()
		{
			// x00 has three columns with tokens 37X, 5X and 43X, all centred, Tahoma10, flag true
			// and DarkSlateGray/DarkSlateGray/White colours. Every x key uses the same three
			// tokens in this order, so the x rows line up column by column.
			Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x01 repeats the x00 columns with every column left-aligned. Font, flag and colours
			// are unchanged.
			Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x02 mixes alignments per column: Right for the 37X column, Left for 5X, Center for
			// 43X. Only the alignment separates it from x00 and x01.
			Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x03 differs from x02 only in its last column, which is right-aligned instead of
			// centred.
			Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x04 is the only x key that passes false for the flag, in all three of its columns.
			// Its alignments are Right, Center, Center. The same key is later passed to
			// SeparatorBeforeFirstColumn and gets a bottom border.
			Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// p21 opens the eleven-column family. The first three entries (15X, 35X, 4X) are
			// left-aligned with flag true, in Tahoma8 and black on white.
			Rtf("p21", "15X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "35X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "4X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The eight remaining p21 columns all use the 15X token and come in pairs. The first
			// column of each pair is right-aligned with flag false, and the second is centred with
			// flag true. Every p key with eight value columns keeps this false/true alternation,
			// so columns 4–11 form four pairs throughout the report.
			Rtf("p21", "15X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "15X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "15X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "15X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p22 has the same eleven tokens and the same flag pattern as p21, but every column is
			// left-aligned, including the eight value columns.
			Rtf("p22", "15X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "35X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "4X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "15X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "15X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "15X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "15X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "15X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "15X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "15X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "15X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p25 is the first numeric-row key. Its leading columns are centred, and its second
			// column uses the token 35Y where the header-style keys (p21, p22, p00, P00) use 35X.
			// The 35Y column passes flag false, unlike the 15X and 4X columns beside it.
			Rtf("p25", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p25", "35Y", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p25", "4X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Instead of a 15X token, each value column passes one braced pattern. Its text uses
			// .NET custom numeric format syntax with three sections split by semicolons: positive,
			// negative, zero. Read that way, 1234567.891 prints as 1 234 567.89, and -1234567.891
			// as -1 234 567.89 because the negative section writes the minus itself. Zero prints
			// as a single space, so zero cells look blank. The '.' follows the current culture's
			// decimal separator.
			Rtf("p25", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// All eight value columns are right-aligned. The flag still alternates false/true,
			// matching the pairing set up for p21.
			Rtf("p25", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p25", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p25", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p25", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p25", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p25", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p25", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p26 repeats p25 column by column, with DarkBlue in place of Black in the first two
			// colour arguments. Like p06, it later gets a bottom border whose first and last
			// numbers are 2 rather than 0.
			Rtf("p26", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p26", "35Y", Fonts.Tahoma8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p26", "4X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p26", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p26", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p26", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p26", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p26", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p26", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p26", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p26", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			// p00 has eleven columns, all centred, all flag true, with 35X in the second column
			// and no numeric format. No FormatRow, TopBorder or BottomBorder call in this method
			// names p00.
			Rtf("p00", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "35X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "4X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 has the p25 layout, but its colours change partway: the 15X and 35Y columns stay
			// black, while the 4X column and all eight value columns are Maroon.
			Rtf("p01", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "35Y", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "4X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			// p02 is identical to p25 apart from its key: the same tokens, alignments, flags,
			// Tahoma8 font and black colours. The two keys differ only in the FormatRow and border
			// calls further down.
			Rtf("p02", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "35Y", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "4X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p03 is the first key to use Tahoma7 instead of Tahoma8. Otherwise it follows the p25
			// pattern of 35Y, centred leading columns and eight right-aligned numeric columns with
			// alternating flags.
			Rtf("p03", "15X", Fonts.Tahoma7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "35Y", Fonts.Tahoma7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "4X", Fonts.Tahoma7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p04 repeats the p03 entries exactly. What sets it apart is FormatRow, which passes 2
			// in its first, fourth and fifth numbers, and its borders, which pass 1.
			Rtf("p04", "15X", Fonts.Tahoma7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "35Y", Fonts.Tahoma7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "4X", Fonts.Tahoma7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p05 also repeats the p03 entries. It differs from p04 only in the first FormatRow
			// number (1 instead of 2).
			Rtf("p05", "15X", Fonts.Tahoma7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "35Y", Fonts.Tahoma7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "4X", Fonts.Tahoma7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma7, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p06 matches p26 in every argument except the key. The two keys also get identical
			// FormatRow, TopBorder and BottomBorder calls.
			Rtf("p06", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "35Y", Fonts.Tahoma8, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "4X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			// P00 has the same eleven entries as p00. The P00, P01 and P02 keys differ from p00,
			// p01 and p02 only in the case of the first letter, so a rename or search must keep
			// the letter case to hit the right key. Like p00, P00 gets no FormatRow or border call
			// here.
			Rtf("P00", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "35X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "4X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P01 has the same entries as p01, with black in its first two columns and Maroon from
			// the 4X column on. The later calls for P01 pass 0 where p01 passes 1.
			Rtf("P01", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "35Y", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "4X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			// P02 has the same entries as p02. Its FormatRow and border numbers are 0 where p02
			// uses 1 or 2.
			Rtf("P02", "15X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "35Y", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "4X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Page-level calls come after all columns are registered. Their numeric arguments are
			// passed as they stand, and nothing else in this method reads them.
			MarginesInit(3, 5, 5, 2);
			Orientacja(true);
			Skala(100, 93);
			// Called explicitly through base with x04 and false. x04 is also the one x key whose
			// Rtf entries all pass false.
			base.SeparatorBeforeFirstColumn("x04",false);
			// The x keys are formatted with CourierNew10 and DarkSlateGray, while their Rtf
			// entries use Tahoma10. FormatRow for x01 passes 4, 0, 5, 4, 2, the largest first
			// number among the x keys.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// The 3 matches the three Rtf entries registered for x01. x01 is the only x key given
			// a TopBorder.
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// x02 and x03 get identical FormatRow arguments (0, 0, 5, 0, 0) and no border calls,
			// so any visual difference between them comes from their Rtf alignments.
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// x04 passes 1 as the first number, between x02/x03 (0) and x01 (4). Its bottom border
			// uses the same arguments as the one on x01.
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// Every p and P key is formatted with CourierNew12 and black, including the keys whose
			// Rtf entries are DarkBlue or Maroon. p21 passes 2 as the first number and p22 passes
			// 1.
			FormatRow("p21", 2, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
			// p25, p26, p01, p02 and p06 share the arguments 0, 0, 0, 1, 1.
			FormatRow("p25", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p26", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p01", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
			// P01 passes all zeros where p01 passes 0, 0, 0, 1, 1. P02 pairs with p02 the same
			// way.
			FormatRow("P01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("P02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			// p03 passes all zeros, like P01 and P02, while p04 and p05 below pass 2 in the last
			// two numbers.
			FormatRow("p03", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p04", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p05", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p06", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
			// In every TopBorder and BottomBorder call for the p and P keys, the 11 equals the
			// number of Rtf entries registered for that key. The fourth number is 2 for p21, p22,
			// p25, p26, p02 and p06, 1 for p01, p04 and p05, and 0 for P01, P02 and p03.
			TopBorder("p21", 0, 11, 1, 2, KnownColor.Black);
			BottomBorder("p21", 0, 11, 1, 2, 0, KnownColor.Black);
			TopBorder("p22", 0, 11, 1, 2, KnownColor.Black);
			BottomBorder("p22", 0, 11, 1, 2, 0, KnownColor.Black);
			TopBorder("p25", 0, 11, 1, 2, KnownColor.Black);
			BottomBorder("p25", 0, 11, 1, 2, 0, KnownColor.Black);
			TopBorder("p26", 0, 11, 1, 2, KnownColor.Black);
			// p26 and p06 are the only keys whose BottomBorder passes 2 as the first and last
			// numbers. Every other BottomBorder in this method passes 0 there.
			BottomBorder("p26", 2, 11, 1, 2, 2, KnownColor.Black);
			// p01 passes 1 in both border calls, where the otherwise identically laid-out p25 and
			// p02 pass 2.
			TopBorder("p01", 0, 11, 1, 1, KnownColor.Black);
			BottomBorder("p01", 0, 11, 1, 1, 0, KnownColor.Black);
			// P01, P02 and p03 pass 0 as the fourth number in both their top and bottom borders,
			// matching their all-zero FormatRow calls.
			TopBorder("P01", 0, 11, 1, 0, KnownColor.Black);
			BottomBorder("P01", 0, 11, 1, 0, 0, KnownColor.Black);
			TopBorder("p02", 0, 11, 1, 2, KnownColor.Black);
			BottomBorder("p02", 0, 11, 1, 2, 0, KnownColor.Black);
			TopBorder("P02", 0, 11, 1, 0, KnownColor.Black);
			BottomBorder("P02", 0, 11, 1, 0, 0, KnownColor.Black);
			TopBorder("p03", 0, 11, 1, 0, KnownColor.Black);
			BottomBorder("p03", 0, 11, 1, 0, 0, KnownColor.Black);
			// p04 and p05 use the same border arguments, so they differ only in the first
			// FormatRow number.
			TopBorder("p04", 0, 11, 1, 1, KnownColor.Black);
			BottomBorder("p04", 0, 11, 1, 1, 0, KnownColor.Black);
			TopBorder("p05", 0, 11, 1, 1, KnownColor.Black);
			BottomBorder("p05", 0, 11, 1, 1, 0, KnownColor.Black);
			TopBorder("p06", 0, 11, 1, 2, KnownColor.Black);
			// p06 ends the method with the same bottom border as p26.
			BottomBorder("p06", 2, 11, 1, 2, 2, KnownColor.Black);
		}
    }
}
