/*
 * Sets up the KONTRAB report entirely through calls to members inherited from ReportBase, inside
 * an override of Init. The first block uses Rtf to register entries under row keys: three entries
 * each for x00 to x04, and twelve each for p21, p22 and p00 to p04. Each entry gives a format
 * string, a font, an alignment, a flag and three colors. After that, Rozmiar and Skala are each
 * called once. Then per-key calls to SeparatorBeforeFirstColumn, FormatRow, TopBorder and
 * BottomBorder refer back to the same keys. Init keeps no state of its own, so whatever these
 * calls record is held outside this method.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.MgStrefa2
{
  public partial class KONTRAB : ReportBase
  {
    /// <summary>
    /// Every statement here is a plain call with literal arguments, with no branches, loops or
    /// reads of report data, so the layout comes only from the literals below.
    /// </summary>
    public override void Init()
    {
      // The x keys use Tahoma10 and the colors DarkSlateGray, DarkSlateGray, White throughout.
      // Their three format strings are always 37X, 5X and 43X in that order, and only the
      // alignments and the flag vary between keys. x00 sets all three entries to L.
      Rtf("x00", "37X", Fonts.Tahoma10, Alignment.L, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "5X", Fonts.Tahoma10, Alignment.L, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x00", "43X", Fonts.Tahoma10, Alignment.L, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x01 repeats the x00 entries with every alignment changed to R.
      Rtf("x01", "37X", Fonts.Tahoma10, Alignment.R, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "5X", Fonts.Tahoma10, Alignment.R, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x01", "43X", Fonts.Tahoma10, Alignment.R, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x02 mixes alignments as C, R, L, and x03 below as C, R, C; the middle 5X entry stays R in
      // both.
      Rtf("x02", "37X", Fonts.Tahoma10, Alignment.C, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "5X", Fonts.Tahoma10, Alignment.R, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x02", "43X", Fonts.Tahoma10, Alignment.L, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "37X", Fonts.Tahoma10, Alignment.C, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "5X", Fonts.Tahoma10, Alignment.R, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x03", "43X", Fonts.Tahoma10, Alignment.C, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // x04 is the only x key whose flag is false, and its alignments are C, L, L. It is also the
      // only x key that later gets SeparatorBeforeFirstColumn.
      Rtf("x04", "37X", Fonts.Tahoma10, Alignment.C, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "5X", Fonts.Tahoma10, Alignment.L, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      Rtf("x04", "43X", Fonts.Tahoma10, Alignment.L, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
      // p21 and p22 register twelve entries each in Arial9 with Black, Black, White. The first two
      // calls here are identical, and both count toward the twelve. All entries are R except the
      // last 3X one, which uses Alignment.None, a pattern shared by every p key.
      Rtf("p21", "5X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "5X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "6X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "4X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "10X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "6X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "4X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "9X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "8X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "11X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "29X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "3X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p22 repeats p21 call for call; the two keys differ only in the first argument passed to
      // FormatRow further down, 2 for p21 and 1 for p22.
      Rtf("p22", "5X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "5X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "6X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "4X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "10X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "6X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "4X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "9X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "8X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "11X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "29X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "3X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p00 to p04 share one sequence of twelve format strings. It mixes nX codes, the numeric
      // patterns #####0, ####0.# and ########0, and Add.MM.yyyy in the fifth position. p00 is the
      // only key drawn in Red, Red, White, and it gets no separator, FormatRow or border call
      // below.
      Rtf("p00", "5X", Fonts.Arial9, Alignment.R, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "5X", Fonts.Arial9, Alignment.L, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "#####0", Fonts.Arial9, Alignment.C, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "4X", Fonts.Arial9, Alignment.R, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "Add.MM.yyyy", Fonts.Arial9, Alignment.L, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "6X", Fonts.Arial9, Alignment.C, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "####0.#", Fonts.Arial9, Alignment.C, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "########0", Fonts.Arial9, Alignment.C, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "########0", Fonts.Arial9, Alignment.C, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // Here p00 uses C for its 11X and 29X entries, where p01 to p04 use R; these two alignments
      // and the colors are the only differences from p01.
      Rtf("p00", "11X", Fonts.Arial9, Alignment.C, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "29X", Fonts.Arial9, Alignment.C, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "3X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // p01 keeps the flag true, like p00, p21 and p22, while p02, p03 and p04 below pass false.
      Rtf("p01", "5X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "5X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "#####0", Fonts.Arial9, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "4X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "6X", Fonts.Arial9, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "####0.#", Fonts.Arial9, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "########0", Fonts.Arial9, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "########0", Fonts.Arial9, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "11X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "29X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "3X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p02, p03 and p04 match each other in every Rtf argument and later receive the same
      // separator, FormatRow and border arguments. A change meant for all three has to be made in
      // each block.
      Rtf("p02", "5X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "5X", Fonts.Arial9, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "#####0", Fonts.Arial9, Alignment.C, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "4X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "Add.MM.yyyy", Fonts.Arial9, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "6X", Fonts.Arial9, Alignment.C, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "####0.#", Fonts.Arial9, Alignment.C, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "########0", Fonts.Arial9, Alignment.C, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "########0", Fonts.Arial9, Alignment.C, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "11X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "29X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "3X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "5X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "5X", Fonts.Arial9, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "#####0", Fonts.Arial9, Alignment.C, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "4X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "Add.MM.yyyy", Fonts.Arial9, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "6X", Fonts.Arial9, Alignment.C, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "####0.#", Fonts.Arial9, Alignment.C, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "########0", Fonts.Arial9, Alignment.C, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "########0", Fonts.Arial9, Alignment.C, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "11X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "29X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "3X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "5X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "5X", Fonts.Arial9, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "#####0", Fonts.Arial9, Alignment.C, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "4X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "Add.MM.yyyy", Fonts.Arial9, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "6X", Fonts.Arial9, Alignment.C, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "####0.#", Fonts.Arial9, Alignment.C, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "########0", Fonts.Arial9, Alignment.C, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "########0", Fonts.Arial9, Alignment.C, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "11X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "29X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p04", "3X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // Rozmiar and Skala are each called once with literal arguments, between the Rtf list and
      // the per-key formatting calls.
      Rozmiar(0, 0);
      Skala(1, 93);
      // SeparatorBeforeFirstColumn is passed false for x04 here and for p02, p03 and p04 below; no
      // other key gets this call.
      SeparatorBeforeFirstColumn("x04", false);
      // FormatRow is called for x01 to x04 but not x00, all with CourierNew10 and DarkSlateGray,
      // matching the color those keys already got in Rtf. The five numbers differ by key; x01
      // passes 4, 0, 5, 4, 2.
      FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      // In the x border calls the second and third arguments are 0 and 3, and 3 equals the number
      // of Rtf entries each x key has. The p border calls below pass 0 and 12, equal to the twelve
      // entries of each p key, so check these arguments whenever entries are added or removed.
      TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
      BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      // x02 and x03 pass identical FormatRow arguments, zero everywhere except the third number,
      // 5, which every x key shares.
      FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      // x04 passes 1, 0, 5, 0, 2. It gets a bottom border with the same arguments as x01, but no
      // top border.
      FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
      BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
      SeparatorBeforeFirstColumn("p02", false);
      SeparatorBeforeFirstColumn("p03", false);
      SeparatorBeforeFirstColumn("p04", false);
      // The p keys switch to CourierNew12 and Black. p01 passes 2, 0, 0, 2, 2, the same numbers as
      // p21, while p02 to p04 pass 2, 0, 0, 3, 5.
      FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p02", 2, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p03", 2, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p04", 2, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      // p22 differs from p21 only in its first FormatRow number, 1 instead of 2; every other call
      // for the two keys is the same.
      FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      // Every p key except p00 gets one TopBorder and one BottomBorder over 0 to 12. In TopBorder
      // the third and fourth numbers are 0 and 2 for p01, 1 and 4 for p02 to p04, and 2 and 2 for
      // p21 and p22.
      TopBorder("p01", 0, 12, 0, 2, KnownColor.Black);
      // BottomBorder takes one more number than TopBorder, and that number is 0 in every call in
      // this method, including the x keys. Its third and fourth numbers are 1 and 2 for p01, 2 and
      // 4 for p02 to p04, and 2 and 2 for p21 and p22.
      BottomBorder("p01", 0, 12, 1, 2, 0, KnownColor.Black);
      TopBorder("p02", 0, 12, 1, 4, KnownColor.Black);
      BottomBorder("p02", 0, 12, 2, 4, 0, KnownColor.Black);
      TopBorder("p03", 0, 12, 1, 4, KnownColor.Black);
      BottomBorder("p03", 0, 12, 2, 4, 0, KnownColor.Black);
      TopBorder("p04", 0, 12, 1, 4, KnownColor.Black);
      BottomBorder("p04", 0, 12, 2, 4, 0, KnownColor.Black);
      // p21 and p22 have identical top and bottom border calls, with 2 and 2 in both positions.
      TopBorder("p21", 0, 12, 2, 2, KnownColor.Black);
      BottomBorder("p21", 0, 12, 2, 2, 0, KnownColor.Black);
      TopBorder("p22", 0, 12, 2, 2, KnownColor.Black);
      BottomBorder("p22", 0, 12, 2, 2, 0, KnownColor.Black);
    }
  }
}
