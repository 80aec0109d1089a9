/*
 * Sets up the MELDZIEN report layout by overriding ReportBase.Init. It first registers cell
 * definitions under short string row keys through repeated Rtf calls, one call per cell. Each call
 * gives a key, a format string, a font, an alignment, a flag and three KnownColor values. It then
 * makes page-level calls and applies row formatting, separators and borders by naming the same
 * keys again, so each later call only reaches the cells whose key is spelled exactly the same. All
 * work is done through inherited members; the method keeps no state of its own and returns
 * nothing.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.B1.BudzetMeldunki1
{
	public partial class MELDZIEN : ReportBase
	{
		/// <summary>
		/// Registers every cell before any FormatRow, TopBorder or BottomBorder call, so each
		/// formatting call names a key that already has cells.
		/// </summary>
		public override void Init()
		{
			// The x00 to x04 keys each get three cells with the format strings "37X", "5X" and
			// "43X", in that order, all in CourierNew10 with DarkSlateGray, DarkSlateGray, White
			// colours; the rows differ only in alignment and the flag.
			Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x01 repeats x00's three formats but left-aligns every cell instead of centring.
			Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x02 and x03 right-align the first cell and left-align the middle one. They differ
			// only in the third cell, which is centred here and right-aligned in x03.
			Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x04 is the only x key registered with the flag false on all three cells; x00 to x03
			// pass true throughout.
			Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// p00 defines the sixteen-cell sequence 26, 3, 15, 4, 4, 16, 5, 14, 12, 5, 6, 5, 6, 9,
			// 9, 9 (each followed by X). Keys p21, p22, p02, p03, p04 and p05 repeat it exactly.
			// The numbers total 148 (26+3+15+4+4+16+5+14+12+5+6+5+6+9+9+9). Moving a call within
			// one key re-pairs its widths with the alignments of that key only, and the keys no
			// longer line up.
			Rtf("p00", "26X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Only the second, fourth and fifth cells of p00 are not centred: the 3X cell is
			// right-aligned and the two 4X cells are left-aligned.
			Rtf("p00", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "16X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p21 uses the same sixteen formats as p00 but in Arial10, all left-aligned with the
			// flag true.
			Rtf("p21", "26X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "15X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "4X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "4X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "16X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "14X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "12X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p22 is registered call for call identically to p21; the two keys differ only in the
			// FormatRow call each gets further down.
			Rtf("p22", "26X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "15X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "4X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "4X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "16X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "14X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "12X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "9X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 departs from the shared sequence. Its cells carry Y and Z suffixes as well as X.
			// Its first thirteen numbers sum to 132 (29+3+17+4+4+16+5+17+15+5+6+5+6) rather than
			// the 121 of the same positions in p00. Its last three cells are a date pattern and
			// two numeric patterns instead of 9X cells.
			Rtf("p01", "29Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "17Z", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "16Z", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "17Z", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "15Z", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// From this cell on, p01's plain X cells are right-aligned, unlike the centred cells
			// at the same positions in p02.
			Rtf("p01", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Outside its leading "A", this string is the standard .NET custom date pattern for a
			// four-digit year, two-digit month and two-digit day joined by hyphens. It is the only
			// Arial10 cell in p01 apart from the two numeric ones that follow.
			Rtf("p01", "Ayyyy-MM-dd", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Inside the braces are three sections split by semicolons. In .NET custom numeric
			// format syntax these format positive, negative and zero values in turn, with two
			// decimals, digit groups separated by spaces, and a single space in place of zero. The
			// next line registers the same string a second time, giving p01 two such right-aligned
			// cells.
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02 takes p00's sixteen formats but in Arial10, with the same alignment pattern: the
			// 3X cell is right-aligned, the two 4X cells are left-aligned and the rest are
			// centred.
			Rtf("p02", "26X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "15X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "4X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "4X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "16X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "5X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "14X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "12X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "5X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "6X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "5X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "6X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "9X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "9X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "9X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// In p03 only the first cell uses Arial10Bold; all sixteen cells are centred. The flag
			// is false for the first twelve cells and true for the last four.
			Rtf("p03", "26X", Fonts.Arial10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "3X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "15X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "4X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "4X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "16X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "5X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "14X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "12X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "5X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "6X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "5X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The switch from false to true at the 6X cell is the same point in p03, p04 and p05's
			// right-aligned tail; p04 below mirrors p03 apart from the bold first cell.
			Rtf("p03", "6X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "9X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "9X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "9X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p04 matches p03 cell for cell except that its first cell uses plain Arial10.
			Rtf("p04", "26X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "15X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "4X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "4X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "16X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "5X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "14X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "12X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "5X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "6X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "5X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "6X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "9X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "9X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "9X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p05 returns to Arial9. Its first seven cells are centred with the flag false.
			Rtf("p05", "26X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "15X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "16X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// From the 14X cell onward p05 passes true, and from the first 5X cell onward it also
			// right-aligns. This gives the last seven cells a right-aligned, flagged tail.
			Rtf("p05", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// u00 and U00 are each registered with three cells whose numbers, 15, 1 and 116, sum
			// to 132, the same total as the first thirteen p01 cells.
			Rtf("u00", "15X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("u00", "1X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("u00", "116X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// u01 and u02 share the same three Arial8 definitions, with the flag false on each.
			// The last cell uses a Y suffix and 110 instead of u00's 116X.
			Rtf("u01", "15X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("u01", "1X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("u01", "110Y", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("u02", "15X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("u02", "1X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("u02", "110Y", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// U00 repeats u00 exactly, and U01 below repeats u01. The upper- and lower-case keys
			// are written as separate strings in every call here.
			Rtf("U00", "15X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("U00", "1X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("U00", "116X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("U01", "15X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("U01", "1X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("U01", "110Y", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Page-level calls, made once after all cells exist; both Rozmiar arguments are zero.
			Rozmiar(0, 0);
			Orientacja(true);
			// Of the x keys, only x04 gets a SeparatorBeforeFirstColumn call, and its argument is
			// false.
			SeparatorBeforeFirstColumn("x04", false);
			// x01 and x04 use non-zero values in the first and last integer positions. x02 and x03
			// are called with identical arguments, and x00 gets no FormatRow call at all.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// The second integer, 3, equals the number of cells registered for each x key. The
			// p-row calls use 16, matching their sixteen cells. Adding or removing cells in Rtf
			// breaks that match.
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			// x01 gets both a top and a bottom border call; x04 gets only the bottom one further
			// down, and x02 and x03 get neither.
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// x04's FormatRow differs from x01's only in the first integer, 1 instead of 4.
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// p05 is the only p key given SeparatorBeforeFirstColumn. All six u and U keys receive
			// it too, each with false.
			SeparatorBeforeFirstColumn("p05", false);
			SeparatorBeforeFirstColumn("u00", false);
			SeparatorBeforeFirstColumn("u01", false);
			SeparatorBeforeFirstColumn("u02", false);
			SeparatorBeforeFirstColumn("U00", false);
			SeparatorBeforeFirstColumn("U01", false);
			// All p rows use CourierNew12 and Black here, although their cells were registered in
			// Arial fonts. Only the first integer varies: 2, 1, 0, 1, 2, 1, 4 for p21, p22, p01,
			// p02, p03, p04 and p05. p00 gets no FormatRow call.
			FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p03", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p04", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// p21 and p22 pass 2 in the third integer of both their top and bottom border calls.
			// The other p keys pass 0 on top and 1 on the bottom.
			TopBorder("p21", 0, 16, 2, 2, KnownColor.Black);
			BottomBorder("p21", 0, 16, 2, 2, 0, KnownColor.Black);
			TopBorder("p22", 0, 16, 2, 2, KnownColor.Black);
			BottomBorder("p22", 0, 16, 2, 2, 0, KnownColor.Black);
			// p01 to p05 follow one pattern: top border with 0 in the third position, bottom
			// border with 1, and both span 16.
			TopBorder("p01", 0, 16, 0, 2, KnownColor.Black);
			BottomBorder("p01", 0, 16, 1, 2, 0, KnownColor.Black);
			TopBorder("p02", 0, 16, 0, 2, KnownColor.Black);
			BottomBorder("p02", 0, 16, 1, 2, 0, KnownColor.Black);
			TopBorder("p03", 0, 16, 0, 2, KnownColor.Black);
			BottomBorder("p03", 0, 16, 1, 2, 0, KnownColor.Black);
			TopBorder("p04", 0, 16, 0, 2, KnownColor.Black);
			BottomBorder("p04", 0, 16, 1, 2, 0, KnownColor.Black);
			TopBorder("p05", 0, 16, 0, 2, KnownColor.Black);
			// p05's bottom border is the only p-row border whose first integer is 8 rather than 0.
			BottomBorder("p05", 8, 16, 1, 2, 0, KnownColor.Black);
			// u01 and U01 are formatted identically. u00 and U00 get no FormatRow or border calls,
			// only the separator setting.
			FormatRow("u01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("u01", 0, 3, 0, 2, KnownColor.Black);
			// The last integer, 15, is non-zero only for u01 and U01. It equals the number in the
			// first cell's format, "15X", registered for both keys.
			BottomBorder("u01", 0, 3, 1, 2, 15, KnownColor.Black);
			// U01 gets the same three calls as u01, in the same order, so the two keys stay
			// formatted alike.
			FormatRow("U01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("U01", 0, 3, 0, 2, KnownColor.Black);
			BottomBorder("U01", 0, 3, 1, 2, 15, KnownColor.Black);
			// u02 gets FormatRow with 0 as its first integer and, unlike u01, no TopBorder or
			// BottomBorder call. This is the last call Init makes.
			FormatRow("u02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
		}
	}
}
