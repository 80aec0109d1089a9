/*
 * Sets up one report's layout inside Init by calling inherited helpers in a fixed sequence. A long
 * run of Rtf calls comes first; each gives one cell of a row key its width or number pattern,
 * font, alignment, a boolean flag and three colours. The page-setup calls follow, and then
 * FormatRow, TopBorder and BottomBorder calls for each key. The keys form families: x00–x04 in
 * Courier New 10 and dark slate grey, p00–p04 and p21–p24 with thirteen cells each, w00–w03 and
 * w21–w24 mostly with twenty-three, and the upper-case P00, P01, W00 and W01. Calls for one key
 * sit together and identical calls repeat, so only a call's place within its group tells the
 * repeats apart.
 */
using System.Drawing;
using QualaTro.Algor;
 
namespace QualaTro.Report.B1.BudzetObiekt2
{
  public partial class BUDZETOBIEKT7: ReportBase
  {
    /// <summary>
    /// The body only issues configuration calls with fixed arguments. It reads no input and returns
    /// nothing. The number of cells each key gets in the first part matches the numbers passed to
    /// the border calls at the end: 3 for the x keys, 13 for the p keys and 23 for the w keys.
    /// </summary>
    public override void Init()
    { 
 		// The x group uses Courier New 10 throughout, with DarkSlateGray in the first two colour
 		// slots and White in the third. Each x key gets three cells, and in x00 all three are
 		// left-aligned and flagged true.
 		Rtf("x00", "37X", Fonts.CourierNew10, Alignment.LLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		// The 5X middle cell is the narrowest cell in every x key.
		Rtf("x00", "5X", Fonts.CourierNew10, Alignment.LLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		Rtf("x00", "43X", Fonts.CourierNew10, Alignment.LLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		// x01 repeats x00's widths, fonts and flags but centres all three cells. It is also the
		// only x key whose later FormatRow call uses 4 as both its first and fourth values.
		Rtf("x01", "37X", Fonts.CourierNew10, Alignment.CCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		Rtf("x01", "5X", Fonts.CourierNew10, Alignment.CCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		Rtf("x01", "43X", Fonts.CourierNew10, Alignment.CCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		// From x02 on, the third cell changes from "43X" to "39Z". So x02, x03 and x04 share the
		// shape 37X, 5X, 39Z, while x00 and x01 share 37X, 5X, 43X. In x02 the alignment runs
		// right, centre, left.
		Rtf("x02", "37X", Fonts.CourierNew10, Alignment.RRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		Rtf("x02", "5X", Fonts.CourierNew10, Alignment.CCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		// "39Z" is the only Z-suffixed width in this method. It appears only in x02, x03 and x04.
		Rtf("x02", "39Z", Fonts.CourierNew10, Alignment.LLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		// x03 keeps the x02 widths but right-aligns both outer cells, and the narrow middle cell
		// stays centred.
		Rtf("x03", "37X", Fonts.CourierNew10, Alignment.RRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		Rtf("x03", "5X", Fonts.CourierNew10, Alignment.CCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		Rtf("x03", "39Z", Fonts.CourierNew10, Alignment.RRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		// x04 is the only x key whose three cells all pass false for the boolean flag. It is also
		// the first key named in a SeparatorBeforeFirstColumn call, and it gets its own FormatRow
		// and BottomBorder further down.
		Rtf("x04", "37X", Fonts.CourierNew10, Alignment.RRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		Rtf("x04", "5X", Fonts.CourierNew10, Alignment.LLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		Rtf("x04", "39Z", Fonts.CourierNew10, Alignment.LLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		// p00 opens the p family with thirteen cells, all left-aligned and flagged true. The
		// widths are 4X, 18X, 29X, 11X, 11X, 9X, 1X and six 10X, and p21 to p24 reuse them with
		// small changes. p00 itself gets no FormatRow or border call later.
		Rtf("p00", "4X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p00", "18X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p00", "29X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The two 11X cells in a row are the only Arial 7 cells in p00; every other p00 cell is
		// Arial 8.
		Rtf("p00", "11X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p00", "11X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// This 9X cell is flagged true in p00. It is the one cell where p00 and its upper-case
		// copy P00 differ.
		Rtf("p00", "9X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The single-unit 1X cell sits between the 9X cell and the run of six 10X cells. The same
		// seventh-position 1X slot recurs in P00 and in p21 to p24.
		Rtf("p00", "1X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p00", "10X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p00", "10X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p00", "10X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p00", "10X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p00", "10X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p00", "10X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// p21 to p24 switch to Arial 9 and centre every cell. Apart from p21's fourth cell they
		// share the same widths. What changes between them is which cells carry true or false and
		// which edges later get borders.
		Rtf("p21", "4X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p21", "18X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p21", "29X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// p21's fourth cell is 10X in Arial 9 Bold. p22, p23 and p24 put an 11X cell in plain
		// Arial 9 in that slot, so this is the only bold cell in p21 to p24.
		Rtf("p21", "10X", Fonts.Arial9Bold, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p21", "11X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// In p21 the flag is false for the 9X cell, the 1X cell and the first three 10X cells. It
		// is true for the five leading cells and the final three 10X cells.
		Rtf("p21", "9X", Fonts.Arial9, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p21", "1X", Fonts.Arial9, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p21", "10X", Fonts.Arial9, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p21", "10X", Fonts.Arial9, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p21", "10X", Fonts.Arial9, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// These last three 10X cells of p21 are flagged true, so the row ends with three cells set
		// like its leading ones.
		Rtf("p21", "10X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p21", "10X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p21", "10X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// p22 repeats p21's cells except in two places. Its fourth cell is plain 11X, and among
		// the six 10X cells only the second and third are false.
		Rtf("p22", "4X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p22", "18X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p22", "29X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p22", "11X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p22", "11X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The 9X and 1X pair is flagged false in p21, p22 and p23. p24 keeps 9X false but sets 1X
		// true.
		Rtf("p22", "9X", Fonts.Arial9, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p22", "1X", Fonts.Arial9, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The first 10X cell of p22 is flagged true and the next two are false. Across the six 10X
		// cells the flags run true, false, false, true, true, true.
		Rtf("p22", "10X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p22", "10X", Fonts.Arial9, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p22", "10X", Fonts.Arial9, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p22", "10X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p22", "10X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p22", "10X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// p23's cell list is identical to p22's, call for call. The two keys differ only in their
		// FormatRow first value (1 for p23, 0 for p22) and in their borders: p23's top and bottom
		// borders both use 5 and 11, where p22's use 0 and 13.
		Rtf("p23", "4X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p23", "18X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p23", "29X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p23", "11X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p23", "11X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p23", "9X", Fonts.Arial9, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p23", "1X", Fonts.Arial9, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p23", "10X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p23", "10X", Fonts.Arial9, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p23", "10X", Fonts.Arial9, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p23", "10X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p23", "10X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p23", "10X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// p24 has the same widths as p22 and p23 but flags every cell true except the 9X cell.
		Rtf("p24", "4X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p24", "18X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p24", "29X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p24", "11X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p24", "11X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p24", "9X", Fonts.Arial9, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// This 1X cell is flagged true in p24. It is the one place among p21 to p24 where the 1X
		// cell is not false.
		Rtf("p24", "1X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p24", "10X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p24", "10X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p24", "10X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p24", "10X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p24", "10X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p24", "10X", Fonts.Arial9, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// p01 gives its second, third and fifth cells a Y suffix (18Y, 29Y, 12Y). In place of the
		// six 10X cells of the heading keys it ends with seven numeric cells, so it still has
		// thirteen cells.
		Rtf("p01", "4X", Fonts.Arial9, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The Y suffix appears only in the keys that carry number patterns: p01 to p04, P01, w02
		// and w03. Keys without number patterns use only X widths (plus Z in the x group).
		Rtf("p01", "18Y", Fonts.Arial9, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "29Y", Fonts.Arial9, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The fourth cell is Arial 8 Bold and right-aligned in p01 and p02. In p03 and p04 the
		// same slot becomes centred and red.
		Rtf("p01", "10X", Fonts.Arial8Bold, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// This 12Y cell in Arial 7 is the only Arial 7 cell among p01 to p04. p02, p03 and p04 put
		// a 12X cell in Arial 9 in this slot.
		Rtf("p01", "12Y", Fonts.Arial7, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The narrow 1X cell is flagged false in each of p01, p02, p03, p04 and P01.
		Rtf("p01", "1X", Fonts.Arial9, Alignment.RRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The seven trailing cells take a pattern with three semicolon-separated sections inside
		// braces. Read as .NET custom numeric format sections, these are positive, negative and
		// zero. So 1234567.5 shows as "1 234 567.50", -1234567.5 as "-1 234 567.50", and zero as a
		// single space rather than "0.00".
		Rtf("p01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// p02 flags its first four cells false. Its second cell, 18Y, is right-aligned, where p01
		// left-aligns the same width.
		Rtf("p02", "4X", Fonts.Arial9, Alignment.LLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "18Y", Fonts.Arial9, Alignment.RRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "29Y", Fonts.Arial9, Alignment.LLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "10X", Fonts.Arial8Bold, Alignment.RRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// This 12X cell is the first cell of p02 flagged true.
		Rtf("p02", "12X", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "1X", Fonts.Arial9, Alignment.RRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// p02's numeric cells use the single-section pattern with no braces. It has no zero
		// section, so zero is not turned into a blank the way the sectioned pattern in p01 does
		// it.
		Rtf("p02", "### ### ##0.00", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "### ### ##0.00", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "### ### ##0.00", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "### ### ##0.00", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "### ### ##0.00", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "### ### ##0.00", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "### ### ##0.00", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// p03's first three cells use p02's alignment (left, right, left) but p01's flags (all
		// true).
		Rtf("p03", "4X", Fonts.Arial9, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "18Y", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "29Y", Fonts.Arial9, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The fourth cell of p03 and p04 is the only place in the p family where Red replaces
		// Black in the first two colour slots. It is also centred and flagged false.
		Rtf("p03", "10X", Fonts.Arial8Bold, Alignment.CCenter, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
		// p03's 12X cell is flagged true, as in p02.
		Rtf("p03", "12X", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "1X", Fonts.Arial9, Alignment.RRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "### ### ##0.00", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "### ### ##0.00", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "### ### ##0.00", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "### ### ##0.00", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "### ### ##0.00", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "### ### ##0.00", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "### ### ##0.00", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// p04 flags its first six cells false, including the red fourth cell, the 12X cell and the
		// 1X cell.
		Rtf("p04", "4X", Fonts.Arial9, Alignment.LLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p04", "18Y", Fonts.Arial9, Alignment.RRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p04", "29Y", Fonts.Arial9, Alignment.LLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p04", "10X", Fonts.Arial8Bold, Alignment.CCenter, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("p04", "12X", Fonts.Arial9, Alignment.RRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p04", "1X", Fonts.Arial9, Alignment.RRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p04", "### ### ##0.00", Fonts.Arial9, Alignment.RRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p04", "### ### ##0.00", Fonts.Arial9, Alignment.RRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p04", "### ### ##0.00", Fonts.Arial9, Alignment.RRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// Across p04's seven numeric cells the flags run false, false, false, true, false, true,
		// true.
		Rtf("p04", "### ### ##0.00", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The last three cells of p04 use Arial 9 Bold, the only bold numeric cells in the p
		// family. The first of them is left-aligned even though it carries a number pattern; the
		// other two are right-aligned.
		Rtf("p04", "### ### ##0.00", Fonts.Arial9Bold, Alignment.LLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p04", "### ### ##0.00", Fonts.Arial9Bold, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// p04 ends with the sectioned pattern, so its final cell blanks zero as p01 and P01 do.
		// The six numeric cells before it use the plain pattern.
		Rtf("p04", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial9Bold, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// P00 is registered under an upper-case key separate from p00 and copies it cell for cell,
		// except that the 9X cell here is flagged false.
		Rtf("P00", "4X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P00", "18X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P00", "29X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P00", "11X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P00", "11X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// This false flag on the 9X cell is the single difference from the p00 list.
		Rtf("P00", "9X", Fonts.Arial8, Alignment.LLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P00", "1X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P00", "10X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P00", "10X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P00", "10X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P00", "10X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P00", "10X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P00", "10X", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// P01 copies p01 exactly: same widths, fonts, alignment, flags and sectioned numeric
		// pattern. Its FormatRow first value is 0 where p01 has 1, and its borders match p01's.
		Rtf("P01", "4X", Fonts.Arial9, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P01", "18Y", Fonts.Arial9, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P01", "29Y", Fonts.Arial9, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P01", "10X", Fonts.Arial8Bold, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The 12Y cell in Arial 7 carries over from p01 unchanged.
		Rtf("P01", "12Y", Fonts.Arial7, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P01", "1X", Fonts.Arial9, Alignment.RRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("P01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial9, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// w00 opens the w family with twenty-three Arial 7 cells, all left-aligned and flagged
		// true. Five of them pass an empty string instead of a width: the fifth, tenth,
		// thirteenth, sixteenth and twenty-first. Those are the positions where w21 to w24 and w01
		// place their 1X cells.
		Rtf("w00", "11X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w00", "13X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// This empty width holds the fifth position, which keeps w00's cell positions in step with
		// the 1X slots of the w keys registered later.
		Rtf("w00", "", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w00", "", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// 8X appears once in w00, W00 and each of w21 to w24, always as the eleventh cell.
		Rtf("w00", "8X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w00", "", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w00", "6X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w00", "", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w00", "6X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w00", "", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// w21 to w24 use Arial 8 and centre every cell. In w21 only the first two cells (11X and
		// 13X) and the last 7X cell are flagged true; the 1X cells and all the inner widths are
		// false.
		Rtf("w21", "11X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w21", "13X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w21", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w21", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The 1X cells in w21 fill the slots left empty in w00. They are flagged false in every w
		// and W key that has them.
		Rtf("w21", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w21", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w21", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w21", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w21", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w21", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The eleventh cell, 8X, is wider than every other cell after the 13X cell in this key.
		Rtf("w21", "8X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w21", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w21", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w21", "6X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w21", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w21", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w21", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w21", "6X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w21", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w21", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w21", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w21", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The last cell of w21 is flagged true, matching its first two cells.
		Rtf("w21", "7X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// w22 matches w21 in widths and flags. Its only difference is the thirteenth cell, a 1X
		// cell in Arial 8 Bold.
		Rtf("w22", "11X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "13X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "8X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// This bold 1X cell is the only bold cell in w22.
		Rtf("w22", "1X", Fonts.Arial8Bold, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "6X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "6X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w22", "7X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// w23 keeps the same widths but makes the 1X cells at the fifth, tenth, sixteenth and
		// twenty-first positions bold, while the thirteenth stays plain. It flags six cells true:
		// the first two, the seventh, the twelfth, the eighteenth and the last.
		Rtf("w23", "11X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w23", "13X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w23", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w23", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// This is the first of the four bold 1X cells in w23.
		Rtf("w23", "1X", Fonts.Arial8Bold, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w23", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// In w23 this seventh cell is flagged true, while the other three 7X cells in its run of
		// four are false.
		Rtf("w23", "7X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w23", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w23", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w23", "1X", Fonts.Arial8Bold, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w23", "8X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// In w23 the twelfth cell, the 7X after the 8X cell, is flagged true.
		Rtf("w23", "7X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w23", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w23", "6X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w23", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w23", "1X", Fonts.Arial8Bold, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w23", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// In w23 the eighteenth cell, a 6X, is flagged true.
		Rtf("w23", "6X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w23", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w23", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w23", "1X", Fonts.Arial8Bold, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w23", "7X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w23", "7X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// w24 flags every cell true except its five 1X cells, which stay false. Its FormatRow
		// first value, 4, is the highest among the w keys and is shared only with w02.
		Rtf("w24", "11X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "13X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "7X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "7X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// In w24 the 1X cells are the only cells flagged false.
		Rtf("w24", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "7X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "7X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "7X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "7X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "8X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "7X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "6X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "7X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "7X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "6X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "7X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "7X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "7X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w24", "7X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// w01 keeps the leading 11X and 13X cells and the five 1X cells. It puts the sectioned
		// numeric pattern in all sixteen remaining slots, so it totals twenty-three cells.
		Rtf("w01", "11X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w01", "13X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The sixteen numeric cells of w01 and W01 blank zero. Split by the 1X cells, they come in
		// runs of two, four, two, two, four and two.
		Rtf("w01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The 1X cells here are centred and flagged false, as in w21 to w24.
		Rtf("w01", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w01", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w01", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w01", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w01", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// w02 has only twelve cells and does not start with 11X and 13X. It opens with 18Y
		// right-aligned and 30Y left-aligned, both flagged false. Then come a bold 11X cell, a 7X
		// cell, a 1X cell and seven numeric cells: the shape of p02 without its 4X cell.
		Rtf("w02", "18Y", Fonts.Arial8, Alignment.RRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w02", "30Y", Fonts.Arial8, Alignment.LLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The third cell, 11X in Arial 8 Bold, is right-aligned and flagged false, like the bold
		// 10X cell of p02.
		Rtf("w02", "11X", Fonts.Arial8Bold, Alignment.RRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The 7X cell is the only cell before the numeric run of w02 that is flagged true.
		Rtf("w02", "7X", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w02", "1X", Fonts.Arial8, Alignment.RRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// w02's seven numeric cells use the plain pattern with no zero section, and all are
		// flagged true.
		Rtf("w02", "### ### ##0.00", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w02", "### ### ##0.00", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w02", "### ### ##0.00", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w02", "### ### ##0.00", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w02", "### ### ##0.00", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w02", "### ### ##0.00", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w02", "### ### ##0.00", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// w03 flags its first two cells true where w02 has them false, in the same way p03 differs
		// from p02 in its leading cells.
		Rtf("w03", "18Y", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w03", "30Y", Fonts.Arial8, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// Like the fourth cell of p03, this cell has Red in the first two colour slots and is
		// centred and flagged false. It is the only red cell in the w family.
		Rtf("w03", "11X", Fonts.Arial8Bold, Alignment.CCenter, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
		// w03's 7X cell is flagged true, as in w02.
		Rtf("w03", "7X", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w03", "1X", Fonts.Arial8, Alignment.RRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w03", "### ### ##0.00", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w03", "### ### ##0.00", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w03", "### ### ##0.00", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w03", "### ### ##0.00", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w03", "### ### ##0.00", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w03", "### ### ##0.00", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("w03", "### ### ##0.00", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// W00 repeats w00 call for call under an upper-case key, including the five empty width
		// strings. Unlike P00 against p00, no flag differs.
		Rtf("W00", "11X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "13X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// This empty width keeps W00's fifth position matching the 1X slot of W01.
		Rtf("W00", "", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "8X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "6X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "6X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W00", "7X", Fonts.Arial7, Alignment.LLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// W01 repeats w01 call for call. Later its FormatRow first value is 0 where w01's is 1,
		// and its bottom border starts at 1 where w01's starts at 0.
		Rtf("W01", "11X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W01", "13X", Fonts.Arial8, Alignment.CCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// This is the same sectioned pattern as in w01, so zero shows as a single space here too.
		Rtf("W01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W01", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W01", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W01", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W01", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W01", "1X", Fonts.Arial8, Alignment.CCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("W01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// This is the last cell definition. Everything after it sets page options and per-key row
		// formatting.
		Rtf("W01", "{### ### ##0.00;-### ### ##0.00; }", Fonts.Arial8, Alignment.RRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      //// Rozmiar
      Rozmiar(0, 0);
      //// Marginesy
      MarginesInit(0, 5, 5, 2);
      // The page-setup calls sit between the cell definitions and the row formatting. Each takes
      // fixed values that do not depend on any cell registered above.
      Orientacja(true);
      // Both arguments are 100.
      Skala(100, 100);
      //// Headery i Footery
      SeparatorBeforeFirstColumn("x04", false);
      // FormatRow takes a key, five integers, a font and a colour. For x01 the integers are 4, 0,
      // 5, 4, 2. The third value, 5, is shared by every x key, while every p and w key uses 0
      // there.
      FormatRow("x01", 4, 0, 5, 4, 2, Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
      // x01's top border passes 4 as its fourth number, where every other TopBorder call here
      // passes 2. Its range of 0 to 3 matches the three cells each x key received.
      TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
      // x01 and x04 get identical bottom borders. x02 and x03 get no border calls, and x00 gets
      // neither a FormatRow nor a border call, as is also true of p00, P00, w00 and W00.
      BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      // x02 and x03 have identical FormatRow arguments, zero everywhere except the third value.
      FormatRow("x02", 0, 0, 5, 0, 0, Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x03", 0, 0, 5, 0, 0, Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
      // x04's formatting differs from that of x02 and x03 in its first and fifth values, 1 and 2.
      FormatRow("x04", 1, 0, 5, 0, 2, Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
      BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      // This second and last separator setting applies to p04.
      SeparatorBeforeFirstColumn("p04", false);
      // Every p, P, w and W FormatRow call passes Courier New 12 and Black, even though the cells
      // for these keys were registered with Arial fonts. Their second to fifth integers are always
      // 0, 0, 1 and 2, and only the first varies.
      FormatRow("p21", 4, 0, 0, 1, 2, Algor.Fonts.CourierNew12, KnownColor.Black);
      // Among the p-family keys, only p22 and P01 take 0 as the first value.
      FormatRow("p22", 0, 0, 0, 1, 2, Algor.Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p23", 1, 0, 0, 1, 2, Algor.Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p24", 1, 0, 0, 1, 2, Algor.Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p01", 1, 0, 0, 1, 2, Algor.Fonts.CourierNew12, KnownColor.Black);
      // p02 takes 4 as its first value, the same as p21. p01, p03, p04, p23 and p24 take 1.
      FormatRow("p02", 4, 0, 0, 1, 2, Algor.Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p03", 1, 0, 0, 1, 2, Algor.Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p04", 1, 0, 0, 1, 2, Algor.Fonts.CourierNew12, KnownColor.Black);
      // Most p borders span 0 to 13, and 13 is the number of cells each p key received above. Only
      // p21's bottom edge, p23's two edges and the bottom edges of p01, p03, p04 and P01 use other
      // ranges.
      TopBorder("p21", 0, 13, 1, 2, KnownColor.Black);
      // p21's bottom edge runs from 5 to 11 while its top edge spans 0 to 13.
      BottomBorder("p21", 5, 11, 1, 2, 0, KnownColor.Black);
      // p22 uses the full 0 to 13 range on both edges with 0 as the sixth argument, the same
      // border pair as p24 and p02.
      TopBorder("p22", 0, 13, 1, 2, KnownColor.Black);
      BottomBorder("p22", 0, 13, 1, 2, 0, KnownColor.Black);
      // p23 is the only key whose top and bottom borders both use the 5 to 11 range, which matches
      // the bottom range of p21.
      TopBorder("p23", 5, 11, 1, 2, KnownColor.Black);
      BottomBorder("p23", 5, 11, 1, 2, 0, KnownColor.Black);
      // p24's borders repeat those of p22.
      TopBorder("p24", 0, 13, 1, 2, KnownColor.Black);
      BottomBorder("p24", 0, 13, 1, 2, 0, KnownColor.Black);
      // p01 and p03 share the same border pair: the top spans 0 to 13, and the bottom runs from 1
      // to 13 with 15 as its sixth argument.
      TopBorder("p01", 0, 13, 1, 2, KnownColor.Black);
      // The sixth argument is 15 only on the bottom borders of p01, p03, P01, w01, w03 and W01.
      // Every other BottomBorder call passes 0.
      BottomBorder("p01", 1, 13, 1, 2, 15, KnownColor.Black);
      // p02 keeps the full range on both edges with 0 as the sixth argument.
      TopBorder("p02", 0, 13, 1, 2, KnownColor.Black);
      BottomBorder("p02", 0, 13, 1, 2, 0, KnownColor.Black);
      TopBorder("p03", 0, 13, 1, 2, KnownColor.Black);
      // p03's bottom border repeats p01's, including the start of 1 and the 15.
      BottomBorder("p03", 1, 13, 1, 2, 15, KnownColor.Black);
      TopBorder("p04", 0, 13, 1, 2, KnownColor.Black);
      // p04's bottom border starts at 10, the highest start used by any border here. Read as a
      // zero-based cell position, 10 is the first of p04's three Arial 9 Bold cells.
      BottomBorder("p04", 10, 13, 1, 2, 0, KnownColor.Black);
      // P01 takes 0 as its first value where p01 takes 1. Its top and bottom borders below repeat
      // p01's.
      FormatRow("P01", 0, 0, 0, 1, 2, Algor.Fonts.CourierNew12, KnownColor.Black);
      TopBorder("P01", 0, 13, 1, 2, KnownColor.Black);
      BottomBorder("P01", 1, 13, 1, 2, 15, KnownColor.Black);
      // The w keys use the same FormatRow shape. The first value is 2 for w21 and w23, 0 for w22,
      // 4 for w24 and w02, and 1 for w01 and w03.
      FormatRow("w21", 2, 0, 0, 1, 2, Algor.Fonts.CourierNew12, KnownColor.Black);
      FormatRow("w22", 0, 0, 0, 1, 2, Algor.Fonts.CourierNew12, KnownColor.Black);
      FormatRow("w23", 2, 0, 0, 1, 2, Algor.Fonts.CourierNew12, KnownColor.Black);
      FormatRow("w24", 4, 0, 0, 1, 2, Algor.Fonts.CourierNew12, KnownColor.Black);
      FormatRow("w01", 1, 0, 0, 1, 2, Algor.Fonts.CourierNew12, KnownColor.Black);
      FormatRow("w02", 4, 0, 0, 1, 2, Algor.Fonts.CourierNew12, KnownColor.Black);
      FormatRow("w03", 1, 0, 0, 1, 2, Algor.Fonts.CourierNew12, KnownColor.Black);
      // The w borders use 23 as their upper value, the number of cells in w00, W00, w21 to w24,
      // w01 and W01.
      TopBorder("w21", 0, 23, 1, 2, KnownColor.Black);
      BottomBorder("w21", 0, 23, 1, 2, 0, KnownColor.Black);
      // w22's border pair is identical to w21's.
      TopBorder("w22", 0, 23, 1, 2, KnownColor.Black);
      BottomBorder("w22", 0, 23, 1, 2, 0, KnownColor.Black);
      // w23 and w24 start their top borders at 2 rather than 0, and their bottom borders keep the
      // full 0 to 23 range. Read as a zero-based cell position, 2 is the cell right after the 11X
      // and 13X cells.
      TopBorder("w23", 2, 23, 1, 2, KnownColor.Black);
      BottomBorder("w23", 0, 23, 1, 2, 0, KnownColor.Black);
      // w24's border pair repeats w23's.
      TopBorder("w24", 2, 23, 1, 2, KnownColor.Black);
      BottomBorder("w24", 0, 23, 1, 2, 0, KnownColor.Black);
      TopBorder("w01", 0, 23, 1, 2, KnownColor.Black);
      // w01's bottom border passes 15 but starts at 0. p01, p03, P01, w03 and W01 pair the 15 with
      // a start of 1.
      BottomBorder("w01", 0, 23, 1, 2, 15, KnownColor.Black);
      // w02 uses the full 0 to 23 range on both edges with 0 as the sixth argument, as w21 and w22
      // do.
      TopBorder("w02", 0, 23, 1, 2, KnownColor.Black);
      BottomBorder("w02", 0, 23, 1, 2, 0, KnownColor.Black);
      TopBorder("w03", 0, 23, 1, 2, KnownColor.Black);
      // w03 pairs a start of 1 with 15, as p03 does.
      BottomBorder("w03", 1, 23, 1, 2, 15, KnownColor.Black);
      // W01 takes 0 as its first value where w01 takes 1.
      FormatRow("W01", 0, 0, 0, 1, 2, Algor.Fonts.CourierNew12, KnownColor.Black);
      TopBorder("W01", 0, 23, 1, 2, KnownColor.Black);
      // W01's bottom border starts at 1 where w01's starts at 0. This is the final call, so Init
      // makes no further changes to any of the keys configured above.
      BottomBorder("W01", 1, 23, 1, 2, 15, KnownColor.Black);
    }
  }
}
