/*
 * Configures the ZESTROZ report's layout by overriding Init and making only calls inherited from
 * ReportBase. It first registers cell styles with Rtf, grouped by row keys such as x00, v02 and
 * p21. Each call gives a format or width string, a font, an alignment, a flag and three KnownColor
 * values. After all cells are registered, it applies row-level settings to those keys through
 * SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder. No data is read here; the
 * method only declares styling.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa2
{
  public partial class ZESTROZ : QualaTro.Algor.ReportBase
  {
    /// <summary>
    /// Keys x00 to x04 and v02 receive three Rtf calls each; p00 to p03, p21 and p22 receive eight
    /// each. A key's cell count matters when editing the border calls below, whose column arguments
    /// line up with these counts.
    /// </summary>
    public override void Init ()
    {
      // All x-rows share Tahoma10, the same three widths ("37X", "5X", "43X") and DarkSlateGray
      // colours. Within the x-rows, only the alignment and flag vary.
      Rtf ("x00", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf ("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf ("x00", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      // x01 differs from x00 only in right alignment for all three cells.
      Rtf ("x01", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf ("x01", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf ("x01", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      // x02 and x03 differ only in the third cell, which is centred in x02 and justified in x03.
      Rtf ("x02", "37X", Fonts.Tahoma10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf ("x02", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf ("x02", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      Rtf ("x03", "37X", Fonts.Tahoma10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf ("x03", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf ("x03", "43X", Fonts.Tahoma10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      // x04 is the only x-row whose flag is false for every cell.
      Rtf ("x04", "37X", Fonts.Tahoma10, Alignment.Justify, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf ("x04", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf ("x04", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

      // v02 uses a different font for each of its three cells, all left aligned in black, and its
      // flags are all false.
      Rtf ("v02", "15X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("v02", "32X", Fonts.Verdana8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("v02", "33X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // p00 is the only key drawn in red, and its second cell uses "11X" where p01 to p03 use a
      // date-style format.
      Rtf ("p00", "3X", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf ("p00", "11X", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf ("p00", "11Y", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // "#### ### ##0.00" uses digit placeholders separated by literal spaces, with two fixed
      // decimals and at least one integer digit.
      Rtf ("p00", "#### ### ##0.00", Fonts.CourierNew8, Alignment.Justify, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf ("p00", "#### ### ##0.00", Fonts.CourierNew8, Alignment.Justify, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // Unlike the other numeric cells, this sixth p00 cell has no decimal part in its format
      // string.
      Rtf ("p00", "#### ### ##", Fonts.CourierNew8, Alignment.Justify, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf ("p00", "#### ### ##0.00", Fonts.CourierNew8, Alignment.Justify, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf ("p00", "14Y", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

      // p01, p02 and p03 share the same eight format strings and alignments, in the same order.
      // They differ in font and in which flags are false.
      Rtf ("p01", "3X", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // "Add.MM.yyyy" is kept as it stands, and the same string is used in p02 and p03.
      Rtf ("p01", "Add.MM.yyyy", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p01", "11Y", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p01", "#### ### ##0.00", Fonts.CourierNew8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p01", "#### ### ##0.00", Fonts.CourierNew8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Inside the braces, three semicolon-separated sections follow the positive;negative;zero
      // pattern of .NET custom numeric formats. Their zero section is a single space, so a zero
      // would show as blank.
      Rtf ("p01", "{#### ### ##0.00;-#### ### ##0.00; }", Fonts.CourierNew8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p01", "{#### ### ##0.00;-#### ### ##0.00; }", Fonts.CourierNew8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p01", "14Y", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // p02 switches to the bold font and sets the flag to false on its first and last cells.
      Rtf ("p02", "3X", Fonts.CourierNew8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p02", "Add.MM.yyyy", Fonts.CourierNew8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p02", "11Y", Fonts.CourierNew8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p02", "#### ### ##0.00", Fonts.CourierNew8Bold, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p02", "#### ### ##0.00", Fonts.CourierNew8Bold, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p02", "{#### ### ##0.00;-#### ### ##0.00; }", Fonts.CourierNew8Bold, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p02", "{#### ### ##0.00;-#### ### ##0.00; }", Fonts.CourierNew8Bold, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p02", "14Y", Fonts.CourierNew8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // p03 also sets the flag to false on its second and third cells, so only the four numeric
      // cells keep it true.
      Rtf ("p03", "3X", Fonts.CourierNew8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p03", "Add.MM.yyyy", Fonts.CourierNew8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p03", "11Y", Fonts.CourierNew8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p03", "#### ### ##0.00", Fonts.CourierNew8Bold, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p03", "#### ### ##0.00", Fonts.CourierNew8Bold, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p03", "{#### ### ##0.00;-#### ### ##0.00; }", Fonts.CourierNew8Bold, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p03", "{#### ### ##0.00;-#### ### ##0.00; }", Fonts.CourierNew8Bold, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p03", "14Y", Fonts.CourierNew8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // p21 and p22 register identical cells: Arial8, centred, flag true, widths "3X", "11X", two
      // "21X" and four "15X". Only their FormatRow calls differ.
      Rtf ("p21", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p21", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p21", "21X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p21", "21X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p21", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p21", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p21", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p21", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf ("p22", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p22", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p22", "21X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p22", "21X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p22", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p22", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p22", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf ("p22", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // Every key given SeparatorBeforeFirstColumn with false (x04, v02, p02, p03) is one whose
      // first Rtf cell has its flag set to false. Every other key has true there.
      SeparatorBeforeFirstColumn ("x04", false);

      // x00 and p00 receive no FormatRow or border calls and keep only their Rtf settings. For
      // x01, the 0 and 3 passed to the border calls match the three cells registered for this key.
      FormatRow ("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      TopBorder ("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
      BottomBorder ("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

      FormatRow ("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

      FormatRow ("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

      // x02 and x03 get only FormatRow, while x04 also gets a bottom border with the same
      // arguments as x01's.
      FormatRow ("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      BottomBorder ("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

      // v02 is the only row here formatted with KnownColor.Black and no border calls.
      SeparatorBeforeFirstColumn ("v02", false);
      FormatRow ("v02", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);

      // The separator settings for p02 and p03 sit apart from their FormatRow calls further down.
      SeparatorBeforeFirstColumn ("p02", false);

      SeparatorBeforeFirstColumn ("p03", false);

      // p01, p02 and p03 use identical FormatRow arguments. For p01, the border arguments 0 and 8
      // match its eight registered cells.
      FormatRow ("p01", 1, 0, 0, 5, 5, Fonts.CourierNew12, KnownColor.Black);
      TopBorder ("p01", 0, 8, 0, 5, KnownColor.Black);
      BottomBorder ("p01", 0, 8, 0, 5, 0, KnownColor.Black);

      FormatRow ("p02", 1, 0, 0, 5, 5, Fonts.CourierNew12, KnownColor.Black);
      // p02's borders use 2 and 7 instead of 0 and 8, and all other border arguments match p01's.
      TopBorder ("p02", 2, 7, 0, 5, KnownColor.Black);
      BottomBorder ("p02", 2, 7, 0, 5, 0, KnownColor.Black);

      FormatRow ("p03", 1, 0, 0, 5, 5, Fonts.CourierNew12, KnownColor.Black);
      // p03's borders use 4 and 7, so their first argument is larger than that of p02's borders.
      TopBorder ("p03", 4, 7, 0, 5, KnownColor.Black);
      BottomBorder ("p03", 4, 7, 0, 5, 0, KnownColor.Black);

      // p21 differs from p22 only in the second FormatRow argument (2 here, 1 for p22). Their
      // border calls match those of p01.
      FormatRow ("p21", 2, 0, 0, 0, 5, Fonts.CourierNew12, KnownColor.Black);
      TopBorder ("p21", 0, 8, 0, 5, KnownColor.Black);
      BottomBorder ("p21", 0, 8, 0, 5, 0, KnownColor.Black);

      // p22 is the last key configured, and its border arguments are the same as p21's.
      FormatRow ("p22", 1, 0, 0, 0, 5, Fonts.CourierNew12, KnownColor.Black);
      TopBorder ("p22", 0, 8, 0, 5, KnownColor.Black);
      BottomBorder ("p22", 0, 8, 0, 5, 0, KnownColor.Black);
    }
  }
}
