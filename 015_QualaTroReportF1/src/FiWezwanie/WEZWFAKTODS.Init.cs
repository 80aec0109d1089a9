/*
 * Sets up the report's row layouts in a single Init override that passes only literal values and
 * has no branches, so every call runs in the order written. Each row kind is named by a short
 * string key. For each key, the Rtf calls add entries one after another, each pairing a format
 * string with a font, an alignment, a boolean flag and three colours. FormatRow, TopBorder,
 * BottomBorder and SeparatorBeforeFirstColumn then apply further numeric settings to keys that Rtf
 * has already named. Four calls that take only numeric constants sit among them, and nothing is
 * read or returned.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.FiWezwanie
    {
    public partial class WEZWFAKTODS : ReportBase
             {
            /// <summary>
            /// Overrides ReportBase.Init. The only link between a key's Rtf entries and its later
            /// FormatRow, border and separator calls is the repeated key literal, so renaming a key
            /// means changing every call that spells it. Upper- and lower-case keys such as "p00"
            /// and "P00" are written as different literals throughout.
            /// </summary>
            public override void Init()
                {
                // The p00 list has eight entries, all Arial8 with red, red and white colours. The
                // flag is false on the first and third entries and true on the other six.
                // Alignments run Center, Left, Left, Left, Left, Center, Center, Center. P00
                // repeats this list entry for entry. r00 repeats it with Arial9 and with "28Y" in
                // place of the fifth entry "20X".
                Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("p00", "19X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("p00", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("p00", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("p00", "20X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("p00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                // The p21 list has eight entries, all Arial9, centred, flag true, black, black and
                // white. p22 below is identical entry for entry, so the two keys differ only in
                // their later calls: p21 gets FormatRow with first argument 2 and a TopBorder, and
                // p22 gets first argument 1 and a BottomBorder.
                Rtf("p21", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p21", "19X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p21", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p21", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p21", "20X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p21", "15X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p21", "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p21", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // Same as p21. Both keys' border calls use the same 0 and 8 range arguments, so a
                // change to one list's length affects how it lines up with the other's borders.
                Rtf("p22", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p22", "19X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p22", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p22", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p22", "20X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p22", "15X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p22", "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p22", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // The p01 list has eight entries aligned Right, Left, Center, Center, Left, Right,
                // Right, Right, with the flag true on every entry. It uses "19Y" and "18Y" where
                // p02 and p03 use "19X" and "18X"; the other format strings match across the three
                // keys. P01 repeats p01 entry for entry.
                Rtf("p01", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p01", "19Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // After the leading A, "yyyy.MM.dd" has the shape of a .NET date pattern: a
                // four-digit year, a two-digit month and a two-digit day, separated by dots.
                Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p01", "18Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // After the brace, the string has the shape of a three-section .NET custom numeric
                // format separated by semicolons. A positive value uses the first section, a
                // negative value uses the second with its leading minus, and zero uses the third,
                // which is a single space, so a zero amount prints as a blank. The 0 placeholders
                // force one integer digit and two decimals, so 0.5 gives the digits 0.50.
                Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p01", "########", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // The p02 list has the same formats and alignments as p01 apart from the X
                // suffixes. Its flag is false on the first three entries and true on the rest. Its
                // top and bottom borders later start at 4 rather than 0.
                Rtf("p02", "4X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p02", "19X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p02", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p02", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p02", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p02", "########", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // The p03 list matches p02's formats, but only its third entry has the flag false.
                // Of the border calls, p03 receives only a BottomBorder.
                Rtf("p03", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p03", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p03", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p03", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p03", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p03", "########", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // An entry-for-entry copy of the p00 list under the upper-case key.
                Rtf("P00", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("P00", "19X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("P00", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("P00", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("P00", "20X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("P00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("P00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("P00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                // An entry-for-entry copy of p01. P01 also gets the same top and bottom border
                // arguments as p01, while its FormatRow first argument is 0 where p01's is 1.
                Rtf("P01", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("P01", "19Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("P01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("P01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("P01", "18Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("P01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("P01", "########", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("P01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // Same fonts, flags, colours and alignments as p00, except that every entry uses
                // Arial9 instead of Arial8 and the fifth entry is "28Y" rather than "20X".
                Rtf("r00", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("r00", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("r00", "9X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("r00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("r00", "28Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("r00", "15X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("r00", "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("r00", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                // A single centred Verdana7 entry with the flag false. m01 later gets
                // SeparatorBeforeFirstColumn with false, but no FormatRow or border call.
                Rtf("m01", "103X", Fonts.Verdana7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // Three e03 entries, all left-aligned with the flag false. Only the third uses the
                // bold Arial11Bold font; the first two use Arial11.
                Rtf("e03", "3X", Fonts.Arial11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("e03", "6X", Fonts.Arial11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("e03", "62Y", Fonts.Arial11Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // All three k01 entries use Verdana9Bold. k02 below swaps its first two entries to
                // plain Verdana9 and changes them to "4X" and "16X", but shares the bold "53Y"
                // third entry.
                Rtf("k01", "16X", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("k01", "9X", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("k01", "53Y", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("k02", "4X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("k02", "16X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("k02", "53Y", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // The w00 list has nine red Arial8 entries. Alignments are Left for the first
                // three and the last, and Justify for the five in between. The flag is true only
                // on the fifth and sixth entries, the two "9X" ones. W00 below repeats this list
                // exactly.
                Rtf("w00", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("w00", "6X", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("w00", "28Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("w00", "4X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("w00", "9X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("w00", "9X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("w00", "8X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("w00", "8X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("w00", "14X", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
                // An entry-for-entry copy of w00. Both keys later get SeparatorBeforeFirstColumn
                // with false, and neither gets a FormatRow or border call.
                Rtf("W00", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("W00", "6X", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("W00", "28Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("W00", "4X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("W00", "9X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("W00", "9X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("W00", "8X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("W00", "8X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
                Rtf("W00", "14X", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
                // The w21 list has nine black Arial8 entries. The third, "29Y", is the only one
                // with the flag false. w22 repeats the list exactly, and the two keys differ only
                // in their FormatRow first argument (2 for w21, 1 for w22); their border calls are
                // identical.
                Rtf("w21", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w21", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w21", "29Y", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w21", "4X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w21", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w21", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w21", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w21", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w21", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w22", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w22", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w22", "29Y", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w22", "4X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w22", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w22", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w22", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w22", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w22", "14X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // The w01 list has nine entries. The fifth and sixth are numeric patterns of the
                // same three-section shape as p01's, with zero printing as a space, but the first
                // digit group has two # placeholders instead of three. The last entry is "13X".
                Rtf("w01", "10X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w01", "6X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w01", "28Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w01", "4X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w01", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w01", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w01", "9X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w01", "9X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("w01", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // W01 matches w01 entry for entry except for the last, which is "12X" instead of
                // "13X". Its FormatRow first argument is 0 rather than 1, and its BottomBorder
                // first argument is 1 rather than 0.
                Rtf("W01", "10X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("W01", "6X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("W01", "28Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("W01", "4X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("W01", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("W01", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("W01", "9X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("W01", "9X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("W01", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // n01 and n02 each hold one "53X" entry and differ only in font: Verdana9 for n01
                // and Verdana9Bold for n02. Their FormatRow and SeparatorBeforeFirstColumn calls
                // follow directly, rather than being grouped with the other keys' styling calls.
                Rtf("n01", "53X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("n02", "53X", Fonts.Verdana9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // Uses the same arguments (2, 0, 3, 3, 0) as p21's FormatRow. Every FormatRow call
                // in the method ends with CourierNew12 and black.
                FormatRow("n01", 2, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
                FormatRow("n02", 2, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
                SeparatorBeforeFirstColumn("n01", false);
                SeparatorBeforeFirstColumn("n02", false);
                // Rozmiar, MarginesInit, Kopia and Skala take only numeric constants and no row
                // key, unlike every other call in the method.
                Rozmiar(85, 0);
                MarginesInit(1, 5, 2, 2);
                Kopia(2);
                Skala(100, 100);
                // Every SeparatorBeforeFirstColumn call in the method passes false. The keys that
                // receive one are n01, n02, p02, m01, e03, k01, k02, w00 and W00. No other p or w
                // key gets this call.
                SeparatorBeforeFirstColumn("p02", false);
                SeparatorBeforeFirstColumn("m01", false);
                SeparatorBeforeFirstColumn("e03", false);
                SeparatorBeforeFirstColumn("k01", false);
                SeparatorBeforeFirstColumn("k02", false);
                // The first FormatRow argument is 2 for p21, w21, n01 and n02, and 1 for p22, p01,
                // p02, p03, w22 and w01. It is 0 for P01 and W01, so each upper-case key takes 0
                // where its lower-case counterpart takes 1.
                FormatRow("p21", 2, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
                FormatRow("p22", 1, 0, 3, 0, 3, Fonts.CourierNew12, KnownColor.Black);
                FormatRow("p01", 1, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
                FormatRow("p02", 1, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
                FormatRow("p03", 1, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
                // In every border call, the second and third arguments are 0 (or a later start)
                // and the number of Rtf entries for that key: 8 for the p keys and 9 for the w
                // keys. Adding or removing an entry therefore leaves that end value out of step
                // unless it is edited as well.
                TopBorder("p21", 0, 8, 2, 3, KnownColor.Black);
                // BottomBorder takes one more numeric argument than TopBorder. It is 0 here and
                // for every p key, and 15 only for w01 and W01.
                BottomBorder("p22", 0, 8, 2, 3, 0, KnownColor.Black);
                TopBorder("p01", 0, 8, 0, 3, KnownColor.Black);
                BottomBorder("p01", 0, 8, 1, 3, 0, KnownColor.Black);
                // p02's borders start at 4 instead of 0, while keeping the same end value of 8 and
                // the same later arguments as p22's bottom border.
                TopBorder("p02", 4, 8, 0, 3, KnownColor.Black);
                BottomBorder("p02", 4, 8, 2, 3, 0, KnownColor.Black);
                BottomBorder("p03", 0, 8, 2, 3, 0, KnownColor.Black);
                // P01 gets the same border arguments as p01, but its FormatRow first argument is 0
                // instead of 1.
                FormatRow("P01", 0, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
                TopBorder("P01", 0, 8, 0, 3, KnownColor.Black);
                BottomBorder("P01", 0, 8, 1, 3, 0, KnownColor.Black);
                SeparatorBeforeFirstColumn("w00", false);
                SeparatorBeforeFirstColumn("W00", false);
                // The w rows share the trailing FormatRow numbers 0, 1, 2, where the p rows use 3,
                // 3, 3 or 3, 3, 0. Only the first argument differs among w21, w22, w01 and W01.
                FormatRow("w21", 2, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
                FormatRow("w22", 1, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
                FormatRow("w01", 1, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
                FormatRow("W01", 0, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
                // All w-row borders use 0, 9, 1, 2. They differ only in the extra BottomBorder
                // argument, which is 15 for w01 and W01, and in W01's bottom start.
                TopBorder("w01", 0, 9, 1, 2, KnownColor.Black);
                BottomBorder("w01", 0, 9, 1, 2, 15, KnownColor.Black);
                TopBorder("w21", 0, 9, 1, 2, KnownColor.Black);
                BottomBorder("w21", 0, 9, 1, 2, 0, KnownColor.Black);
                TopBorder("w22", 0, 9, 1, 2, KnownColor.Black);
                BottomBorder("w22", 0, 9, 1, 2, 0, KnownColor.Black);
                TopBorder("W01", 0, 9, 1, 2, KnownColor.Black);
                // This is the only border call in the method that starts at 1; all others start at
                // 0 or, for p02, at 4.
                BottomBorder("W01", 1, 9, 1, 2, 15, KnownColor.Black);
                }
             }
    }
