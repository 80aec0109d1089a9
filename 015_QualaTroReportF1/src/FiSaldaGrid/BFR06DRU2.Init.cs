/*
 * Sets up the layout of the BFR06DRU2 report by overriding ReportBase.Init with one flat run of
 * calls to inherited helpers, with no branching and no data access. The Rtf calls come first and
 * register entries under short string keys (p00, p21, p22, p01 to p03, m01, e03, k01, k02, w00,
 * w21, w22, w01, W00, W01, n01, n02). Each entry gets a pattern string, a font, an alignment, a
 * flag and three KnownColor values, which are Black, Black, White in every call. FormatRow,
 * TopBorder, BottomBorder and SeparatorBeforeFirstColumn then refer back to those same keys by
 * their literal text. MarginesInit, Orientacja, Kopia and Skala take no key.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.FiSaldaGrid
{
    public partial class BFR06DRU2 : ReportBase
    {
        
        /// <summary>
        /// Takes no parameters and reads no state. Every value below is a literal, so each call
        /// produces the same configuration and the only way to change the layout is to edit these
        /// lines.
        /// </summary>
        public override void Init()
        {
            // p00 has fourteen Rtf calls, as do p21, p22 and p01. Its first entry passes
            // Alignment.Left with false. Entries two to five use Alignment.TopBottom, and the rest
            // are Left with true.
            Rtf("p00", "4X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "19X", Fonts.Arial9, Alignment.TopBottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.TopBottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "18X", Fonts.Arial9, Alignment.TopBottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The sixth p00 entry uses "6X" where the matching entries of p21 and p22 use "5X".
            // Otherwise the patterns of these three keys agree position by position.
            Rtf("p00", "6X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p21 and p22 register the same fourteen patterns, all with Alignment.Left and true.
            // They differ only in the FormatRow and border calls made for them further down.
            Rtf("p21", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "15X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "15X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 mixes text, date and numeric patterns. Its first two entries repeat the "4X" and
            // "19X" of p00, and "Ayyyy.MM.dd" appears at positions three, four and twelve.
            Rtf("p01", "4X", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "19X", Fonts.Arial9, Alignment.TopBottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Apart from its leading A, the pattern is in the yyyy.MM.dd order of .NET custom date
            // formats: a four-digit year, then a two-digit month (upper-case MM, not minutes),
            // then a two-digit day, joined by dots.
            Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "16X", Fonts.Arial9, Alignment.TopBottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Read as a .NET custom numeric format, "######" has no 0 placeholder and no decimal
            // part. A zero value therefore yields an empty string rather than "0", and 1234.6
            // rounds to 1235.
            Rtf("p01", "######", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Read as a .NET custom numeric format, the text inside the braces has three sections
            // split by semicolons: positive, negative and zero. Literal spaces group the digits in
            // threes, and two decimals are always printed, so the digits of 1234.5 come out as 1
            // 234.50. The negative section supplies its own minus sign. The zero section is a
            // single space, so a zero amount prints blank instead of 0.00.
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Positions seven to ten hold four identical numeric entries, told apart only by their
            // position.
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last p01 entry keeps four decimals and at least one integer digit, so 0.5 prints
            // as 0.5000. p02 and p03 have no entries at this position or at positions eleven to
            // thirteen.
            Rtf("p01", "##0.0000", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 repeats the first ten p01 patterns, fonts and alignments. However, its first two
            // entries pass false where p01 passes true.
            Rtf("p02", "4X", Fonts.Arial9, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "19X", Fonts.Arial9, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "16X", Fonts.Arial9, Alignment.TopBottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "######", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 matches the first ten p01 entries exactly, flags included. Further down, p03
            // gets only a BottomBorder call and no TopBorder.
            Rtf("p03", "4X", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "19X", Fonts.Arial9, Alignment.TopBottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "16X", Fonts.Arial9, Alignment.TopBottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // m01 is a single entry. It is the only one here using Verdana8_5, and "103X" carries
            // the largest number of any pattern in this method.
            Rtf("m01", "103X", Fonts.Verdana8_5, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // e03 has three entries. Only the third uses the "Y" suffix and Arial9Bold. Among the
            // other keys, only k01, k02 and the w and W keys also have a Y pattern, always in
            // third place.
            Rtf("e03", "3X", Fonts.Arial9, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e03", "18X", Fonts.Arial9, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e03", "62Y", Fonts.Arial9Bold, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // k01 uses Verdana9Bold for all three entries. k02 uses Verdana9 for its first two
            // entries and bold only for its 53Y entry.
            Rtf("k01", "16X", Fonts.Verdana9Bold, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k01", "9X", Fonts.Verdana9Bold, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k01", "53Y", Fonts.Verdana9Bold, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k02", "4X", Fonts.Verdana9, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k02", "20X", Fonts.Verdana9, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k02", "53Y", Fonts.Verdana9Bold, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // w00 and W00 register the same seven entries, all with false. Entries four to six are
            // Alignment.Center, and the rest are TopBottom.
            Rtf("w00", "10X", Fonts.Arial9, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "7X", Fonts.Arial9, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "44Y", Fonts.Arial9, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "9X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "9X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "16X", Fonts.Arial9, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // w21 and w22 differ from w00 in three ways. Their first two entries are Left rather
            // than TopBottom. They pass true everywhere except the 44Y entry. They have "10X" at
            // position five where w00 has "9X".
            Rtf("w21", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "44Y", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "16X", Fonts.Arial9, Alignment.TopBottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "7X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "44Y", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "16X", Fonts.Arial9, Alignment.TopBottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // w01 and W01 use Arial9Bold throughout. Their last two patterns are "8X" and "15X"
            // where w00 has "9X" and "16X", and their last four entries pass true.
            Rtf("w01", "10X", Fonts.Arial9Bold, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "7X", Fonts.Arial9Bold, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "44Y", Fonts.Arial9Bold, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "4X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "9X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "8X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "15X", Fonts.Arial9Bold, Alignment.TopBottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // W00 and W01 are separate keys whose Rtf entries copy w00 and w01 exactly. They
            // differ from those keys only in the FormatRow and BottomBorder arguments given
            // further down.
            Rtf("W00", "10X", Fonts.Arial9, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "7X", Fonts.Arial9, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "44Y", Fonts.Arial9, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "9X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "9X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "16X", Fonts.Arial9, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "10X", Fonts.Arial9Bold, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "7X", Fonts.Arial9Bold, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "44Y", Fonts.Arial9Bold, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "4X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "9X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "8X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "15X", Fonts.Arial9Bold, Alignment.TopBottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n01 and n02 each hold one "53X" entry and differ only in Verdana9 versus
            // Verdana9Bold.
            Rtf("n01", "53X", Fonts.Verdana9, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "53X", Fonts.Verdana9Bold, Alignment.TopBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Unlike the other keys, n01 and n02 get their FormatRow and
            // SeparatorBeforeFirstColumn calls before the key-less calls. Both receive the same
            // FormatRow arguments as p21.
            FormatRow("n01", 2, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("n02", 2, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
            SeparatorBeforeFirstColumn("n01", false);
            SeparatorBeforeFirstColumn("n02", false);
            // MarginesInit, Orientacja, Kopia and Skala are called with literal values and no key.
            // Skala gets 100 for both of its arguments.
            MarginesInit(0, 5, 5, 2);
            this.Orientacja(true);
            this.Kopia(2);
            this.Skala(100, 100);
            // SeparatorBeforeFirstColumn with false is called for p02, m01, e03, k01, k02, w00,
            // W00, n01 and n02. p00, p21, p22, p01, p03, w21, w22, w01 and W01 get no such call.
            SeparatorBeforeFirstColumn("p02", false);
            SeparatorBeforeFirstColumn("m01", false);
            SeparatorBeforeFirstColumn("e03", false);
            SeparatorBeforeFirstColumn("e03", false);
            SeparatorBeforeFirstColumn("k01", false);
            SeparatorBeforeFirstColumn("k02", false);
            SeparatorBeforeFirstColumn("w00", false);
            SeparatorBeforeFirstColumn("W00", false);
            // Every FormatRow call passes Fonts.CourierNew12 and KnownColor.Black, and only the
            // five integers vary. p21 leads with 2 and the other p keys with 1. p22 is the only p
            // key whose fourth and fifth values are 0 and 3.
            FormatRow("p21", 2, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 3, 0, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 1, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // The 0 and 14 in the p21, p22 and p01 border calls equal the fourteen entries
            // registered for those keys. If entries are added or removed, these arguments are
            // worth rechecking.
            TopBorder("p21", 0, 14, 2, 3, KnownColor.Black);
            BottomBorder("p22", 0, 14, 2, 3, 0, KnownColor.Black);
            TopBorder("p01", 0, 14, 0, 3, KnownColor.Black);
            BottomBorder("p01", 0, 14, 1, 3, 0, KnownColor.Black);
            // The p02 borders span 4 to 10 instead of 0 to 14. Its top border passes 0 in third
            // place where p21 passes 2.
            TopBorder("p02", 4, 10, 0, 3, KnownColor.Black);
            BottomBorder("p02", 4, 10, 2, 3, 0, KnownColor.Black);
            BottomBorder("p03", 0, 14, 2, 3, 0, KnownColor.Black);
            // The w rows share the FormatRow values 0, 0, 1, 2 after the first argument. That
            // first argument is 2 for w21, 1 for w22 and w01, and 0 for W01.
            FormatRow("w21", 2, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("w22", 1, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("w01", 1, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            // Each w and W key with a FormatRow call also gets a top and a bottom border ending at
            // 7, which matches its seven registered entries.
            TopBorder("w01", 0, 7, 1, 2, KnownColor.Black);
            // The w01 bottom border passes 15 as its sixth argument. The w21, w22 and all p-key
            // bottom borders pass 0 there.
            BottomBorder("w01", 0, 7, 1, 2, 15, KnownColor.Black);
            TopBorder("w21", 0, 7, 1, 2, KnownColor.Black);
            BottomBorder("w21", 0, 7, 1, 2, 0, KnownColor.Black);
            TopBorder("w22", 0, 7, 1, 2, KnownColor.Black);
            BottomBorder("w22", 0, 7, 1, 2, 0, KnownColor.Black);
            FormatRow("W01", 0, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("W01", 0, 7, 1, 2, KnownColor.Black);
            // W01 differs from w01 here only by starting its bottom border at 1 rather than 0,
            // besides the FormatRow first argument of 0 set just above.
            BottomBorder("W01", 1, 7, 1, 2, 15, KnownColor.Black);
        }
    }
}
