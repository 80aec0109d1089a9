/*
 * Sets up the layout of the MGSTACJA02 report by overriding Init and issuing a fixed series of
 * calls whose arguments are all literals, so the result is the same whenever Init runs. Each Rtf
 * call adds one entry to a row key (x00 to x04, p00 to p05, p21, p22): a width or format string, a
 * font, an alignment, a flag and three colours. The entries for a key are listed together and in a
 * fixed order. After them come Rozmiar and Orientacja, then FormatRow, TopBorder, BottomBorder and
 * SeparatorBeforeFirstColumn, which refer back to the same keys.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStacjaPaliw
{
  public partial class MGSTACJA02 : ReportBase
  {
    /// <summary>
    /// Takes no input and returns nothing; its whole effect lies in the calls below, made in the
    /// written order. Keys x00 and p00 receive entries here but no FormatRow, border or separator
    /// call later. Every other key used further down gets its entries here first.
    /// </summary>
    public override void Init()
    {
      // Rows x00 to x04 each get three entries with the width strings 37X, 5X and 43X in that
      // order, whose numbers add up to 85. All of them use Tahoma10 and DarkSlateGray. They differ
      // only in alignment and, for x04, in the flag.
      Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x02 and x03 both use Right then Left for their first two entries and differ only in the
      // third: Center for x02, Right for x03.
      Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x04 is the only x row with the flag false in all three entries.
      Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // p21, p22 and p00 get identical sets of twelve entries, all Arial9, Left, flag true and
      // Black. The width strings run 5, 7, 16, 5, 40, 6, 9, 9, 11, 5, 11, 13, which add up to 137.
      // The other p rows follow this sequence position by position and swap some entries for a Y
      // width or a braced number pattern.
      Rtf("p21", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "16X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "40X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Same twelve entries as p21 above. A change made to one of p21, p22 or p00 has to be
      // repeated by hand in the other two to keep them alike.
      Rtf("p22", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "16X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "40X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "16X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "40X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p01 centres its first six entries and right-aligns its last six. Every entry is Black with
      // the flag set.
      Rtf("p01", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "7X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "16X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The fifth entry is 40Y where the plain rows have 40X; p02 and p03 use 41Y in this
      // position.
      Rtf("p01", "40Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The braced string takes the place of 11X at position nine, and positions eleven and twelve
      // repeat it in place of 11X and 13X. Its body has three semicolon-separated sections, the
      // layout .NET custom numeric formats use for positive, negative and zero values. Here the
      // zero section is a single space, and the negative section differs from the positive one
      // only by a leading minus.
      Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p02 keeps p01's alignments and its number patterns at positions nine, eleven and twelve,
      // but its fifth entry is 41Y and most entries are Navy. The second entry stays Black. The
      // first, third, fourth and fifth entries have the flag cleared.
      Rtf("p02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "7X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "16X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "41Y", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      // p03 keeps the 41Y fifth entry, but only its twelfth entry is a number pattern, with 11X,
      // 5X and 11X before it. Its last four entries use MidnightBlue instead of Navy, and its
      // second entry is Navy rather than Black as in p02.
      Rtf("p03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "7X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "16X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "41Y", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "9X", Fonts.Arial9, Alignment.Center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
      Rtf("p03", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
      Rtf("p03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
      Rtf("p03", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
      Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
      // p04 and p05 use the plain width sequence with only the twelfth entry as a number pattern.
      // All entries are DarkGreen except the second and seventh, which are Black with the flag
      // set; the seventh is also left-aligned.
      Rtf("p04", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf("p04", "7X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "16X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf("p04", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf("p04", "40X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf("p04", "6X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf("p04", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "9X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf("p04", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf("p04", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf("p04", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      // Identical to p04 except the final number entry, whose flag is false here and true in p04.
      Rtf("p05", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf("p05", "7X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "16X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf("p05", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf("p05", "40X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf("p05", "6X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf("p05", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p05", "9X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf("p05", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf("p05", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf("p05", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
      // Unlike every other call in Init, these two take no row key.
      Rozmiar(0, 0);
      Orientacja(true);
      // x04 is the only key that gets a SeparatorBeforeFirstColumn call.
      SeparatorBeforeFirstColumn("x04", false);
      // The x rows share CourierNew10 and DarkSlateGray, the same colour as their entries, and all
      // have 0 as the second number and 5 as the third. x02 and x03 take identical arguments with
      // zeros elsewhere. Only the first, fourth and fifth numbers vary: 4, 4, 2 for x01 and 1, 0,
      // 2 for x04.
      FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      // x01 is the only x row with a top border. x01 and x04 get identical bottom borders, whose
      // second number, 3, equals the number of entries each x row has.
      TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
      BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      // The p rows use CourierNew11 and Black, with 0 as the third number where every x row has 5.
      // p01 and p02 take identical arguments. p03 and p05 end in 4, 4, and the rest end in 2, 2.
      // The first number ranges over 0, 1, 2 and 4.
      FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
      FormatRow("p02", 0, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
      FormatRow("p03", 1, 0, 0, 4, 4, Fonts.CourierNew11, KnownColor.Black);
      FormatRow("p04", 2, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
      FormatRow("p05", 4, 0, 0, 4, 4, Fonts.CourierNew11, KnownColor.Black);
      FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
      FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
      // Every p row given a FormatRow call also gets one top and one bottom border, all Black.
      // Where their second number is non-zero it is 12, the number of entries in each p row; p01's
      // top border is one of the cases with 0.
      TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
      BottomBorder("p01", 0, 12, 0, 2, 0, KnownColor.Black);
      TopBorder("p02", 0, 12, 0, 2, KnownColor.Black);
      BottomBorder("p02", 0, 12, 0, 2, 0, KnownColor.Black);
      TopBorder("p03", 0, 12, 0, 2, KnownColor.Black);
      BottomBorder("p03", 0, 12, 0, 2, 0, KnownColor.Black);
      // p04 is the only row whose border calls have 15 as the fourth number; p05 has 4 there.
      // Among the p rows, only these four calls and p22's bottom border have 2 as the third
      // number; the others have 0.
      TopBorder("p04", 0, 12, 2, 15, KnownColor.Black);
      BottomBorder("p04", 0, 12, 2, 15, 0, KnownColor.Black);
      TopBorder("p05", 0, 12, 2, 4, KnownColor.Black);
      BottomBorder("p05", 0, 12, 2, 4, 0, KnownColor.Black);
      // p21 and p22 mirror each other: p21 has 12 in its top border and 0 in its bottom one, and
      // p22 the reverse.
      TopBorder("p21", 0, 12, 0, 2, KnownColor.Black);
      BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
      TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
      BottomBorder("p22", 0, 12, 2, 2, 0, KnownColor.Black);
    }
  }
}
