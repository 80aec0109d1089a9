/*
 * Builds the column and row layout of the KORBOWAL report by feeding a long run of inherited
 * ReportBase calls in Init. Each Rtf call adds one column definition under a short string row key:
 * a pattern string, a font, an alignment, a boolean flag and three colours. Five keys, x00 to x04,
 * get three definitions each in Tahoma10 with DarkSlateGray, DarkSlateGray, White. Twelve keys in
 * the p and e groups get 22 each with Black, Black, White, sharing one pattern sequence that
 * varies position by position. Page-level settings follow, then FormatRow, TopBorder and
 * BottomBorder calls that refer back to those keys by the same strings.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.KsWalutowe4
{
    public partial class KORBOWAL : ReportBase
    {
        /// <summary>
        /// Overrides ReportBase.Init and holds no state of its own; every effect goes through the
        /// inherited calls. Row keys are plain strings, so a key used in the later FormatRow,
        /// border or separator calls has to be spelled exactly as in the Rtf calls. Note that
        /// e00/E00 and e02/E02 differ only in letter case.
        /// </summary>
        public override void Init()
        {
            // The five x keys all use the same three patterns, "37X", "5X" and "43X", in that
            // order, with Tahoma10 and identical colours. Only the alignment and the flag change
            // between them. x00 is centred in all three positions with the flag true.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x01 is left-aligned in all three positions. It is the only x key that gets nonzero
            // values in its first FormatRow arguments and both a top and a bottom border further
            // down.
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x02 runs right, left, center. It differs from x03 only in the third alignment, and
            // the two keys later receive identical FormatRow calls and no borders.
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x03 runs right, left, right. Otherwise it matches x02, flag true throughout.
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x04 is the only x key whose flag is false in all three positions. It is also the key
            // passed to SeparatorBeforeFirstColumn and given its own FormatRow and bottom border
            // below.
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            #region p21,p22,p01,p02,p03,p04,p05

            // p21 sets out the 22-position sequence that every p and e key follows, counted from
            // 0. The positions are 1X, 7X, 3X, ####, ###, 3X, ####, ###, 6X, 18X, 16X, 1X, 2X, 3X,
            // 7X, 1X, ###.####, 1X, then four 14X at positions 18 to 21. Later keys change only a
            // few entries, so comparing keys position by position shows where they differ. Here
            // positions 0 to 16 use Tahoma8 with the flag false, except position 16, which is
            // true.
            Rtf("p21", "1X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "7X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Positions 3 and 6 both use "####", and positions 4 and 7 both use "###", all
            // right-aligned. The same pairing repeats in every p and e key, so a change to one
            // half usually belongs in the other as well.
            Rtf("p21", "####", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "####", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p21 position 7 carries false. p22, p00 and p01 set true here and at positions 10
            // and 13. p02 through p05 and the e keys keep false.
            Rtf("p21", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "18X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "7X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // If this pattern reaches .NET numeric formatting as a custom format, integer digits
            // are optional and four decimals at most are shown. In that case 3.14159 becomes
            // 3.1416 and 2.5 becomes 2.5. In every p and e key position 16 is right-aligned with
            // the flag true.
            Rtf("p21", "###.####", Fonts.Tahoma8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From position 17 onward p21 switches to Tahoma9. Position 17 is "1X", right-aligned,
            // flag true, in every p and e key.
            Rtf("p21", "1X", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p21 alternates its four 14X entries between right with false and center with true.
            // p22 makes all four left with true, and p00 makes them left with false, true, false,
            // true.
            Rtf("p21", "14X", Fonts.Tahoma9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Tahoma9, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Tahoma9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Tahoma9, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p22 repeats p21's patterns with these changes: flag true at positions 7, 10 and 13;
            // 18X and 16X left-aligned, with 16X true; and all four 14X left-aligned and true.
            Rtf("p22", "1X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "7X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "####", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "####", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Flag true at position 7, where p21 has false. p00 and p01 share this value.
            Rtf("p22", "###", Fonts.Tahoma8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // 18X is left-aligned only in p22. Every other p and e key centres it.
            Rtf("p22", "18X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // 16X is left-aligned here with the flag true. p21, p00 and p01 right-align it, and
            // p02 to p05 and the e keys right-align it with false.
            Rtf("p22", "16X", Fonts.Tahoma8, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Tahoma8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "7X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "###.####", Fonts.Tahoma8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "1X", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // All four trailing 14X entries are left-aligned with the flag true. This is the only
            // key where all four agree on both values.
            Rtf("p22", "14X", Fonts.Tahoma9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Tahoma9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Tahoma9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Tahoma9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 matches p01 position by position, except at position 13 and the last four
            // entries. It receives no FormatRow or border call in this Init, unlike most other p
            // keys.
            Rtf("p00", "1X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "####", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "####", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Flag true at positions 7, 10 and 13, the same as p22 and p01.
            Rtf("p00", "###", Fonts.Tahoma8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "18X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "16X", Fonts.Tahoma8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Position 13 uses the pattern "x  x" in Tahoma9 instead of "3X" in Tahoma8. No other
            // key uses this pattern. It stays right-aligned with the flag true, as in p01.
            Rtf("p00", "x  x", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "###.####", Fonts.Tahoma8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "1X", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The four 14X entries are left-aligned and alternate false, true, false, true. This
            // is the same flag rhythm p01 uses for its four amount columns.
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p01 repeats p00 with "3X" in Tahoma8 back at position 13. The four 14X entries
            // become amount patterns in Tahoma9.
            Rtf("p01", "1X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "####", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "####", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###", Fonts.Tahoma8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "18X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "16X", Fonts.Tahoma8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Position 13 has the flag true in p01, matching p22 and p00. p02 onward use false
            // here.
            Rtf("p01", "3X", Fonts.Tahoma8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###.####", Fonts.Tahoma8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "1X", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // If the text inside the braces is applied as a .NET three-section custom numeric
            // format, the sections cover positive, negative and zero values, with the literal
            // spaces kept between digit groups. 1234567.5 gives 1 234 567.50 with the culture's
            // decimal separator, and -42.1 gives -  42.10. Zero gives a single space. A value such
            // as 0.004, which rounds to zero at two decimals, also gives a single space.
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The four amount positions alternate false, true, false, true in every key that has
            // them, so positions 19 and 21 carry true.
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 sets bold fonts at positions 0 and 3 (Tahoma9Bold) and 5 (Tahoma8Bold).
            // Positions 0 to 15 all have the flag false.
            Rtf("p02", "1X", Fonts.Tahoma9Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "####", Fonts.Tahoma9Bold, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Tahoma8Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "####", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "18X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "16X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // ###.#### uses Tahoma9 here, where p01 uses Tahoma8. p03 and the e keys follow p02;
            // p04 and p05 return to Tahoma8.
            Rtf("p02", "###.####", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "1X", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p02 the amounts use Tahoma8Bold, where p01 uses Tahoma9. Alignment and the
            // alternating flags are unchanged.
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03 matches p02 except for three entries. Position 5 is Tahoma9Bold instead of
            // Tahoma8Bold, and positions 14 and 15 use Tahoma9.
            Rtf("p03", "1X", Fonts.Tahoma9Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "####", Fonts.Tahoma9Bold, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Tahoma9Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "####", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "18X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "16X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "2X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Positions 14 and 15 use Tahoma9 only in p03. Every other p and e key keeps Tahoma8
            // at both.
            Rtf("p03", "7X", Fonts.Tahoma9, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Fonts.Tahoma9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "###.####", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04 keeps p03's Tahoma9Bold at positions 0, 3 and 5, with false for positions 0 to
            // 15. It takes ###.#### in Tahoma8 and the four amounts in regular Tahoma9, as in p01.
            Rtf("p04", "1X", Fonts.Tahoma9Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "####", Fonts.Tahoma9Bold, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Tahoma9Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "####", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "6X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "18X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "16X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "2X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Tahoma8 here, matching p01 and p05 rather than p02 and p03.
            Rtf("p04", "###.####", Fonts.Tahoma8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "1X", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The amounts use regular Tahoma9 with the same format and flag rhythm as p01.
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p05's 22 definitions repeat p04's exactly. p05 differs only in its FormatRow and
            // border calls below, where it takes p02's values, so it pairs p04's columns with
            // p02's row settings.
            Rtf("p05", "1X", Fonts.Tahoma9Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "7X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "####", Fonts.Tahoma9Bold, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Tahoma9Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "####", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "6X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "18X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "16X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "2X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "7X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "###.####", Fonts.Tahoma8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "1X", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            #endregion
            #region e00,e02,E00,E02
            // e00, e02, E00 and E02 register the same 22 definitions. Each is p02's set with the
            // pattern at position 5 changed, so a change to one e key is normally made to all
            // four.
            Rtf("e00", "1X", Fonts.Tahoma9Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "7X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "3X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "####", Fonts.Tahoma9Bold, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "56Y" in Tahoma8Bold at position 5 appears only in the e keys. Its font and
            // alignment match p02's "3X" at that position.
            Rtf("e00", "56Y", Fonts.Tahoma8Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "####", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "6X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "18X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "16X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "2X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "3X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "7X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Tahoma9 with the flag true, as in p02 and p03.
            Rtf("e00", "###.####", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "1X", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The amounts use Tahoma8Bold in all four e keys, matching p02 and p03.
            Rtf("e00", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // e02 repeats e00 exactly. Only e02 and E02 among the e keys receive FormatRow and
            // border calls in this Init.
            Rtf("e02", "1X", Fonts.Tahoma9Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "7X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "3X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "####", Fonts.Tahoma9Bold, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "56Y", Fonts.Tahoma8Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "####", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "6X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "18X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "16X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "2X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "3X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "7X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "###.####", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "1X", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // E00 repeats e00's definitions under a key that differs only in the case of its first
            // letter.
            Rtf("E00", "1X", Fonts.Tahoma9Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "7X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "3X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "####", Fonts.Tahoma9Bold, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "56Y", Fonts.Tahoma8Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "####", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "6X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "18X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "16X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "2X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "3X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "7X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "###.####", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "1X", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // E02 repeats the same set. Its borders below match e02's, and its FormatRow differs,
            // with all zeros.
            Rtf("E02", "1X", Fonts.Tahoma9Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "7X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "3X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "####", Fonts.Tahoma9Bold, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "56Y", Fonts.Tahoma8Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "####", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "###", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "6X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "18X", Fonts.Tahoma8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "16X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "2X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "3X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "7X", Fonts.Tahoma8, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "1X", Fonts.Tahoma8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "###.####", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "1X", Fonts.Tahoma9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            #endregion


            // These page-level calls take no row key and come after all Rtf registrations and
            // before the per-key FormatRow and border calls.
            MarginesInit(1, 5, 5, 2);
            this.Orientacja(true);
            this.Skala(1, 95);
            // The separator setting is tied to x04 by its key string. Renaming x04 in its Rtf
            // calls without changing this string would leave the two apart.
            this.SeparatorBeforeFirstColumn("x04", false);

            // x01's FormatRow passes CourierNew10 and DarkSlateGray, while its Rtf calls use
            // Tahoma10. Its first, fourth and fifth numbers (4, 4, 2) are nonzero, where x02 and
            // x03 pass 0.
            this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The range 0 to 3 matches the three Rtf definitions registered for x01. The border
            // calls for the p and e keys likewise use 22, matching their 22 definitions, so adding
            // or removing a column means updating these calls too.
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // BottomBorder takes one more integer than TopBorder. That extra argument is 0 in
            // every BottomBorder call in this file.
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // x02 and x03 get identical FormatRow arguments, with only the third number nonzero,
            // and no border calls. Visually these two keys differ only by the third Rtf alignment.
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            // x04 takes 1 and 2 where x01 takes 4 and 2 in the first and fifth numbers. Its bottom
            // border arguments equal x01's.
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            #region p21,p22,p01,p02,p03,p04,p05,e00,e02,E00,E02
            // The p and e keys all use CourierNew12 and Black here. p21, p02 and p05 share 2, 0,
            // 0, 2, 2; p22 uses 1, 0, 0, 2, 2; p03 and p04 use 1, 0, 0, 0, 1; e02 uses 0, 0, 0, 2,
            // 2; p01 and E02 use all zeros.
            this.FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p01 passes zero for every number, as E02 does. Its border calls below also use 0
            // where most keys use 2.
            this.FormatRow("p01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p03 and p04 share these FormatRow values. Their borders differ only in where p03's
            // bottom border starts.
            this.FormatRow("p03", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p04", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p05", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // e02 and E02 have the same Rtf definitions and the same border arguments, so this
            // FormatRow line is the only thing separating them.
            this.FormatRow("e02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("E02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);

            // From 0 to 22, the full count of p21's definitions. p21, p22, p02, p05, e02 and E02
            // all use 1 and 2 as the next two numbers on both borders.
            this.TopBorder("p21", 0, 22, 1, 2, KnownColor.Black);
            this.BottomBorder("p21", 0, 22, 1, 2, 0, KnownColor.Black);

            this.TopBorder("p22", 0, 22, 1, 2, KnownColor.Black);
            this.BottomBorder("p22", 0, 22, 1, 2, 0, KnownColor.Black);

            // p01 uses 0 as the last number of both borders, where p21 and p22 use 2.
            this.TopBorder("p01", 0, 22, 1, 0, KnownColor.Black);
            this.BottomBorder("p01", 0, 22, 1, 0, 0, KnownColor.Black);

            this.TopBorder("p02", 0, 22, 1, 2, KnownColor.Black);
            this.BottomBorder("p02", 0, 22, 1, 2, 0, KnownColor.Black);

            // p03's top border spans the full 0 to 22 with 0 as the last number, matching p01 and
            // p04.
            this.TopBorder("p03", 0, 22, 1, 0, KnownColor.Black);
            // The only border call here that starts at 17 instead of 0. If these numbers count
            // p03's definitions from zero, 17 is the "1X" entry ahead of the four amounts, so the
            // line would cover positions 17 to 21 only.
            this.BottomBorder("p03", 17, 22, 1, 1, 0, KnownColor.Black);

            // p04's top border matches p03's. Its bottom border starts at 0, so it spans the full
            // width with 1 as the fourth number.
            this.TopBorder("p04", 0, 22, 1, 0, KnownColor.Black);
            this.BottomBorder("p04", 0, 22, 1, 1, 0, KnownColor.Black);

            // p05's border arguments equal p02's, completing the pairing of p04's columns with
            // p02's row settings.
            this.TopBorder("p05", 0, 22, 1, 2, KnownColor.Black);
            this.BottomBorder("p05", 0, 22, 1, 2, 0, KnownColor.Black);

            // e02's borders equal p02's, consistent with the e keys reusing p02's definitions.
            this.TopBorder("e02", 0, 22, 1, 2, KnownColor.Black);
            this.BottomBorder("e02", 0, 22, 1, 2, 0, KnownColor.Black);

            // E02's borders are the same as e02's, so E02 differs from e02 only through its
            // all-zero FormatRow.
            this.TopBorder("E02", 0, 22, 1, 2, KnownColor.Black);
            this.BottomBorder("E02", 0, 22, 1, 2, 0, KnownColor.Black);
            #endregion
        }
    }
}
