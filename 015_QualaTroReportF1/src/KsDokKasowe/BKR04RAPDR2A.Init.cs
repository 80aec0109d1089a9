/*
 * Builds the layout of report BKR04RAPDR2A by calling inherited ReportBase helpers from the Init
 * override, and keeps no state of its own. Rtf entries are grouped by a string key: p00 through
 * p04, then n01 to n03 and m01 to m04. Each Rtf call passes a pattern, a font, an alignment, a
 * flag and three KnownColor values. After all the entries come one Skala call and then per-key
 * settings for separators, row formatting and top and bottom borders. Every key named in those
 * later calls has already appeared in an Rtf call above.
 */
using System.Drawing;
using QualaTro.Algor;
using static QualaTro.Algor.Fonts;

namespace QualaTro.Report.F1.KsDokKasowe
{
  public partial class BKR04RAPDR2A : ReportBase
  {
    /// <summary>
    /// Init has no branches, so the same sequence of calls runs on every invocation, and any change
    /// to the layout is a change to this list.
    /// </summary>
    public override void Init()
    {
      // Key p00 gets nine entries and is the only key whose first two colors are Red rather than
      // Black. Its numeric pattern is the short '## ### ###.##' form, unlike the '##### ###
      // ##0.00' form used by p03 and p04.
      Rtf("p00", "3X", Arial9, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "15X", Arial9, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "17X", Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "1X", Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // This call and the next pass identical arguments, but they are two separate calls, so p00
      // keeps nine entries only while both stay.
      Rtf("p00", "6X", Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "6X", Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "## ### ###.##", Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "## ### ###.##", Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "13X", Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // Keys p01 and p02 each take nine entries with the same pattern sequence (3X, 18X, 19X, 1X,
      // 4X, 6X, 14X, 14X, 15X). They differ in the alignment of the first three entries, and the
      // flag of the 18X entry is false only in p02.
      Rtf("p01", "3X", Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "18X", Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "19X", Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "1X", Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "4X", Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "6X", Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "14X", Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "14X", Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "15X", Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "3X", Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "18X", Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "19X", Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "1X", Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "4X", Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "6X", Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "14X", Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "14X", Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "15X", Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p03 is the one key that mixes fonts: its 19Z and 22Z entries use CourierNew8 while the
      // rest use Arial9. It also gives NumericRight to the 15X text entry as well as to the two
      // numeric patterns.
      Rtf("p03", "3X", Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "19Z", CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "22Z", CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "1X", Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "6X", Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "4X", Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "##### ### ##0.00", Arial9, Alignment.NumericRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "##### ### ##0.00", Arial9, Alignment.NumericRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "15X", Arial9, Alignment.NumericRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Counting p04's entries from zero, positions 6 and 7 hold the numeric patterns and position
      // 8 is the last entry. The border calls at the end pass 6 and 8 for this key. Only the 17X
      // entry here uses a bold font.
      Rtf("p04", "3X", Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "16X", Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "17X", Arial9Bold, Alignment.NumericRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "1X", Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "4X", Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "4X", Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "##### ### ##0.00", Arial9, Alignment.NumericRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "##### ### ##0.00", Arial9, Alignment.NumericRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "15X", Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The n and m keys switch to Arial10 and, from m02 on, to Arial11 or Arial11Bold. n01 has
      // two entries, n02 and n03 have five each, m01 has three, and m02 through m04 have two each.
      Rtf("n01", "7X", Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n01", "60Y", Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n02", "6X", Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n02", "14X", Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n02", "13X", Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The 20X entry of n02 is NumericRight, while the matching 20X entry of n03 is Right.
      // Otherwise the two keys differ only in their first pattern, 6X against 14X.
      Rtf("n02", "20X", Arial10, Alignment.NumericRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n02", "14X", Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n03", "14X", Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n03", "14X", Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n03", "13X", Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n03", "20X", Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n03", "14X", Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m01", "36X", Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m01", "19X", Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m01", "17X", Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m02", "28X", Arial11, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m02", "38X", Arial11, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m03", "28X", Arial11, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m03", "37X", Arial11Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m04", "18X", Arial11Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m04", "37X", Arial11Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Skala is called once, after all Rtf entries and before any per-key setting.
      Skala(100, 100);
      // SeparatorBeforeFirstColumn is passed false for every key except p01, p02 and p03, which
      // get no call here.
      SeparatorBeforeFirstColumn("p00", false);
      SeparatorBeforeFirstColumn("p04", false);
      SeparatorBeforeFirstColumn("n01", false);
      SeparatorBeforeFirstColumn("n02", false);
      SeparatorBeforeFirstColumn("n03", false);
      SeparatorBeforeFirstColumn("m01", false);
      SeparatorBeforeFirstColumn("m02", false);
      SeparatorBeforeFirstColumn("m03", false);
      SeparatorBeforeFirstColumn("m04", false);
      // p01 to p04 share the FormatRow values 4, 0, 0, 2, 2, while n01 and n02 pass zeros, and n03
      // and the m keys get no FormatRow call. All six calls pass CourierNew12 and Black, a font
      // that no Rtf entry uses.
      FormatRow("p01", 4, 0, 0, 2, 2, CourierNew12, KnownColor.Black);
      FormatRow("p02", 4, 0, 0, 2, 2, CourierNew12, KnownColor.Black);
      FormatRow("p03", 4, 0, 0, 2, 2, CourierNew12, KnownColor.Black);
      FormatRow("p04", 4, 0, 0, 2, 2, CourierNew12, KnownColor.Black);
      FormatRow("n01", 0, 0, 0, 0, 0, CourierNew12, KnownColor.Black);
      FormatRow("n02", 0, 0, 0, 0, 0, CourierNew12, KnownColor.Black);
      // Each top and bottom pair repeats the same key and numbers, with BottomBorder taking one
      // extra 0 before the color. p01 and p03 pass 0 and 9, and each of those keys has nine Rtf
      // entries.
      TopBorder("p01", 0, 9, 0, 2, KnownColor.Black);
      BottomBorder("p01", 0, 9, 0, 2, 0, KnownColor.Black);
      // p02 passes 0 and 1 with a third argument of 1, the only border calls where that argument
      // is not 0.
      TopBorder("p02", 0, 1, 1, 2, KnownColor.Black);
      BottomBorder("p02", 0, 1, 1, 2, 0, KnownColor.Black);
      TopBorder("p03", 0, 9, 0, 2, KnownColor.Black);
      BottomBorder("p03", 0, 9, 0, 2, 0, KnownColor.Black);
      // p04 passes 6 and 8, the positions noted at its entries.
      TopBorder("p04", 6, 8, 0, 2, KnownColor.Black);
      BottomBorder("p04", 6, 8, 0, 2, 0, KnownColor.Black);
    }
  }
}
