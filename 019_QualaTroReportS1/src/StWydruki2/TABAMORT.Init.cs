/*
 * Sets up the fixed layout of the TABAMORT report in one pass with no data read or computed. Init
 * first registers the cells of rows keyed x00 to x04 and p00 to p07, one Rtf call per cell, each
 * giving a token or format string, a font, an alignment, a flag and three colors. It then makes
 * three calls that take no row key, followed by per-row formatting, separator and border calls
 * that name those same keys again. Within this method the key strings are the only link between
 * the cell definitions and the row-level calls, so a renamed key has to change in both places.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
  public partial class TABAMORT : ReportBase
  {

    #region Overrides of ReportBase
    
    /// <summary>
    /// Takes no arguments and returns nothing, so its whole effect comes through the inherited
    /// calls it makes, in the order written: every Rtf registration first, then the settings and
    /// row calls that refer back to the registered keys.
    /// </summary>
    public override void Init()
    {
    // Each x row registers three cells with the tokens 37X, 5X and 34X in that order, all in
    // Courier New 10, with DarkSlateGray as the first two colors and White as the third. Rows x00
    // to x04 differ only in alignment and in the boolean flag. That flag is true for every cell of
    // x00 to x03 and false for all three cells of x04.
    Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
    Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
    Rtf("x00", "34X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
    // In x01 every cell is Middle, unlike x00, where every cell is Right.
    Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
    Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
    Rtf("x01", "34X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
    // x02 mixes alignments per cell (Justify, Middle, Right). x03 below uses Justify, Middle,
    // Justify.
    Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
    Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
    Rtf("x02", "34X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
    Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
    Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
    Rtf("x03", "34X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
    // x04 repeats the x03 token layout, but all three of its cells pass false for the flag and use
    // Justify, Right, Right.
    Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Justify, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
    Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
    Rtf("x04", "34X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

    // p00 registers sixteen cells, all in Arial 8 with Black, Black, White and a true flag. Only
    // the first cell is Right-aligned; the rest are Left. p00 gets no FormatRow or border call
    // further down, unlike x01 to x04 and p01 to p07.
    Rtf("p00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p00", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p00", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

    // p01 also registers sixteen cells. The first eight pass true for the flag, the next seven
    // pass false, and the last passes true again. The first cell is Right-aligned and cells two to
    // eight are Middle.
    Rtf("p01", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p01", "10X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p01", "10X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p01", "10X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p01", "10X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p01", "10X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p01", "4X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p01", "6X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p01", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p01", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p01", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    // This is the only Justify cell in p01; the other cells in the false-flag run are Left.
    Rtf("p01", "10X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p01", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p01", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p01", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p01", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

    // In p02 the flag is false only on the 1X cells. Each 9X cell that follows one of them is
    // Middle with a true flag, so the tail of the row alternates 1X and 9X four times.
    Rtf("p02", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p02", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p02", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p02", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p02", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p02", "11X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p02", "4X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p02", "6X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p02", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p02", "9X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p02", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p02", "9X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p02", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p02", "9X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p02", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p02", "9X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

    // p03 opens with a 3X cell, whose flag is false, and a 9X cell. Five cells sharing the
    // two-decimal format come next, then one with a shorter format, then four pairs of a 1X cell
    // and a two-decimal cell, for sixteen cells in all.
    Rtf("p03", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p03", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    // From here on a cell may carry a braced format instead of an nX token. Read as a .NET custom
    // numeric format, the text inside the braces has positive, negative and zero sections
    // separated by semicolons. A negative value therefore takes its minus sign from the second
    // section, and zero shows as a single space. For example, 1234567.5 through ###### ### ##0.00
    // fills the placeholders from the right and gives 1 234 567.50.
    Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    // Read the same way, ###0.## keeps at most two decimals and drops trailing zeros along with a
    // bare decimal point. So 3.5 shows as 3.5 and 4 shows as 4, while the zero section again
    // yields a space.
    Rtf("p03", "{###0.##;-###0.##; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    // Each of the four 1X cells in this row uses Arial 8 Bold with Brown as the first color and
    // Black as the second, the only cells in p03 where those two colors differ. Each is followed
    // by a two-decimal cell.
    Rtf("p03", "1X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Brown, KnownColor.Black, KnownColor.White);
    Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p03", "1X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Brown, KnownColor.Black, KnownColor.White);
    Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p03", "1X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Brown, KnownColor.Black, KnownColor.White);
    Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p03", "1X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Brown, KnownColor.Black, KnownColor.White);
    Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

    // p04 starts with two Arial 8 Bold cells in DarkGreen and false flags. Its five two-decimal
    // cells pass false for the flag on the first four and true on the fifth.
    Rtf("p04", "3X", Fonts.Arial8Bold, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
    Rtf("p04", "9X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
    Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    // Where p03 has the ###0.## cell, p04 has a plain 3X token instead. The Brown 1X plus
    // two-decimal pairs that follow match p03 exactly.
    Rtf("p04", "3X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p04", "1X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Brown, KnownColor.Black, KnownColor.White);
    Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p04", "1X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Brown, KnownColor.Black, KnownColor.White);
    Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p04", "1X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Brown, KnownColor.Black, KnownColor.White);
    Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p04", "1X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Brown, KnownColor.Black, KnownColor.White);
    Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

    // p05 is the only row whose first cell uses Arial 7 Bold. Its flags are true on the first and
    // last cells and false on the fourteen in between. The token sequence 3X, 9X, 8X, three 9X,
    // 3X, 5X and four 1X/9X pairs is shared with p06 and p07.
    Rtf("p05", "3X", Fonts.Arial7Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p05", "9X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p05", "8X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p05", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p05", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p05", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p05", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p05", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p05", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p05", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p05", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p05", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p05", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p05", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p05", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p05", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

    // p06 keeps the p05 tokens, alignments and flags. It differs in using Arial 8 Bold for the
    // first cell and DarkBlue as the first two colors of the second cell.
    Rtf("p06", "3X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p06", "9X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
    Rtf("p06", "8X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p06", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p06", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p06", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p06", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p06", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p06", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p06", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p06", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p06", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p06", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p06", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p06", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p06", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

    // p07 matches p06 except that its second cell is Black rather than DarkBlue.
    Rtf("p07", "3X", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p07", "9X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p07", "8X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p07", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p07", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p07", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p07", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p07", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p07", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p07", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p07", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p07", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p07", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p07", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p07", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
    Rtf("p07", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // These three calls name no row key, so they do not belong to any one registered row. Every
      // call after them names a key that must match one used by the Rtf calls above.
      MarginesInit(0, 5, 0, 0);
      Orientacja(true);
      Skala(100, 100);

      // Only x04 gets this call. Its false argument matches the false flag on all three of x04's
      // cells.
      SeparatorBeforeFirstColumn("x04", false);

      // For x01 the fourth and fifth FormatRow values are 4 and 2, which reappear as the fourth
      // argument of its TopBorder and of its BottomBorder. The 0 and 3 passed to both border calls
      // match the three cells every x row registers.
      FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);

      // Same font color as the x cells, DarkSlateGray, so the border and the cell text share one
      // color.
      TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);

      // BottomBorder takes one more argument than TopBorder, passed as 0 in every call in this
      // method.
      BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

      // x02 and x03 pass zero for every numeric value except the third, the 5 that every x row
      // shares. Neither gets a border or separator call.
      FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

      // x04 gets only a bottom border, with the same arguments as x01's. The 2 matches the last
      // FormatRow value on the line above.
      FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);


      // The p rows pass Courier New 12 here, although their cells were registered in Arial 8 or
      // Arial 7 Bold. The last two numeric values come in equal pairs: 3,3 for p01 and p02, 2,2
      // for p03 to p05, and 6,6 for p06 and p07. Each pair's value is repeated as the fourth
      // argument of that row's border calls below.
      FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);

      // p03 to p05 share every FormatRow value; only the first value differs from p01 and p02.
      FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

      // p06 and p07 keep the first value of 4 from p03 to p05 but raise the last two to 6.
      FormatRow("p06", 4, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p07", 4, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);

#region p01
      // The 0 and 16 match the sixteen cells that each p row from p00 to p07 registers. The 3
      // equals p01's last FormatRow pair.
      TopBorder("p01", 0, 16, 1, 3, KnownColor.Black);

      // Mirrors the top border for p01, with the extra trailing 0 every BottomBorder call passes.
      BottomBorder("p01", 0, 16, 1, 3, 0, KnownColor.Black);
#endregion

#region p02
      // p02 uses the same border arguments as p01, in line with its identical FormatRow pair of
      // 3,3.
      TopBorder("p02", 0, 16, 1, 3, KnownColor.Black);

      BottomBorder("p02", 0, 16, 1, 3, 0, KnownColor.Black);
#endregion

#region p03
      // From p03 the fourth border argument drops to 2, tracking the 2,2 pair that FormatRow gives
      // p03 to p05.
      TopBorder("p03", 0, 16, 1, 2, KnownColor.Black);

      BottomBorder("p03", 0, 16, 1, 2, 0, KnownColor.Black);
#endregion

#region p04
      // Same arguments as p03, as both rows share their FormatRow values.
      TopBorder("p04", 0, 16, 1, 2, KnownColor.Black);

      BottomBorder("p04", 0, 16, 1, 2, 0, KnownColor.Black);
#endregion

#region p05
      // p05 is the last row using 2, matching its FormatRow pair.
      TopBorder("p05", 0, 16, 1, 2, KnownColor.Black);

      BottomBorder("p05", 0, 16, 1, 2, 0, KnownColor.Black);
#endregion

#region p06
      // p06 uses 6, the value of its FormatRow pair, for both borders.
      TopBorder("p06", 0, 16, 1, 6, KnownColor.Black);

      BottomBorder("p06", 0, 16, 1, 6, 0, KnownColor.Black);
#endregion

#region p07
      // p07 closes the border setup with the same arguments as p06, so every keyed row from p01 to
      // p07 gets a top and a bottom border, while p00 and x00 get none.
      TopBorder("p07", 0, 16, 1, 6, KnownColor.Black);

      BottomBorder("p07", 0, 16, 1, 6, 0, KnownColor.Black);
#endregion
    }
    #endregion
  }
}
