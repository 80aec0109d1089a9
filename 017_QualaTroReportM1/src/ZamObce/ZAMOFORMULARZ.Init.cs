/*
 * Sets up the layout of the ZAMOFORMULARZ report by overriding Init from ReportBase. Init first
 * registers cell styles for each section key with Rtf. Each call gives a pattern string, a font,
 * an alignment, a boolean flag and three colours. It then calls Rozmiar(0, 0), and then applies
 * row formatting, separator flags and top and bottom borders to some of those keys. All work goes
 * through inherited ReportBase methods, so nothing here holds state of its own.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.ZamObce
{
  public partial class ZAMOFORMULARZ : ReportBase
  {
    /// <summary>
    /// Each key used by the FormatRow, TopBorder, BottomBorder and SeparatorBeforeFirstColumn calls
    /// below first gets Rtf entries in the region above. n00, m00, p00 and P00 get Rtf entries
    /// only, with no row formatting or borders.
    /// </summary>
    public override void Init()
    {
      #region Stylizacja sekcji

      // v01 is the only key with a single Rtf entry, and the only one using Alignment.LR and
      // Tahoma10Bold.
      Rtf("v01", "21X", Fonts.Tahoma10Bold, Alignment.LR, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // Each key ending in 00 (n00, m00, p00, P00) uses red for the first two colours, and every
      // other key uses black; the third colour is white in every call.
      Rtf("n00", "11X", Fonts.Verdana9, Alignment.L, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("n00", "50X", Fonts.Verdana9, Alignment.L, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("n00", "24X", Fonts.Verdana9, Alignment.R, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

      // n01, n02 and n03 have identical Rtf entries: three calls in the order 11X, 55X, 24X. n00
      // instead uses 50X in the middle and regular Verdana9 on the right.
      Rtf("n01", "11X", Fonts.Verdana9, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n01", "55X", Fonts.Verdana9Bold, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n01", "24X", Fonts.Verdana9Bold, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("n02", "11X", Fonts.Verdana9, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n02", "55X", Fonts.Verdana9Bold, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n02", "24X", Fonts.Verdana9Bold, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("n03", "11X", Fonts.Verdana9, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n03", "55X", Fonts.Verdana9Bold, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n03", "24X", Fonts.Verdana9Bold, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // n04 matches n01 except that its third entry uses Verdana8 instead of Verdana9Bold.
      Rtf("n04", "11X", Fonts.Verdana9, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n04", "55X", Fonts.Verdana9Bold, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n04", "24X", Fonts.Verdana8, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // n05 and n06 are identical, and differ from n01 only in making the first entry bold too.
      Rtf("n05", "11X", Fonts.Verdana9Bold, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n05", "55X", Fonts.Verdana9Bold, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n05", "24X", Fonts.Verdana9Bold, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("n06", "11X", Fonts.Verdana9Bold, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n06", "55X", Fonts.Verdana9Bold, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n06", "24X", Fonts.Verdana9Bold, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // n07 keeps the n05 layout and alignments but sets every entry to Verdana4Bold.
      Rtf("n07", "11X", Fonts.Verdana4Bold, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n07", "55X", Fonts.Verdana4Bold, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n07", "24X", Fonts.Verdana4Bold, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // m00 has six entries whose boolean alternates false, true, false, true, false, true, while
      // m01 and m02 pass false for all six.
      Rtf("m00", "12X", Fonts.Verdana9, Alignment.L, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("m00", "12X", Fonts.Verdana9, Alignment.L, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("m00", "13X", Fonts.Verdana9, Alignment.L, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("m00", "20X", Fonts.Verdana9, Alignment.L, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("m00", "16X", Fonts.Verdana9, Alignment.L, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("m00", "14X", Fonts.Verdana9, Alignment.L, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

      // m01 alternates regular and bold Verdana9 entry by entry. m02 keeps regular weight
      // throughout and right-aligns its second and fifth entries instead.
      Rtf("m01", "15X", Fonts.Verdana9, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m01", "12X", Fonts.Verdana9Bold, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m01", "16X", Fonts.Verdana9, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m01", "14X", Fonts.Verdana9Bold, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m01", "16X", Fonts.Verdana9, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m01", "14X", Fonts.Verdana9Bold, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("m02", "15X", Fonts.Verdana9, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m02", "12X", Fonts.Verdana9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m02", "16X", Fonts.Verdana9, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m02", "14X", Fonts.Verdana9, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m02", "16X", Fonts.Verdana9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("m02", "15X", Fonts.Verdana9, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // p21 and p22 have identical Rtf entries: seven Arial9, right-aligned calls, all with the
      // flag set.
      Rtf("p21", "4X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "13X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "41X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "5X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "10X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "11X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "11X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p22", "4X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "13X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "41X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "5X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "10X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "11X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "11X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // p00, and P00 below, are the only sections using Alignment.N, on their last three entries.
      // They use 3X, 11X, 38X, 4X in the first four slots, where the other p keys use 4X, 13X,
      // 41X, 5X.
      Rtf("p00", "3X", Fonts.Arial9, Alignment.C, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "11X", Fonts.Arial9, Alignment.L, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "38X", Fonts.Arial9, Alignment.L, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "4X", Fonts.Arial9, Alignment.R, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "8X", Fonts.Arial9, Alignment.N, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "10X", Fonts.Arial9, Alignment.N, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "10X", Fonts.Arial9, Alignment.N, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

      // p01 uses 13Z and 41Y for its second and third entries, where p02, p21 and p22 use 13X and
      // 41X.
      Rtf("p01", "4X", Fonts.Arial9, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "13Z", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "41Y", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "5X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The last three p01 entries take numeric patterns instead of the nX form. The fifth and
      // sixth share one pattern ending in 0.0000#, while the seventh ends in 0.00, with two places
      // after the point instead of four or five.
      Rtf("p01", "###### ##0.0000#", Fonts.Arial9, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "###### ##0.0000#", Fonts.Arial9, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "###### ##0.00", Fonts.Arial9, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // p02 differs from p01 in two ways: its first four entries pass false for the flag, and its
      // sixth and seventh entries use Arial9Bold.
      Rtf("p02", "4X", Fonts.Arial9, Alignment.C, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "13X", Fonts.Arial9, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "41X", Fonts.Arial9, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "5X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "###### ##0.0000#", Fonts.Arial9, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "###### ##0.0000#", Fonts.Arial9Bold, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "###### ##0.00", Fonts.Arial9Bold, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // P00 and P01 repeat p00 and p01 call for call. C# string keys are case-sensitive, so "P00"
      // and "p00" are separate keys, and editing one pair leaves the other unchanged.
      Rtf("P00", "3X", Fonts.Arial9, Alignment.C, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("P00", "11X", Fonts.Arial9, Alignment.L, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("P00", "38X", Fonts.Arial9, Alignment.L, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("P00", "4X", Fonts.Arial9, Alignment.R, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("P00", "8X", Fonts.Arial9, Alignment.N, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("P00", "10X", Fonts.Arial9, Alignment.N, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("P00", "10X", Fonts.Arial9, Alignment.N, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

      Rtf("P01", "4X", Fonts.Arial9, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "13Z", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "41Y", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "5X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "###### ##0.0000#", Fonts.Arial9, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "###### ##0.0000#", Fonts.Arial9, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "###### ##0.00", Fonts.Arial9, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      #endregion

      // Rozmiar is called once, after every Rtf entry is registered and before any row formatting
      // or border call.
      Rozmiar(0, 0);

      // * v - Identyfikator
      SeparatorBeforeFirstColumn("v01", false);
      // v01 also gets SeparatorBeforeFirstColumn false. It is the only row with a non-zero fourth
      // FormatRow argument (76); the n, m and p rows all pass 0 there.
      FormatRow("v01", 1, 0, 76, 0, 2, Fonts.CourierNew12, KnownColor.Black);

      // * Formatowanie wierszy sekcji n0*
      FormatRow("n01", 2, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
      // The n rows all use CourierNew11 and black, and differ only in the first, fourth and fifth
      // numeric arguments. For example, n01 passes 2, 2, 2 there, n05 passes 2, 2, 0, and n04
      // passes zeros throughout.
      FormatRow("n02", 1, 0, 0, 0, 2, Fonts.CourierNew11, KnownColor.Black);
      FormatRow("n03", 0, 0, 0, 0, 2, Fonts.CourierNew11, KnownColor.Black);
      FormatRow("n04", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
      FormatRow("n05", 2, 0, 0, 2, 0, Fonts.CourierNew11, KnownColor.Black);
      FormatRow("n06", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
      FormatRow("n07", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);

      // n01, n02 and n03 get matching top and bottom borders with the same four arguments. n05
      // gets only a top border, and n04, n06 and n07 get none. The 3 in the second argument equals
      // the number of Rtf entries each n key has.
      TopBorder("n01", 0, 3, 1, 2);
      BottomBorder("n01", 0, 3, 1, 2);
      TopBorder("n02", 0, 3, 1, 2);
      BottomBorder("n02", 0, 3, 1, 2);
      TopBorder("n03", 0, 3, 1, 2);
      BottomBorder("n03", 0, 3, 1, 2);
      TopBorder("n05", 0, 3, 1, 2);

      // * Formatowanie wierszy sekcji m0*
      SeparatorBeforeFirstColumn("m01", false);
      // m01 and m02 are formatted identically: no separator before the first column, the same
      // FormatRow arguments, and a top border only.
      SeparatorBeforeFirstColumn("m02", false);

      FormatRow("m01", 0, 0, 0, 2, 0, Fonts.CourierNew11, KnownColor.Black);
      // The n and p borders pass 3 or 7 as their second argument, but the m borders pass 0 for
      // both of the first two arguments, and the m rows set no bottom border.
      TopBorder("m01", 0, 0, 1, 2);

      FormatRow("m02", 0, 0, 0, 2, 0, Fonts.CourierNew11, KnownColor.Black);
      TopBorder("m02", 0, 0, 1, 2);

      // * Formatowanie wierszy sekcji p0*
      SeparatorBeforeFirstColumn("p02", false);

      // The p rows use CourierNew12, with 4, 4 or 2, 2 in the last two numeric arguments. p02
      // alone passes 4 as the first argument, and only p02 is given SeparatorBeforeFirstColumn
      // false.
      FormatRow("p01", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p02", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

      // The 7 in the second argument equals the seven Rtf entries each of these p keys has. p01's
      // top border passes 0 as the third argument, and its bottom border passes 1.
      TopBorder("p01", 0, 7, 0, 4);
      BottomBorder("p01", 0, 7, 1, 4);
      TopBorder("p02", 0, 7, 0, 4);
      // p02's bottom border starts at 5 rather than 0. Counting from zero, positions 5 and 6 are
      // p02's two Arial9Bold entries.
      BottomBorder("p02", 5, 7, 1, 4);
      // p21 and p22 get identical borders, passing 3 and 2 in the last two arguments instead of
      // the 0 or 1 and the 4 used by p01 and p02.
      TopBorder("p21", 0, 7, 3, 2);
      BottomBorder("p21", 0, 7, 3, 2);
      TopBorder("p22", 0, 7, 3, 2);
      BottomBorder("p22", 0, 7, 3, 2);

      // P01 is formatted separately from p01 even though their Rtf entries match. It passes 0 as
      // the first FormatRow argument, and 0, 0 as the first two arguments to both borders, where
      // p01 passes 0, 7.
      FormatRow("P01", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("P01", 0, 0, 0, 4);
      BottomBorder("P01", 0, 0, 1, 4);
    }
  }
}
