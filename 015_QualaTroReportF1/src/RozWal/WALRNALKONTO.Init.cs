/*
 * Declares every row style of the report in one straight pass with no branches, loops or data
 * reads, so Init makes the same calls in the same order every time it runs. Twenty-two string keys
 * each receive an ordered run of Rtf entries. Each entry gives a pattern or format string, a font,
 * an Alignment value, a true/false flag and three KnownColor values. In every entry the first two
 * colours are equal and the third is White. The x keys hold three entries each, the w keys seven,
 * and all fourteen p and P keys twenty, with positions counted from zero in registration order.
 * After the last Rtf call come Rozmiar, Orientacja and Skala, then SeparatorBeforeFirstColumn,
 * FormatRow, TopBorder and BottomBorder, which reach the entries only through the keys.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.RozWal
{
    /// <summary>
    /// Print layout for the per-account report. All work is in Init, which only registers row
    /// styles, page settings and borders and reads no data.
    /// </summary>
    public partial class WALRNALKONTO : ReportBase
    {
        /// <summary>
        /// Calls that share a style key are kept together and in sequence. The border calls at the
        /// end address positions within that sequence, so inserting or removing an entry shifts
        /// every later position for that key.
        /// </summary>
        public override void Init()
        {
            // x00 to x04 each repeat the same three entries, 37X, 5X and 43X. Keep all five keys
            // in step when changing one.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Same font, alignment, flag and colours as the 37X entry above. Within x00 only the
            // pattern string changes from entry to entry, going 37X, then 5X, then 43X.
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 repeats x00 entry for entry except that all three of its entries use
            // Alignment.Rigth instead of Center. Among the x keys, x01 is also the only one given
            // a TopBorder and the only one whose FormatRow passes 4 as its first number.
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Rigth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Rigth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Rigth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // In x02 each of the three entries has its own alignment: Left, then Rigth, then
            // Center. The pattern strings, font, flag and colours all stay as in x00.
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Rigth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x03 differs from x02 only in its third entry, which is Left here where x02 has
            // Center. FormatRow later gives x02 and x03 identical arguments, and neither key gets
            // a top or bottom border call.
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Rigth, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 passes false in the fifth argument where x00 to x03 pass true. Among the x keys,
            // x04 is also the only one given SeparatorBeforeFirstColumn below.
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // With the entry above, x04's alignments read Left, Center, Center. Like the other x
            // keys, it passes DarkSlateGray for the first two colour arguments and White for the
            // third.
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // w00, w21 and w01 each have seven entries. The 7 in the w21 and w01 border calls
            // below matches that count.
            Rtf("w00", "4X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // After the single centred 4X entry, w00 has six 14X entries, all Rigth-aligned and
            // all passing true. w21 uses the same pattern strings, but w01 replaces these six with
            // numeric format strings.
            Rtf("w00", "14X", Fonts.Arial10, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "14X", Fonts.Arial10, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "14X", Fonts.Arial10, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "14X", Fonts.Arial10, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "14X", Fonts.Arial10, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "14X", Fonts.Arial10, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The true/false pattern here (true on the first, fourth and seventh entries) is
            // repeated exactly in w01, so change both keys together.
            Rtf("w21", "4X", Fonts.Arial10, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // w21 keeps w00's 4X and 14X pattern strings, but its first entry is Rigth rather than
            // Center. Its flag is also false on positions 1, 2, 4 and 5, where w00 passes true on
            // all seven.
            Rtf("w21", "14X", Fonts.Arial10, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "14X", Fonts.Arial10, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "14X", Fonts.Arial10, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "14X", Fonts.Arial10, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "14X", Fonts.Arial10, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "14X", Fonts.Arial10, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // w01 opens like w00, with a centred 4X entry that passes true. Its six later entries
            // swap the 14X patterns for format strings, and all of them are Left-aligned where w00
            // and w21 use Rigth.
            Rtf("w01", "4X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // As in .NET custom numeric formats, the semicolons split the string into positive,
            // negative and zero sections. The zero section is a single space, so a zero amount
            // prints blank instead of 0.00. Once a negative section is given, .NET adds no minus
            // sign of its own, so the leading "-" is what marks negatives. Under this reading,
            // 1234567.5 gives "1 234 567.50" and -1234567.5 gives "-1 234 567.50". The decimal
            // point is taken from the formatting culture.
            Rtf("w01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // All six amount entries of w01, positions 1 to 6, carry this same format string, so
            // they format a value identically. Apart from the flag, which is true only at
            // positions 3 and 6, the six entries are the same.
            Rtf("w01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Every p key and P00, P03 and P04 have twenty entries. The border calls for these
            // keys use 20 as the far end of their range.
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 uses Arial8 on all twenty entries, unlike P00, which mixes Arial9 and Arial8.
            // Its first three entries pass false, and every entry from position 3 onward passes
            // true.
            Rtf("p00", "2X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "19X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The 19X and 18X entries at positions 2 and 3 appear unchanged in P00. That key keeps
            // p00's pattern strings everywhere except positions 8, 9 and 14 to 17.
            Rtf("p00", "18X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X",  Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X",  Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X",  Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X",  Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Positions 8 to 10 of p00 all use 9X, but only positions 8 and 9 are centred.
            // Position 10 begins a run of Rigth alignment that lasts through position 13 before
            // Center returns.
            Rtf("p00", "9X",  Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X",  Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X",  Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "1X",  Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X",  Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X",  Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Positions 14 to 17 hold the four 15X entries. These are the same positions that hold
            // the four two-decimal amount formats in p01, p02, p03, p04, p10, p11, p19, p20, P03
            // and P04.
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last two entries, 4X at position 18 and 11X at position 19, are centred again.
            // P00 ends with the same two pattern strings at the same positions.
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p21 and p22 have the same widths and the same fifth-argument pattern. p21 differs
            // only in colours (DarkGreen on the first four entries, Brown on the next two) and in
            // the Center alignment of its fifth entry.
            Rtf("p21", "4X", Fonts.Verdana9, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p21", "2X", Fonts.Verdana9, Alignment.Rigth, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            // Position 2, 11X, is one of four 11X entries in p21, at positions 2, 10, 12 and 14.
            // p22 has 11X at the same four positions.
            Rtf("p21", "11X", Fonts.Verdana9, Alignment.Rigth, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p21", "19X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            // Position 4 begins the two Brown entries. Of the two, it is the one that passes
            // false, and it is the only centred p21 entry after position 0.
            Rtf("p21", "3X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p21", "3X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            // Colours return to Black at position 6 and stay Black for the last fourteen entries.
            // From this position to the end, p21's entries match p22's in every argument.
            Rtf("p21", "3X", Fonts.Verdana9, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From position 7 through position 19, every p21 entry passes true. The false flags in
            // this key are limited to positions 0, 1, 2, 4 and 6.
            Rtf("p21", "4X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "8X",  Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "8X",  Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "1X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p22 shares p21's pattern strings and flags but uses Black throughout. Its only
            // centred entry is position 0. FormatRow later passes 1 first for p22 where p21 gets
            // 2.
            Rtf("p22", "4X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Verdana9, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Verdana9, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // As in p21, position 3 is the first p22 entry to pass true, and position 4 goes back
            // to false before position 5 turns true again.
            Rtf("p22", "19X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Verdana9, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Verdana9, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "8X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "8X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Positions 10 to 15 of p22 run 11X, 1X, 11X, 2X, 11X and 9X, all Rigth and true, the
            // same run p21 registers at those positions.
            Rtf("p22", "11X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "1X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Verdana9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p11 repeats p01 entry for entry, but as a separate key, so an edit here does not
            // reach p11. Counting from zero, entries 8 to 10 are the date entries, 12 has six
            // decimals, 14 to 17 are the two-decimal amounts, and 18 and 19 are the plain digit
            // masks.
            Rtf("p01", "4X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 opens with the 4X and 2X pair that every p and P key uses at positions 0 and 1.
            // What each key puts at position 2 onward depends on the key.
            Rtf("p01", "2X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Positions 2 and 3 both use 20Y, a pattern string found only in p01 and p11. p02, p19
            // and p20, the other plain Tahoma9 keys, have 11X at position 2 and something else at
            // position 3.
            Rtf("p01", "20Y", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "20Y", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The 3X, 3X, 3X, 4X run at positions 4 to 7 appears with these same pattern strings
            // in every twenty-entry key. In p01 only positions 5 and 7 of the run pass true.
            Rtf("p01", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The three date entries at positions 8 to 10 are all Rigth-aligned in p01 and p11.
            // p10, p19 and p20 centre the first two of their dates and right-align only the third.
            Rtf("p01", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Position 11 is a centred 2X entry in every key that has a date entry. In each of
            // them it sits between the last date at position 10 and the six-decimal format at
            // position 12.
            Rtf("p01", "2X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Uses the same three-section layout as the two-decimal amounts, but with six
            // decimals. Zero again prints as a space, and 4.25 gives "4.250000".
            Rtf("p01", "{###### ### ##0.000000;-###### ### ##0.000000; }", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Position 13, a left-aligned 3X, passes true in p01, p11, p02, p03, p04, P03 and P04,
            // but false in p10, p19 and p20.
            Rtf("p01", "3X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The four amount entries at positions 14 to 17 alternate false and true in p01, so
            // positions 15 and 17 pass true. The same alternation appears in p02, p03, p04, p11,
            // P03 and P04.
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "####" has no 0 placeholder, so in .NET a zero value prints as an empty string.
            // Fractions are rounded, so 12.6 gives "13".
            Rtf("p01", "####", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // There are no mandatory digits, so trailing zero decimals are dropped. For example,
            // 1234.5 gives "1 234.5" and 1234 gives "1 234" followed by the decimal separator.
            Rtf("p01", "####### ###.##", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Identical to p01 in every entry. It is kept as its own key, so keep the two in step
            // by hand if they are meant to match.
            Rtf("p11", "4X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "2X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "20Y", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "20Y", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "3X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "4X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "2X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.000000;-###### ### ##0.000000; }", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "3X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "####", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "####### ###.##", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Counting from zero, p02 has a single date entry at position 10, where p01 has dates
            // at 8, 9 and 10. Its positions 14 to 17 still hold the two-decimal amounts, which the
            // p02 bottom border below depends on.
            Rtf("p02", "4X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 keeps p01's first two entries, but every p02 entry from position 0 through 12
            // passes false. Position 13 is the first one to pass true.
            Rtf("p02", "2X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Position 2 here is 11X and position 3 is 18X. At both positions p01 uses 20Y
            // instead.
            Rtf("p02", "11X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "18X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Positions 8 and 9 hold 8X and 7X where p01 has its first two date entries. The 7X at
            // position 9 is the only Left-aligned p02 entry before position 12.
            Rtf("p02", "8X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The single date entry at position 10 keeps the Rigth alignment that p01 gives its
            // third date.
            Rtf("p02", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.000000;-###### ### ##0.000000; }", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p02 the fifth argument is true at positions 13, 15, 17 and 19 only. p03, p04, P03
            // and P04 use the same four positions.
            Rtf("p02", "3X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "####", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "####### ###.##", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03 switches to Tahoma9Bold, which it shares with p04, p10, P03 and P04, and keeps
            // every entry centred from position 0 through position 8.
            Rtf("p03", "4X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "2X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "11X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Position 3 is 77Z only in p03 and P03. p04, p10 and P04 put 20X at this position.
            Rtf("p03", "77Z", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 has dates at positions 8 and 10, with a left-aligned 9X at position 9 between
            // them. p04, P03 and P04 repeat this layout.
            Rtf("p03", "Add.MM.yyyy", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "Add.MM.yyyy", Fonts.Tahoma9Bold, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "2X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.000000;-###### ### ##0.000000; }", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "####", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "####### ###.##", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04 matches p03 in every entry except position 3, where it has 20X instead of 77Z.
            // FormatRow gives both keys the same arguments, so only their border calls differ.
            Rtf("p04", "4X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "2X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "11X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "20X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "Add.MM.yyyy", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "9X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "Add.MM.yyyy", Fonts.Tahoma9Bold, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "2X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.000000;-###### ### ##0.000000; }", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "####", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "####### ###.##", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Unlike p03 and p04, p10 passes true only on its last amount entry and its last
            // entry. Position 13 is false here.
            Rtf("p10", "4X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p10 matches p04 at positions 0 to 7, including the 20X at position 3, and every one
            // of those eight entries passes false in both keys.
            Rtf("p10", "2X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "11X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "20X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "4X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Positions 8 to 10 are three date entries, as in p01, but arranged centred, centred
            // and right-aligned. p19 and p20 use the same arrangement.
            Rtf("p10", "Add.MM.yyyy", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "Add.MM.yyyy", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "Add.MM.yyyy", Fonts.Tahoma9Bold, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "2X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "{###### ### ##0.000000;-###### ### ##0.000000; }", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "3X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "####", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "####### ###.##", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p19 begins with the same centred 4X, 2X and 11X entries as p02, p03, p04, p10, P03
            // and P04.
            Rtf("p19", "4X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "2X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "11X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p19 and p20 use this pattern in the position where p04 and p10 use "20X". Both keys
            // pass false in the fifth argument for every entry.
            Rtf("p19", "xXXXXXXXXXXXXXXXXXXX", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From position 4 on, p19 matches p10 in every pattern string and alignment. The only
            // differences are the plain Tahoma9 font and the flags. Position 3 also differs, with
            // 20X in p10.
            Rtf("p19", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "4X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "2X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "{###### ### ##0.000000;-###### ### ##0.000000; }", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "3X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "####", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "####### ###.##", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Identical to p19 in every entry, and registered as a separate key.
            Rtf("p20", "4X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "2X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "11X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "xXXXXXXXXXXXXXXXXXXX", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "4X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "2X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "{###### ### ##0.000000;-###### ### ##0.000000; }", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "3X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "####", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Last of p20's twenty entries. The keys registered after it start with a capital P:
            // P00 closely follows p00, and P03 and P04 copy p03 and p04.
            Rtf("p20", "####### ###.##", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P00 is a separate style from p00, the keys differing only in case. It uses Arial9 on
            // most entries, and 8X and 14X where p00 has 9X and 15X.
            Rtf("P00", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P00 uses Arial9 at positions 0 to 3, 8, 9 and 14 to 19. It uses Arial8 at positions
            // 4 to 7 and 10 to 13, and Arial8 is the only font p00 uses anywhere.
            Rtf("P00", "2X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "19X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "8X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "8X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Positions 10 to 13 keep p00's pattern strings, 9X, 1X, 9X and 3X, along with its
            // Rigth alignment and its Arial8 font.
            Rtf("P00", "9X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "1X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "3X", Fonts.Arial8, Alignment.Rigth, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Identical to p03 entry for entry. The two keys differ only in the FormatRow and
            // border arguments below.
            Rtf("P03", "4X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "2X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "11X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Each key holds its own entries, so editing this 77Z entry leaves p03's 77Z at the
            // same position unchanged.
            Rtf("P03", "77Z", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "4X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "Add.MM.yyyy", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "9X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "Add.MM.yyyy", Fonts.Tahoma9Bold, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "2X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "{###### ### ##0.000000;-###### ### ##0.000000; }", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "3X", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "####", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "####### ###.##", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Identical to p04 entry for entry. The two keys differ only in the FormatRow and
            // border arguments below.
            Rtf("P04", "4X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "2X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "11X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Position 3 is 20X, as in p04 and p10, where P03 and p03 use 77Z.
            Rtf("P04", "20X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "4X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "Add.MM.yyyy", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "9X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "Add.MM.yyyy", Fonts.Tahoma9Bold, Alignment.Rigth, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "2X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "{###### ### ##0.000000;-###### ### ##0.000000; }", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "3X", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "####", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "####### ###.##", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Rozmiar, Orientacja and Skala are the only calls in Init that take no style key.
            // They run once, after all twenty-two keys have their entries and before any
            // separator, FormatRow or border call. Rozmiar receives 0 and 0, and Orientacja
            // receives true.
            Rozmiar(0, 0);
            Orientacja(true);

            // Skala gets the fixed pair 1 and 87. Nothing in Init computes or varies either value.
            Skala(1, 87);
            // In this method, SeparatorBeforeFirstColumn(..., false) is applied only to x04, w00,
            // p00 and P00.
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow and the border calls find styles by the same string keys as the Rtf calls
            // above, so each key must match exactly, including case. p03 and P03 are configured
            // differently below. x00, w00, p00 and P00 get no FormatRow or border call here.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The 3 matches the three x01 entries. The w keys use 7 for their seven entries and
            // the p keys 20 for their twenty.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // The x01 bottom border shares the 0 to 3 range and the 1 of the top call. After that,
            // the top call passes 4, while the bottom call passes 2 and then 0.
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // x02 and x03 both pass 0, 0, 5, 0, 0. The 5 in the third place appears in all four x
            // FormatRow calls, where the w keys pass 10 and the p keys 0.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 passes 1 first and 2 last, x01 passes 4 and 2 in those places, and x02 and x03
            // pass 0 in both.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The x04 bottom border repeats every argument of the x01 bottom call. x04 gets no top
            // border, so x01 is the only x key with one.
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // Among the w keys, only w00 gets this separator call. w21 and w01 get the FormatRow
            // and border calls below instead.
            SeparatorBeforeFirstColumn("w00", false);
            // w21 and w01 take the same font and colour and differ only in the first FormatRow
            // argument, 4 against 1.
            FormatRow("w21", 4, 0, 10, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("w01", 1, 0, 10, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // All four w border calls use the same numbers, 0, 7, 0 and 2, and the bottom calls
            // add a final 0. Only the key changes between them.
            TopBorder("w21", 0, 7, 0, 2, KnownColor.Black);
            BottomBorder("w21", 0, 7, 0, 2, 0, KnownColor.Black);
            TopBorder("w01", 0, 7, 0, 2, KnownColor.Black);
            BottomBorder("w01", 0, 7, 0, 2, 0, KnownColor.Black);

            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("P00", false);
            // Every p and P key defined above is formatted here except p00 and P00.
            FormatRow("p21", 2, 0, 0, 2, 1, Fonts.CourierNew12, KnownColor.Black);
            // p21 passes 2 first and p22 passes 1. The zeros in the second and third places and
            // the closing 2 and 1 are the same for both keys.
            FormatRow("p22", 1, 0, 0, 2, 1, Fonts.CourierNew12, KnownColor.Black);
            // p01 and p11 get all-zero numeric arguments here, and so do P03 and P04 further down.
            FormatRow("p01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // p02 passes 1 in the first and fourth places and 0 everywhere else.
            FormatRow("p02", 1, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
            // p03 and p04 share 0, 0, 0, 2, 2. p10 on the second line below differs from them only
            // in the fourth place, where it passes 8 instead of 2.
            FormatRow("p03", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p10", 0, 0, 0, 8, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p11", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // p19 and p20 get the same FormatRow numbers, 1 followed by four zeros, which matches
            // their identical entries.
            FormatRow("p19", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p20", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // P03 and P04 pass zeros in the middle arguments where p03 and p04 pass 2 and 2.
            FormatRow("P03", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P04", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // p01's top call passes zero in all four numeric places, giving the range 0 to 0. p11,
            // p19 and p20 get exactly the same top call.
            TopBorder("p01", 0, 0, 0, 0, KnownColor.Black);
            // p11 receives these same top and bottom arguments below, matching its identical
            // column set.
            BottomBorder("p01", 0, 20, 0, 0, 0, KnownColor.Black);
            // p02's top call ends with 1 and 1, a pair that no other TopBorder call in Init uses.
            TopBorder("p02", 0, 20, 1, 1, KnownColor.Black);
            // This bottom range is 14 to 19 rather than the 0 to 20 used by the other p keys.
            // Counting p02 entries from zero, 14 is the first of its four two-decimal amounts and
            // 19 is its last entry.
            BottomBorder("p02", 14, 19, 1, 0, 1, KnownColor.Black);
            // p03's top and bottom calls both use 0 to 20 with 1 and 2. The bottom call adds a
            // final 0, as every bottom call here does except those for p02, which passes 1, and
            // p19, which passes 2.
            TopBorder("p03", 0, 20, 1, 2, KnownColor.Black);
            BottomBorder("p03", 0, 20, 1, 2, 0, KnownColor.Black);
            // p04 passes 2 and 2 in both calls where p03 passes 1 and 2, even though the two keys
            // register the same entries except at position 3.
            TopBorder("p04", 0, 20, 2, 2, KnownColor.Black);
            BottomBorder("p04", 0, 20, 2, 2, 0, KnownColor.Black);
            // p10 uses 10 as the far end of both ranges instead of 20, and its top call passes 10
            // in the last position.
            TopBorder("p10", 0, 10, 0, 10, KnownColor.Black);
            // The bottom call for p10 keeps the 0 to 10 range but passes 2 in the place where the
            // top call above has 10.
            BottomBorder("p10", 0, 10, 0, 2, 0, KnownColor.Black);
            // p21 takes the full 0 to 20 top range with a 0 to 0 bottom. p22 below has the
            // reverse, 0 to 0 on top and 0 to 20 at the bottom.
            TopBorder("p21", 0, 20, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p22", 0, 20, 0, 2, 0, KnownColor.Black);
            TopBorder("p11", 0, 0, 0, 0, KnownColor.Black);
            BottomBorder("p11", 0, 20, 0, 0, 0, KnownColor.Black);
            TopBorder("p19", 0, 0, 0, 0, KnownColor.Black);
            // p19's bottom range starts at 14 with 2 in the fifth position. p20, despite identical
            // entries, gets 0 to 20 with 0 there.
            BottomBorder("p19", 14, 20, 1, 0, 2, KnownColor.Black);
            TopBorder("p20", 0, 0, 0, 0, KnownColor.Black);
            // p20's bottom call matches p01's except for the 1 in the fourth place, where p01
            // passes 0.
            BottomBorder("p20", 0, 20, 1, 0, 0, KnownColor.Black);
            // P03's border arguments equal p03's. P04 passes 1 and 0 where p04 passes 2 and 2.
            TopBorder("P03", 0, 20, 1, 2, KnownColor.Black);
            BottomBorder("P03", 0, 20, 1, 2, 0, KnownColor.Black);
            // P04's top call passes 1 and 0 after the range, and its bottom call passes 1, 0 and
            // 0. The closing 0 of this top call is shared with the all-zero top calls of p01, p11,
            // p19 and p20.
            TopBorder("P04", 0, 20, 1, 0, KnownColor.Black);
            BottomBorder("P04", 0, 20, 1, 0, 0, KnownColor.Black);
        }
    }
}
