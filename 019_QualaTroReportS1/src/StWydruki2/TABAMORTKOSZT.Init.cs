/*
 * Defines the TABAMORTKOSZT report layout through inherited ReportBase calls, all made from the
 * single Init override below. Each Rtf call adds a cell definition to a row named by a string key.
 * The keys x00 to x04 take three CourierNew10 cells each. The keys p00 to p07 take sixteen to
 * eighteen Arial cells, and p03 and p04 carry numeric format patterns. After the cells come
 * page-level settings, then FormatRow, TopBorder and BottomBorder calls that refer back to the
 * same keys. Every key used in those later calls also appears among the Rtf calls.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
	public partial class TABAMORTKOSZT : ReportBase
	{
		#region Fonts
		/// <summary>
		/// Builds the whole layout in one pass with no input and no branching, so every run of Init
		/// makes the same definitions. It defines the cells first, grouped by key in ascending
		/// order, and ends with page and row-level settings.
		/// </summary>
		public override void Init()
		{
			// The second argument adds an int to a string, which C# evaluates as concatenation, so
			// 37 + "X" passes the string "37X". Every x key uses the numbers 37, 5 and 34 in that
			// order, totalling 76. The x rows therefore differ only in alignment and in the
			// boolean argument.
			Rtf("x00", 37 + "X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", 5 + "X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", 34 + "X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x01 centres all three cells, whereas x00 right-aligns all three; both pass true for
			// the boolean argument.
			Rtf("x01", 37 + "X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", 5 + "X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", 34 + "X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x02 and x03 mix alignments per cell: x02 goes Justify, Center, Right, and x03 goes
			// Justify, Center, Justify. The middle 5X cell is centred in both.
			Rtf("x02", 37 + "X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", 5 + "X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", 34 + "X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", 37 + "X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", 5 + "X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", 34 + "X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x04 is the only x key whose three cells all pass false for the boolean argument. It
			// is also the key later given SeparatorBeforeFirstColumn and its own bottom line.
			Rtf("x04", 37 + "X", Fonts.CourierNew10, Alignment.Justify, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", 5 + "X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", 34 + "X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// No call passes a column position, so a cell's place in its row can only come from
			// the order of calls sharing a key. Inserting, removing or moving one call shifts
			// every later cell of that key. p00 holds sixteen cells whose numbers add to 131; the
			// first is right-aligned and the rest left-aligned. Like x00, p00 gets no FormatRow or
			// border call below.
			Rtf("p00", 4 + "X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", 13 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", 11 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", 11 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", 11 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", 11 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", 11 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", 6 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", 3 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", 11 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", 2 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", 11 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", 2 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", 11 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", 2 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", 11 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 has sixteen cells summing to 104. A right-aligned 3X cell comes first, then
			// centred cells through the 6X one. These are followed by alternating 1X cells and 9X
			// or 10X cells, which pass false except for the last, which passes true.
			Rtf("p01", 3 + "X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", 10 + "X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", 10 + "X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", 10 + "X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", 10 + "X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", 10 + "X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", 4 + "X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", 6 + "X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", 10 + "X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", 9 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02 follows p01's shape but sums to 103. Its fourth cell is 9X instead of 10X, its
			// sixth 11X instead of 10X, and its twelfth 9X instead of 10X. Its second to fifth
			// cells are left-aligned rather than centred. The 9X cells after the 6X one are
			// centred and pass true, while the 1X cells between them pass false.
			Rtf("p02", 3 + "X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", 10 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", 10 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", 9 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", 10 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", 11 + "X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", 4 + "X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", 6 + "X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", 9 + "X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", 9 + "X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", 9 + "X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", 9 + "X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p03 and p04 both hold sixteen cells. Each starts with a 3X and a 9X cell, then a
			// block of pattern cells, then four pairs of a bold brown 1X cell followed by a
			// pattern cell. In p03 the first cell and the brown cells are the only ones passing
			// false.
			Rtf("p03", 3 + "X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", 9 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The text inside the braces has three sections separated by semicolons. Read as a
			// .NET custom numeric format, the first applies to positive values, the second (with
			// its leading minus) to negative ones, and the third to zero, so a zero value prints
			// as a single space instead of 0.00. The '0' placeholders force at least one integer
			// digit and exactly two decimals for non-zero values.
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Unlike its neighbours, '###0.##' shows at most two decimals and drops trailing
			// zeros, so 2.50 reads as 2.5 and 3 as 3. Zero again falls to the third section and
			// prints as a space.
			Rtf("p03", "{###0.##;-###0.##; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The bold brown 1X cells that alternate with pattern cells in p03 and p04 are the
			// only cells here whose first two colours differ, Brown then Black.
			Rtf("p03", 1 + "X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Brown, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", 1 + "X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Brown, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", 1 + "X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Brown, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", 1 + "X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Brown, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p04's first two cells switch to bold DarkGreen. Its first four pattern cells pass
			// false where p03's pass true.
			Rtf("p04", 3 + "X", Fonts.Arial8Bold, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p04", 9 + "X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// In the place where p03 has its sixth pattern cell, p04 puts a plain 3X justified
			// text cell. p04 therefore has five numeric patterns before the brown pairs instead of
			// six.
			Rtf("p04", 3 + "X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", 1 + "X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Brown, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", 1 + "X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Brown, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", 1 + "X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Brown, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", 1 + "X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Brown, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p05 and p06 each hold eighteen cells summing to 105: 3X, 9X, 8X, three 9X, 3X and
			// 5X, then five pairs of 1X and 9X. Only the first and last cells pass true. p05's
			// first cell is the only Arial7Bold cell in the file.
			Rtf("p05", 3 + "X", Fonts.Arial7Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", 9 + "X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", 8 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", 3 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", 5 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", 9 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p06 matches p05 in widths, alignments and booleans. It differs in making its first
			// cell Arial8Bold and its second bold DarkBlue.
			Rtf("p06", 3 + "X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", 9 + "X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", 8 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", 3 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", 5 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", 9 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p07 keeps p05's opening eight cells but follows them with four 1X/9X pairs, giving
			// sixteen cells summing to 95. Its first two cells are bold and black.
			Rtf("p07", 3 + "X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", 9 + "X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", 8 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", 3 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", 5 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", 9 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", 1 + "X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p07", 9 + "X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			#endregion Fonts
			// From here on the calls set page and row-level options rather than cells, and every
			// argument is a constant.
			MarginesInit(0, 5, 0, 0);
			Orientacja(true);
			Skala(100, 100);
			// SeparatorBeforeFirstColumn is called only for x04, and with false.
			SeparatorBeforeFirstColumn("x04", false);
			// Each FormatRow's fourth and fifth numbers reappear in the border calls for the same
			// key. TopBorder's fourth argument equals FormatRow's fourth, and BottomBorder's
			// fourth equals FormatRow's fifth; for x01 these are 4 and 2. This holds for every key
			// that has borders.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// The border span of 3 for x01 and x04 equals the three cells each x key defines. The
			// p keys use 16, which is the cell count of p01 to p04 and p07.
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);//Top line 00
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);//Bottom line 00
			// x02 and x03 pass zero for the first, fourth and fifth numbers and get no border
			// calls, unlike x01 and x04.
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);//Bottom line 02
			// The p keys pass CourierNew12 and Black here, although their cells were defined with
			// Arial fonts. The x keys pass CourierNew10 and DarkSlateGray, the same font and
			// colour as their cells.
			FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// p06 and p07 use 6 for the last two numbers where p03 to p05 use 2, and their border
			// calls repeat that 6.
			FormatRow("p06", 4, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p07", 4, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p01", 0, 16, 1, 3, KnownColor.Black);//Top line 01
			BottomBorder("p01", 0, 16, 1, 3, 0, KnownColor.Black);//Bottom line 01
			TopBorder("p02", 0, 16, 1, 3, KnownColor.Black);//Top line 02
			BottomBorder("p02", 0, 16, 1, 3, 0, KnownColor.Black);//Bottom line 02
			TopBorder("p03", 0, 16, 1, 2, KnownColor.Black);//Top line 03
			BottomBorder("p03", 0, 16, 1, 2, 0, KnownColor.Black);//Bottom line 03
			TopBorder("p04", 0, 16, 1, 2, KnownColor.Black);//Top line 04
			BottomBorder("p04", 0, 16, 1, 2, 0, KnownColor.Black);//Bottom line 04
			TopBorder("p05", 0, 16, 1, 2, KnownColor.Black);//Top line 05
			BottomBorder("p05", 0, 16, 1, 2, 0, KnownColor.Black);//Bottom line 05
			TopBorder("p06", 0, 16, 1, 6, KnownColor.Black);//Top line 06
			BottomBorder("p06", 0, 16, 1, 6, 0, KnownColor.Black);//Bottom line 06
			TopBorder("p07", 0, 16, 1, 6, KnownColor.Black);//Top line 07
			BottomBorder("p07", 0, 16, 1, 6, 0, KnownColor.Black);//Bottom line 07
		}
	}
}
