/*
 * Builds the layout of the MR01ILOSCIOWY report inside the Init override, entirely from literal
 * arguments passed to methods inherited from ReportBase. It first registers ordered entries for a
 * set of row keys, one Rtf call per entry. Each entry carries a width or number-picture string, a
 * font, an alignment, a flag and three KnownColor values. Once every key has its entries, it makes
 * one Skala call and then separator, row-format and border calls for keys already registered
 * above. Nothing is read or computed, so any change means editing these literals and keeping each
 * key's list consistent with the calls that name it later.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgDokumenty
{
    public partial class MR01ILOSCIOWY : ReportBase
    {
        /// <summary>
        /// Init takes no input and returns nothing; in this body its only effect is the sequence of
        /// base-class calls, in the order written. Calls sharing a key form that key's list in
        /// order, and most keys put the same width at the same position. Inserting or removing one
        /// call therefore shifts every later entry of that key against the matching entries of the
        /// other keys.
        /// </summary>
        public override void Init()
        {
            // p00 gets 17 entries, all Verdana8, CENTER, flag true, with Red as the first two
            // colours and White as the third. Its prefix sequence is 2, 6, 9, 27, 13, 35, 23, 3,
            // 9, 10, 11, then five 13s and a closing 7. P00, p01 and p02 repeat it exactly, and
            // p03 and P03 repeat it with some positions changed.
            Rtf("p00", "2X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "27X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "35X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "23X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "3X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // Upper-case P00 repeats all 17 p00 entries unchanged; the two literals differ only in
            // case, so keeping their layouts equal means editing both lists together.
            Rtf("P00", "2X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "6X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "9X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "27X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "35X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "23X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "3X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "9X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "10X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "11X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "7X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 keeps p00's 17 widths, fonts, alignments and flag but passes Black instead of
            // Red for the first two colours.
            Rtf("p01", "2X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "27X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "35X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "23X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 matches p01 entry for entry; the keys differ only in later calls, where p01 gets
            // a FormatRow first argument of 2 and a TopBorder, and p02 gets 1 and a BottomBorder.
            Rtf("p02", "2X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "27X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "35X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "23X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 keeps the 17-entry shape and the true flag, but most entries move to CENTER_LEFT
            // and positions 9, 10 and 11 hold right-aligned number pictures instead of the 9X, 10X
            // and 11X widths.
            Rtf("p03", "2X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Positions 4 and 6 keep the numbers 27 and 35 from the header keys but with a Y
            // suffix; position 5 stays 13X and CENTER.
            Rtf("p03", "27Y", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "35Y", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Position 7 is 31Y and CENTER here, where p00 to p02 use 23X and p04 to p06 use 15X
            // at the same place.
            Rtf("p03", "31Y", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Position 9 is a picture of leading # signs, one 0, a decimal point, four 0s and a
            // final #. It has a longer run of leading # signs than the p04 picture at the same
            // position. Read as a .NET custom numeric pattern, the 0s are mandatory digits and the
            // trailing # optional: 2.5 prints as 2.5000, 1.23456 as 1.23456, and 0 as 0.0000.
            Rtf("p03", "###########0.0000#", Fonts.Verdana8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Position 10 is a run of # with no 0. Read the same way, it prints whole numbers
            // only, so 12.6 shows as 13 and zero shows no digits at all.
            Rtf("p03", "#########", Fonts.Verdana8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Position 11 switches to Arial8. Its braces hold three semicolon-separated sections:
            // a positive picture, the same picture with a leading minus, and a lone #. The spaces
            // are literal characters of the picture. The decimal part 0.00## shows two to four
            // decimals, so 1234.5 reads as 1 234.50 under .NET rules.
            Rtf("p03", "{##### ### ##0.00##;-##### ### ##0.00##;#}", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P03 duplicates all 17 p03 entries under the upper-case literal; the two keys diverge
            // only later, where FormatRow gives P03 a first argument of 0 instead of 1.
            Rtf("P03", "2X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "6X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "9X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "27Y", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "13X", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "35Y", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "31Y", Fonts.Verdana8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "3X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "###########0.0000#", Fonts.Verdana8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "#########", Fonts.Verdana8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "{##### ### ##0.00##;-##### ### ##0.00##;#}", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "7X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 is the only key among p00 to p06 with 16 entries rather than 17. All of its
            // flags are false, and its last five entries run 10, 10, 13, 13, 7 where the 17-entry
            // keys end with five 13s and a 7.
            Rtf("p04", "2X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "6X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "9X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "27X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Position 5 is the only CENTER_RIGHT entry in the file.
            Rtf("p04", "13X", Fonts.Verdana8, Alignment.CENTER_RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Positions 6 and 8 switch to Verdana8Bold; position 6 is 31X here, while p05 and p06
            // use 35X and the header keys 35X as well.
            Rtf("p04", "31X", Fonts.Verdana8Bold, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "15X", Fonts.Verdana8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Verdana8Bold, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The position 9 picture has a shorter leading run than p03's but the same four
            // mandatory decimals; position 10 becomes a plain 10X width, bold and right-aligned.
            Rtf("p04", "########0.0000#", Fonts.Verdana8Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "10X", Fonts.Verdana8Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Arial8Bold, with a three-section picture whose positive section ends at 0.00, so it
            // always shows exactly two decimals: 1234.5 becomes 1 234.50 under .NET rules.
            Rtf("p04", "{##### ### ##0.00;-###### ### ##0.00;#}", Fonts.Arial8Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From here on p04 uses Arial8; these two 10X entries are CENTER, and the remaining
            // three are CENTER_LEFT.
            Rtf("p04", "10X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "10X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "13X", Fonts.Arial8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "13X", Fonts.Arial8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Arial8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05 returns to 17 entries and uses Verdana8 everywhere except position 11, which
            // uses Arial8. Position 7 is 15X and CENTER, as in p04, and position 6 stays 35X.
            Rtf("p05", "2X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "6X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "9X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "27X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "35X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "15X", Fonts.Verdana8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Positions 9 and 10 are plain runs of # with no 0, unlike the 0.0000 picture p03 and
            // p04 use at position 9. Read as .NET patterns, they round away any fraction and print
            // nothing for zero.
            Rtf("p05", "########", Fonts.Verdana8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "#########", Fonts.Verdana8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The positive section matches p04's position 11 picture, with two fixed decimals, but
            // in regular Arial8 rather than bold.
            Rtf("p05", "{##### ### ##0.00;-##### ### ##0.00;#}", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Only the last two entries of p05 pass true for the flag, after fifteen falses; p06
            // repeats the same split.
            Rtf("p05", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "7X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p06 matches p05 entry for entry. The keys differ only later: p05's FormatRow ends
            // with 4 and p06's with 0, and only p06 gets a BottomBorder.
            Rtf("p06", "2X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "6X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "9X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "27X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "35X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "15X", Fonts.Verdana8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "3X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "########", Fonts.Verdana8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "#########", Fonts.Verdana8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{##### ### ##0.00;-##### ### ##0.00;#}", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "13X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "7X", Fonts.Verdana8, Alignment.CENTER_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The q keys carry a few equal CENTER entries each with flag false. q02 has two 46X,
            // q03 three 31X and q04 four 23X, so their prefixes add to 92, 93 and 92.
            Rtf("q02", "46X", Fonts.Verdana8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q02", "46X", Fonts.Verdana8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q03", "31X", Fonts.Verdana8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q03", "31X", Fonts.Verdana8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q03", "31X", Fonts.Verdana8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q04", "23X", Fonts.Verdana8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q04", "23X", Fonts.Verdana8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q04", "23X", Fonts.Verdana8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q04", "23X", Fonts.Verdana8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // q05 uses Verdana9 on widths 30, 26 and 30 with TOP, CENTER and RIGHT alignments; TOP
            // appears nowhere else in the file.
            Rtf("q05", "30X", Fonts.Verdana9, Alignment.TOP, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q05", "26X", Fonts.Verdana9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q05", "30X", Fonts.Verdana9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // v01 is a single 21X entry in Verdana9BoldUnderline, the only use of that font; its
            // FormatRow call below is the only one with a non-zero third numeric argument, 80.
            Rtf("v01", "21X", Fonts.Verdana9BoldUnderline, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // v02 has three CENTER_LEFT entries: 15X Verdana8, 32X Verdana8Bold and 33X Verdana9.
            Rtf("v02", "15X", Fonts.Verdana8, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("v02", "32X", Fonts.Verdana8Bold, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("v02", "33X", Fonts.Verdana9, Alignment.CENTER_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Skala runs once with 100 and 100, after all Rtf calls; it is the only call in this
            // method that names no row key.
            Skala(100, 100);
            // SeparatorBeforeFirstColumn gets false for seven keys: p04 and each q and v key. No
            // other key is named in these calls.
            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("q02", false);
            SeparatorBeforeFirstColumn("q03", false);
            SeparatorBeforeFirstColumn("q04", false);
            SeparatorBeforeFirstColumn("q05", false);
            SeparatorBeforeFirstColumn("v01", false);
            SeparatorBeforeFirstColumn("v02", false);
            // Every FormatRow call passes CourierNew12 and Black and differs only in the five
            // integers. The v and q keys all use 1, 0, x, 0, 2, with x equal to 80 for v01 and 0
            // for the rest.
            FormatRow("v01", 1, 0, 80, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("v02", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("q02", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("q03", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("q04", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("q05", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            // Among the p keys the last integer is 0, except 4 for p04 and p05. The first integer
            // is 1, except 2 for p01 and 0 for P03. p00 and P00 get no FormatRow call.
            FormatRow("p01", 2, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P03", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 0, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 1, 0, 0, 0, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p06", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // TopBorder takes a key, four integers and a colour; the pair 0 and 17 used for p01,
            // p03 and P03 equals the 17 entries each of those keys declares. p00 and P00 get no
            // border call.
            TopBorder("p01", 0, 17, 1, 0, KnownColor.Black);
            // BottomBorder takes one more integer than TopBorder. Since p01 gets a top border and
            // p02 a bottom one, these two identical entry lists end up with different border
            // calls.
            BottomBorder("p02", 0, 17, 1, 0, 0, KnownColor.Black);
            TopBorder("p03", 0, 17, 1, 0, KnownColor.Black);
            TopBorder("P03", 0, 17, 1, 0, KnownColor.Black);
            // p04 is the only key whose border call uses a pair other than 0 and 17, passing 3 and
            // 14. Its fourth integer is 3 where the other bottom borders pass 0.
            BottomBorder("p04", 3, 14, 1, 3, 0, KnownColor.Black);
            // The method ends with p06's bottom border, which uses the same 0, 17, 1, 0, 0
            // integers as the one for p02.
            BottomBorder("p06", 0, 17, 1, 0, 0, KnownColor.Black);
        }
    }
}
