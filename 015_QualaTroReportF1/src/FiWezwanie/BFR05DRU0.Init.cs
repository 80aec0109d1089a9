/*
 * Sets up the row layouts for a report of class BFR05DRU0, and then the page values and the
 * per-row formatting. Each Rtf call pairs a short row key with a pattern string, a font, an
 * alignment, a flag and three colours, and most keys get several calls in a row. The keys come in
 * two groups. The first (lower-case p, r, m, e, k, n) sits under the "animowane" comment. The
 * second (upper-case P and W, lower-case w) sits under the "standardowe" comment, and many of its
 * keys are exact or near copies of another key. After the Rtf calls come MarginesInit, Kopia and
 * Skala, then FormatRow, border and separator calls that name keys already registered above.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.F1.FiWezwanie {
  /// <summary>
  /// Naglowek wezwanie do zaplaty
  /// </summary>
  public partial class BFR05DRU0 : ReportBase {
    /// <summary>
    /// Inicjalizacja list
    /// </summary>
    public override void Init() {
      //animowane listy
      Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // p00 is the only key in the first group drawn in red. Its eight patterns are 4X, 19X, 9X,
      // 9X, 20X, 15X, 6X and 12X. The first entry is right-aligned, the next four left-aligned and
      // the last three right-aligned, and only the first and third flags are false. r00 below
      // repeats this sequence with black colours and 28X in place of 20X, and P00 in the second
      // group repeats it unchanged.
      Rtf("p00", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "20X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "15X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("p00", "12X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // p21 reuses p00's eight pattern strings in the same order, but every entry is
      // right-aligned, flagged true and black. A change to p00's patterns needs the same change
      // here and on p22 to keep the three sequences matching.
      Rtf("p21", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "19X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "20X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "15X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21", "12X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p22's Rtf entries are identical to p21's. The two keys differ only in their FormatRow and
      // border calls further down, where p21 gets just a top border and p22 just a bottom border.
      Rtf("p22", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "19X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "20X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "15X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22", "12X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p01 mixes pattern kinds in its eight entries: 4X, 19Y, two Ayyyy.MM.dd date patterns, 18Y,
      // two amount patterns and ########. It is centre-aligned where the amounts and the hash
      // pattern sit and left- or right-aligned elsewhere, and all eight flags are true.
      Rtf("p01", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "19Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "18Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The amount pattern has three semicolon-separated sections, in the .NET custom numeric
      // layout of positive, negative and zero. The zero section is a single space. Both the
      // positive "### ### ### ##0.00" and the negative "-## ### ### ##0.00" are 18 characters
      // long, because the minus sign takes the place of one #.
      Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "########", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p02 differs from p01 in two ways: it uses 19X and 18X where p01 has 19Y and 18Y, and its
      // first three flags are false. p03 below keeps p02's patterns but sets only its third flag
      // false.
      Rtf("p02", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "19X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "########", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "########", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // r00 is p00 in black with a 28X fifth entry. No FormatRow, border or separator call names
      // r00, p00 or P00 anywhere in this method.
      Rtf("r00", "4X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("r00", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("r00", "9X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("r00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("r00", "28X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("r00", "15X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("r00", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("r00", "12X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // m01 has a single 103X entry. It is the only key that uses Verdana8_5, and its separator is
      // switched off further down.
      Rtf("m01", "103X", Fonts.Verdana8_5, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // e03 has three Arial11 entries, 3X, 6X and 62Y. Only the last one uses the bold font.
      Rtf("e03", "3X", Fonts.Arial11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e03", "6X", Fonts.Arial11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("e03", "62Y", Fonts.Arial11Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // k01 and k02 both end with a bold 53Y entry. k01 is bold throughout. k02 opens with 4X and
      // 19X in regular Verdana9, the same first two patterns p02 uses.
      Rtf("k01", "16X", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("k01", "9X", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("k01", "53Y", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("k02", "4X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("k02", "19X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("k02", "53Y", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // n01 and n02 each hold one 53X entry and differ only in bold versus regular Verdana9. They
      // are the only keys whose FormatRow and separator calls follow straight after their Rtf
      // calls rather than in the block at the end of the method.
      Rtf("n01", "53X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("n02", "53X", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // These FormatRow values (2, 0, 3, 3, 0) are the same ones given to p21 further down.
      FormatRow("n01", 2, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("n02", 2, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
      // Switches off the separator for both n rows, as is done later for p02, m01, e03, k01, k02,
      // w00 and W00.
      SeparatorBeforeFirstColumn("n01", false);
      SeparatorBeforeFirstColumn("n02", false);
      //standardowe listy
      Rtf("P00", "4X", Fonts.Arial9, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // P00 repeats p00 entry for entry. An edit to either one needs the same edit on the other to
      // keep the pair identical.
      Rtf("P00", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("P00", "9X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("P00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("P00", "20X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("P00", "15X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("P00", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("P00", "12X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // P01 repeats p01 entry for entry. In the formatting block their border calls are also
      // identical, and only FormatRow's first value differs: 0 for P01 against 1 for p01.
      Rtf("P01", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "19Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "18Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "########", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("P01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // w00 has nine red Arial8 entries. Its fourth to eighth entries (4X and four 9X) are the
      // first in the method to use Alignment.Default. Every w and W key registered below also has
      // nine entries.
      Rtf("w00", "10X", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("w00", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // The w keys use 27Y in this position, while W01 and W02 below use 28Y.
      Rtf("w00", "27Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("w00", "4X", Fonts.Arial8, Alignment.Default, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("w00", "9X", Fonts.Arial8, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("w00", "9X", Fonts.Arial8, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("w00", "9X", Fonts.Arial8, Alignment.Default, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("w00", "9X", Fonts.Arial8, Alignment.Default, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("w00", "14X", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // W00 is an exact copy of w00, and both have their separator switched off in the formatting
      // block.
      Rtf("W00", "10X", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("W00", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("W00", "27Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("W00", "4X", Fonts.Arial8, Alignment.Default, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("W00", "9X", Fonts.Arial8, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("W00", "9X", Fonts.Arial8, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("W00", "9X", Fonts.Arial8, Alignment.Default, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("W00", "9X", Fonts.Arial8, Alignment.Default, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      Rtf("W00", "14X", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      // w21 keeps w00's nine patterns but changes the alignments. The first two entries and the
      // four 9X entries are right-aligned, 27Y and 14X stay left-aligned, and 4X stays Default.
      // Every flag except 27Y's is true.
      Rtf("w21", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w21", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w21", "27Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w21", "4X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w21", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w21", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w21", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w21", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w21", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // w22's Rtf entries are identical to w21's. Their border calls also match, and only
      // FormatRow's first value differs: 2 for w21, 1 for w22.
      Rtf("w22", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w22", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w22", "27Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w22", "4X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w22", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w22", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w22", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w22", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w22", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // w01 replaces w00's fifth and sixth 9X entries with two amount patterns and ends with 13X
      // instead of 14X, keeping nine entries.
      Rtf("w01", "10X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w01", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w01", "27Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w01", "4X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // This amount pattern opens both the positive and the negative section with ##. The negative
      // section is therefore one character longer than the positive one, unlike the p01 pattern,
      // where the positive section carries an extra # to match.
      Rtf("w01", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w01", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w01", "9X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w01", "9X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w01", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // w02's Rtf entries are identical to w01's. Their borders match too, and only FormatRow's
      // first value differs: 0 for w01, 1 for w02.
      Rtf("w02", "10X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w02", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w02", "27Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w02", "4X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w02", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w02", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w02", "9X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w02", "9X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("w02", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // W01 differs from w01 only in its third and last entries. 27Y and 13X become 28Y and 12X,
      // so the numbers in those two entries still add up to 40.
      Rtf("W01", "10X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("W01", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("W01", "28Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("W01", "4X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("W01", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("W01", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("W01", "9X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("W01", "9X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("W01", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // W02 is an exact copy of W01, and its FormatRow and border calls below also match W01's.
      Rtf("W02", "10X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("W02", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("W02", "28Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("W02", "4X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("W02", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("W02", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("W02", "9X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("W02", "9X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("W02", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // Following the trailing comment's order, 3 goes to the left margin, 5 to the bottom, 2 to
      // the right and 2 to the top.
      MarginesInit(3, 5, 2, 2); //lewy dolny prawy gorny
      // Kopia and Skala take no row key. They sit between the Rtf registrations and the
      // key-specific formatting that follows.
      Kopia(2);
      Skala(100, 100);
      //Formatowanie parametrów
      SeparatorBeforeFirstColumn("p02", false);
      SeparatorBeforeFirstColumn("m01", false);
      SeparatorBeforeFirstColumn("e03", false);
      SeparatorBeforeFirstColumn("k01", false);
      SeparatorBeforeFirstColumn("k02", false);
      // The fourth and fifth FormatRow values swap between p21 (3, 0) and p22 (0, 3). In the same
      // way, p21 gets only a top border and p22 only a bottom border.
      FormatRow("p21", 2, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p22", 1, 0, 3, 0, 3, Fonts.CourierNew12, KnownColor.Black);
      // p01, p02 and p03 share the FormatRow values 1, 0, 3, 3, 3. P01 further down uses 0 as its
      // first value.
      FormatRow("p01", 1, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p02", 1, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p03", 1, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      // The 8 here matches the eight entries registered for p21. Every p or P border call uses 8
      // in this position, and every w or W border call uses 9, matching their nine entries.
      TopBorder("p21", 0, 8, 2, 3, KnownColor.Black);
      BottomBorder("p22", 0, 8, 2, 3, 0, KnownColor.Black);
      // p01 gets both a top and a bottom border. The third value is 0 on the top border and 1 on
      // the bottom one, and P01 below uses the same pair.
      TopBorder("p01", 0, 8, 0, 3, KnownColor.Black);
      BottomBorder("p01", 0, 8, 1, 3, 0, KnownColor.Black);
      // p02 is the only row whose borders start at 4 instead of 0. Its top and bottom borders both
      // use 4 and 8.
      TopBorder("p02", 4, 8, 0, 3, KnownColor.Black);
      BottomBorder("p02", 4, 8, 2, 3, 0, KnownColor.Black);
      // p03 gets only a bottom border, with the same five values (0, 8, 2, 3, 0) as p22's.
      BottomBorder("p03", 0, 8, 2, 3, 0, KnownColor.Black);
      // P01's FormatRow differs from p01's only in its first value. Its two border calls copy
      // p01's exactly.
      FormatRow("P01", 0, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("P01", 0, 8, 0, 3, KnownColor.Black);
      BottomBorder("P01", 0, 8, 1, 3, 0, KnownColor.Black);
      // Matches the separator calls for n01, n02, p02, m01, e03, k01 and k02: each is passed
      // false.
      SeparatorBeforeFirstColumn("w00", false);
      SeparatorBeforeFirstColumn("W00", false);
      // Every w and W FormatRow call ends with 0, 0, 1, 2, and only the first value varies. It is
      // 2 for w21, 1 for w22 and w02, and 0 for w01, W01 and W02.
      FormatRow("w21", 2, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("w22", 1, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("w01", 0, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
      // On w01, w02, W01 and W02 the bottom border's sixth value is 15. Every other BottomBorder
      // call in the method passes 0 there, including those for w21 and w22.
      TopBorder("w01", 0, 9, 1, 2, KnownColor.Black);
      BottomBorder("w01", 0, 9, 1, 2, 15, KnownColor.Black);
      FormatRow("w02", 1, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("w02", 0, 9, 1, 2, KnownColor.Black);
      BottomBorder("w02", 0, 9, 1, 2, 15, KnownColor.Black);
      // w21 and w22 each get both a top and a bottom border, whereas p21 and p22 get one border
      // each.
      TopBorder("w21", 0, 9, 1, 2, KnownColor.Black);
      BottomBorder("w21", 0, 9, 1, 2, 0, KnownColor.Black);
      TopBorder("w22", 0, 9, 1, 2, KnownColor.Black);
      BottomBorder("w22", 0, 9, 1, 2, 0, KnownColor.Black);
      FormatRow("W01", 0, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("W01", 0, 9, 1, 2, KnownColor.Black);
      // W01 and W02 bottom borders start at 1 rather than 0, which is the only difference from the
      // w01 and w02 border calls.
      BottomBorder("W01", 1, 9, 1, 2, 15, KnownColor.Black);
      FormatRow("W02", 0, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
      TopBorder("W02", 0, 9, 1, 2, KnownColor.Black);
      BottomBorder("W02", 1, 9, 1, 2, 15, KnownColor.Black);
    }
  }
}
