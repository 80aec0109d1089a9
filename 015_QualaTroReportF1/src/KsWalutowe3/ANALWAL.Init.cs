/*
 * Sets up the layout of the ANALWAL report by declaring how each kind of row is drawn. For every
 * row key it makes a run of Rtf calls, each giving a format string, a font, an alignment, a flag
 * and three colours. After that it sets page-level options, then row formatting and top and bottom
 * borders for some of the keys. The five header keys x00 to x04 get three entries each, drawn in
 * DarkSlateGray. The fourteen body keys p21, p22, p00, p01 to p05, e00, e02, E00, E02, P00 and P01
 * get twenty-two entries each, drawn in Black. Init keeps no state of its own; it only passes
 * literal values to these calls in a fixed order.
 */
using QualaTro.Algor;
using static QualaTro.Algor.Fonts;
using static QualaTro.Algor.Alignment;
using System.Drawing;

namespace QualaTro.Report.F1.KsWalutowe3
{
  public partial class ANALWAL : ReportBase
  {
    /// <summary>
    /// Makes 323 Rtf calls: 15 for the x keys and 308 for the body keys, which is 14 keys times 22
    /// entries. It then calls MarginesInit, Orientacja, Skala and SeparatorBeforeFirstColumn once
    /// each, followed by the FormatRow and border calls. Rtf is called through base, so these calls
    /// are bound to ReportBase's implementation even if ANALWAL declares its own Rtf. The other
    /// members are called through this and follow normal virtual dispatch. Every Rtf call ends with
    /// KnownColor.White, whatever its other two colours are.
    /// </summary>
    public override void Init()
    {
      // The x00 run has three entries, "37X", "5X" and "43X", all centred in Tahoma10 with the
      // flag set. These same three format strings repeat, in the same order, for every key from
      // x00 to x04. Only alignment and, for x04, the flag change from key to key.
      base.Rtf("x00", "37X", Tahoma10, CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("x00", "5X", Tahoma10, CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("x00", "43X", Tahoma10, CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x01 uses the same three widths as x00 but aligns every entry RIGHT. x01 is also the only x
      // key that gets both a TopBorder and a BottomBorder later in this method.
      base.Rtf("x01", "37X", Tahoma10, RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("x01", "5X", Tahoma10, RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("x01", "43X", Tahoma10, RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x02 mixes alignments across its three entries: LEFT, then RIGHT, then CENTER. Rtf takes no
      // position argument, so where a call falls in its key's run is the only thing linking these
      // settings to the first, second or third entry.
      base.Rtf("x02", "37X", Tahoma10, LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("x02", "5X", Tahoma10, RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("x02", "43X", Tahoma10, CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x03 differs from x02 only in its third entry, which is LEFT-aligned instead of centred.
      base.Rtf("x03", "37X", Tahoma10, LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("x03", "5X", Tahoma10, RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("x03", "43X", Tahoma10, LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x04 is the only x key whose three entries pass false for the flag. Its alignments are
      // LEFT, CENTER, CENTER. SeparatorBeforeFirstColumn is later called for this key alone, and
      // it also receives a BottomBorder.
      base.Rtf("x04", "37X", Tahoma10, LEFT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("x04", "5X", Tahoma10, CENTER, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      base.Rtf("x04", "43X", Tahoma10, CENTER, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // Each body key has a run of 22 entries, and most positions hold the same format string
      // across keys. Positions 1–3 are "1X", "7X" and "3X". Positions 4–5 and 7–8 are "####" and
      // "###", with "3X" between them at position 6. Positions 9–13 are "6X", "18X", "16X", "1X"
      // and "2X". Position 14 is "3X", positions 15–16 are "7X" and "1X", position 17 is a decimal
      // pattern, position 18 is "1X", and positions 19–22 hold four final entries.
      base.Rtf("p21", "1X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "7X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "3X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The "####" and "###" pair appears twice in every body run, here and again at positions
      // 7–8. Moving or removing one of these calls would shift every later entry of p21 by one
      // place.
      base.Rtf("p21", "####", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "3X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "####", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "6X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "18X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "16X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "2X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "3X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "7X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Position 17 uses "##0.0000", and it is the only p21 entry before the Tahoma9 block that
      // passes true for the flag. Every body key sets this flag to true at position 17, whichever
      // decimal pattern it uses.
      base.Rtf("p21", "##0.0000", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // From position 18 onward p21 switches to Tahoma9. Positions 18–22 are the only Tahoma9
      // entries in p21; positions 1–17 are all Tahoma8.
      base.Rtf("p21", "1X", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p21's four "14X" entries alternate LEFT with the flag false and CENTER with the flag true.
      // Among the body keys, only p21 centres any of its last four entries.
      base.Rtf("p21", "14X", Tahoma9, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "14X", Tahoma9, CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "14X", Tahoma9, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p21", "14X", Tahoma9, CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p22 uses the same fonts and format strings as p21 but changes several alignments and
      // flags. It passes true at positions 8, 11 and 14. It aligns position 10 RIGHT where p21
      // centres it, and position 11 RIGHT where p21 aligns it LEFT. It makes all four "14X"
      // entries RIGHT with the flag true.
      base.Rtf("p22", "1X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "7X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "3X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "####", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "3X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "####", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // This "###" at position 8 passes true, while p21's matching entry passes false. Every body
      // key except p21 and p02 to p05, e00, e02, E00 and E02 passes true here.
      base.Rtf("p22", "###", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "6X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "18X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "16X", Tahoma8, RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "2X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "3X", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "7X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "##0.0000", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "1X", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "14X", Tahoma9, RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "14X", Tahoma9, RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "14X", Tahoma9, RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p22", "14X", Tahoma9, RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p00 follows p22 through position 9. It then returns to p21's CENTER at position 10 and
      // uses LEFT with the flag true at position 11. Its last four "14X" entries are RIGHT, with
      // flags alternating false, true, false, true.
      base.Rtf("p00", "1X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "7X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "3X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "####", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "3X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "####", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "###", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "6X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "18X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "16X", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "2X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // At position 14, p00 uses "x  x" in Tahoma9 with the flag true, where most body keys have
      // "3X" in Tahoma8. P00 is the only other key with this entry. Note that the string contains
      // two spaces between the letters.
      base.Rtf("p00", "x  x", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "7X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p00 uses "##0.0000" at position 17; P00 has "###.####" at the same place and otherwise
      // matches p00 entry for entry.
      base.Rtf("p00", "##0.0000", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "1X", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "14X", Tahoma9, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "14X", Tahoma9, RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "14X", Tahoma9, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p00", "14X", Tahoma9, RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p01 copies p00's first 13 entries. At position 14 it goes back to "3X" in Tahoma8 with the
      // flag true. Its last four entries use a braced, sectioned pattern in place of "14X".
      base.Rtf("p01", "1X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "7X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "3X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "####", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "3X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "####", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "###", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "6X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "18X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "16X", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "2X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "3X", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "7X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "##0.0000", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "1X", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // This pattern holds three sections split by semicolons inside braces. The second section
      // repeats the first with a leading minus sign, and the third is a single space. Like p00,
      // p01's four pattern entries alternate the flag false, true, false, true, but they are all
      // aligned LEFT.
      base.Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p02 is the first key to use bold fonts: Tahoma9Bold at positions 1 and 4, and Tahoma8Bold
      // at position 6. Its flags stay false through position 16.
      base.Rtf("p02", "1X", Tahoma9Bold, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "7X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "3X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "####", Tahoma9Bold, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "3X", Tahoma8Bold, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "####", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "6X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "18X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "16X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "2X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "3X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "7X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p02 moves position 17 to Tahoma9, where p21 to p01 use Tahoma8. Position 18 keeps Tahoma9
      // with the flag true, as in every body key.
      base.Rtf("p02", "##0.0000", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "1X", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p02's four sectioned entries use Tahoma8Bold, where p01, p04, p05, e02, E02 and P01 use
      // Tahoma9. p03 is the only other key that uses Tahoma8Bold here.
      base.Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma8Bold, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma8Bold, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma8Bold, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma8Bold, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p03 matches p02 except at three points. Position 6 is Tahoma9Bold rather than Tahoma8Bold,
      // and positions 15–16 are Tahoma9 rather than Tahoma8.
      base.Rtf("p03", "1X", Tahoma9Bold, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p03", "7X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p03", "3X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p03", "####", Tahoma9Bold, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p03", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p03", "3X", Tahoma9Bold, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p03", "####", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p03", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p03", "6X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p03", "18X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p03", "16X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p03", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p03", "2X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p03", "3X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // In p03, positions 15–17 are all Tahoma9, so the Tahoma9 block starts two entries earlier
      // than in p02.
      base.Rtf("p03", "7X", Tahoma9, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p03", "1X", Tahoma9, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p03", "##0.0000", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p03", "1X", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma8Bold, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma8Bold, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma8Bold, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma8Bold, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p04 uses Tahoma9Bold at positions 1, 4 and 6. It returns to Tahoma8 at position 17, and
      // its last four entries are plain Tahoma9 with the flag alternating false, true, false,
      // true.
      base.Rtf("p04", "1X", Tahoma9Bold, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "7X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "3X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "####", Tahoma9Bold, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "3X", Tahoma9Bold, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "####", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "6X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "18X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "16X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "2X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "3X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "7X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "##0.0000", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "1X", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p05's 22 entries match p04's argument for argument. The two keys differ only in the
      // FormatRow values and border values passed to them further down.
      base.Rtf("p05", "1X", Tahoma9Bold, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "7X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "3X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "####", Tahoma9Bold, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "3X", Tahoma9Bold, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "####", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "6X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "18X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "16X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "2X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "3X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "7X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "##0.0000", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "1X", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // e00 keeps the bold fonts at positions 1 and 4. Position 6 is "64Y" in Tahoma9Bold, where
      // the p keys have "3X". e02, E00 and E02 share this entry.
      base.Rtf("e00", "1X", Tahoma9Bold, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e00", "7X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e00", "3X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e00", "####", Tahoma9Bold, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e00", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e00", "64Y", Tahoma9Bold, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e00", "####", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e00", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e00", "6X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e00", "18X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e00", "16X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e00", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e00", "2X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e00", "3X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e00", "7X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e00", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // From position 17 the e keys follow the plain pattern: "##0.0000" in Tahoma8, then "1X" in
      // Tahoma9. Both pass true for the flag.
      base.Rtf("e00", "##0.0000", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e00", "1X", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // e00 ends with four "14X" entries, all RIGHT with the flag true, the same as p22's ending.
      base.Rtf("e00", "14X", Tahoma9, RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e00", "14X", Tahoma9, RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e00", "14X", Tahoma9, RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e00", "14X", Tahoma9, RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // e02 repeats e00's first 18 entries. Its last four entries use the sectioned pattern in
      // Tahoma9 LEFT, with the flag alternating false, true, false, true.
      base.Rtf("e02", "1X", Tahoma9Bold, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "7X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "3X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "####", Tahoma9Bold, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "64Y", Tahoma9Bold, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "####", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "6X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "18X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "16X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "2X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "3X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "7X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "##0.0000", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "1X", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("e02", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // E00's arguments match e00's entry by entry, so these two keys differ only in letter case.
      // A change to one run is not copied to the other, and would have to be made twice.
      base.Rtf("E00", "1X", Tahoma9Bold, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "7X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "3X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "####", Tahoma9Bold, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "64Y", Tahoma9Bold, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "####", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "6X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "18X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "16X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "2X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "3X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "7X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "##0.0000", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "1X", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "14X", Tahoma9, RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "14X", Tahoma9, RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "14X", Tahoma9, RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E00", "14X", Tahoma9, RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // E02 repeats e02's entries exactly. Of the FormatRow and border calls below, only FormatRow
      // gets different values for E02 than for e02: E02's FormatRow values are all zero.
      base.Rtf("E02", "1X", Tahoma9Bold, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "7X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "3X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "####", Tahoma9Bold, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "64Y", Tahoma9Bold, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "####", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "6X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "18X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "16X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "2X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "3X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "7X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "##0.0000", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "1X", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("E02", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // P00 matches p00 at every position except 17. There it uses "###.####" instead of
      // "##0.0000", still in Tahoma8 LEFT with the flag true.
      base.Rtf("P00", "1X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "7X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "3X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "####", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "3X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "####", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "###", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "6X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "18X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "16X", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "2X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // This is the second "x  x" entry, kept identical to p00's position 14: Tahoma9, LEFT, flag
      // true.
      base.Rtf("P00", "x  x", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "7X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // "###.####" uses the same characters as "##0.0000" but in a different arrangement: "#" in
      // every integer place and in all four places after the point. Only P00 and P01 use it.
      base.Rtf("P00", "###.####", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "1X", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "14X", Tahoma9, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "14X", Tahoma9, RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "14X", Tahoma9, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P00", "14X", Tahoma9, RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // P01 is p01 with the same single change that P00 makes to p00. Position 17 becomes
      // "###.####", and the other 21 entries are unchanged.
      base.Rtf("P01", "1X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "7X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "3X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "####", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "###", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "3X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "####", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "###", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "6X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "18X", Tahoma8, CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "16X", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "2X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "3X", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "7X", Tahoma8, RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "1X", Tahoma8, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "###.####", Tahoma8, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "1X", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // P01's four sectioned entries use the same braced string, font and alternating flags as
      // p01's four.
      base.Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      base.Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Tahoma9, LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // These three page-level calls come after all 323 Rtf calls and before any FormatRow or
      // border call. Each takes only literal arguments.
      this.MarginesInit(1, 5, 5, 2);
      this.Orientacja(true);
      this.Skala(1, 95);
      // Only x04 receives this call, with false. None of the other header or body keys gets a
      // SeparatorBeforeFirstColumn call.
      this.SeparatorBeforeFirstColumn("x04", false);
      // The header keys x01 to x04 are given CourierNew10 and DarkSlateGray, the same colour as
      // their Rtf entries. x00 gets no FormatRow, TopBorder or BottomBorder call here.
      this.FormatRow("x01", 4, 0, 5, 4, 2, CourierNew10, KnownColor.DarkSlateGray);
      // For x01, the second and third arguments of both border calls are 0 and 3. Three is also
      // the number of Rtf entries each x key received above.
      this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
      this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      // x02 and x03 get identical FormatRow arguments, with zeros in every numeric position except
      // the third, which is 5. Neither key gets a border call.
      this.FormatRow("x02", 0, 0, 5, 0, 0, CourierNew10, KnownColor.DarkSlateGray);
      this.FormatRow("x03", 0, 0, 5, 0, 0, CourierNew10, KnownColor.DarkSlateGray);
      // x04 gets a BottomBorder with the same numbers as x01's, but no TopBorder.
      this.FormatRow("x04", 1, 0, 5, 0, 2, CourierNew10, KnownColor.DarkSlateGray);
      this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      // The body keys use CourierNew12 and Black in FormatRow. The keys p00, e00, E00 and P00 get
      // no FormatRow or border calls, and neither does x00. Every key ending in "00" is left with
      // only its Rtf entries.
      this.FormatRow("p21", 2, 0, 0, 2, 2, CourierNew12, KnownColor.Black);
      this.FormatRow("p22", 1, 0, 0, 2, 2, CourierNew12, KnownColor.Black);
      // p01 and P01 pass zero for all five numeric FormatRow arguments, and E02 does the same
      // further down.
      this.FormatRow("p01", 0, 0, 0, 0, 0, CourierNew12, KnownColor.Black);
      this.FormatRow("p02", 2, 0, 0, 2, 2, CourierNew12, KnownColor.Black);
      // p03 and p04 get identical FormatRow values. Their difference shows up only in the start
      // value of their bottom borders.
      this.FormatRow("p03", 1, 0, 0, 0, 1, CourierNew12, KnownColor.Black);
      this.FormatRow("p04", 1, 0, 0, 0, 1, CourierNew12, KnownColor.Black);
      // p05 gets the same FormatRow values as p21 and p02. Since its Rtf entries match p04's,
      // these values and its border arguments are all that separate p05 from p04.
      this.FormatRow("p05", 2, 0, 0, 2, 2, CourierNew12, KnownColor.Black);
      this.FormatRow("P01", 0, 0, 0, 0, 0, CourierNew12, KnownColor.Black);
      // e02 and E02 have the same Rtf entries and border arguments. This FormatRow call is the
      // only place where their values differ.
      this.FormatRow("e02", 0, 0, 0, 2, 2, CourierNew12, KnownColor.Black);
      this.FormatRow("E02", 0, 0, 0, 0, 0, CourierNew12, KnownColor.Black);
      // Each of the ten body keys that gets a FormatRow call also gets one TopBorder and one
      // BottomBorder call. For these keys the second and third arguments are 0 and 22, matching
      // the 22 Rtf entries each key received, except for p03's bottom border.
      this.TopBorder("p21", 0, 22, 1, 2, KnownColor.Black);
      this.BottomBorder("p21", 0, 22, 1, 2, 0, KnownColor.Black);
      this.TopBorder("p22", 0, 22, 1, 2, KnownColor.Black);
      this.BottomBorder("p22", 0, 22, 1, 2, 0, KnownColor.Black);
      // p01 passes 0 in the fourth position of both border calls, where p21, p22, p02 and p05 pass
      // 2. P01 repeats p01's values.
      this.TopBorder("p01", 0, 22, 1, 0, KnownColor.Black);
      this.BottomBorder("p01", 0, 22, 1, 0, 0, KnownColor.Black);
      this.TopBorder("p02", 0, 22, 1, 2, KnownColor.Black);
      this.BottomBorder("p02", 0, 22, 1, 2, 0, KnownColor.Black);
      // p03's bottom border is the only border call in the method whose second argument is not 0;
      // it passes 17. Its top border passes 0 in the fourth position, like p01's.
      this.TopBorder("p03", 0, 22, 1, 0, KnownColor.Black);
      this.BottomBorder("p03", 17, 22, 1, 1, 0, KnownColor.Black);
      // p04 pairs a top border with 0 in the fourth position with a bottom border with 1 there.
      // p03's bottom border also has 1 in that position.
      this.TopBorder("p04", 0, 22, 1, 0, KnownColor.Black);
      this.BottomBorder("p04", 0, 22, 1, 1, 0, KnownColor.Black);
      this.TopBorder("p05", 0, 22, 1, 2, KnownColor.Black);
      this.BottomBorder("p05", 0, 22, 1, 2, 0, KnownColor.Black);
      this.TopBorder("P01", 0, 22, 1, 0, KnownColor.Black);
      this.BottomBorder("P01", 0, 22, 1, 0, 0, KnownColor.Black);
      // e02 and E02 get identical border arguments, with 2 in the fourth position at top and
      // bottom. These are the last calls in Init.
      this.TopBorder("e02", 0, 22, 1, 2, KnownColor.Black);
      this.BottomBorder("e02", 0, 22, 1, 2, 0, KnownColor.Black);
      this.TopBorder("E02", 0, 22, 1, 2, KnownColor.Black);
      this.BottomBorder("E02", 0, 22, 1, 2, 0, KnownColor.Black);
    }
  }
}
