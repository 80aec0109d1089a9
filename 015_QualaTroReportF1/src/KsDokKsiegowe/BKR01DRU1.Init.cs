/*
 * Sets up one report's layout with literal values only; it reads no data and takes no input. The
 * Init override first registers twelve cell definitions under each of ten row keys (p00 to p07,
 * p10, p11) through Rtf. It then makes the MarginesInit and Skala calls once for the whole report.
 * Last, it applies per-key settings through SeparatorBeforeFirstColumn, FormatRow, TopBorder and
 * BottomBorder. Those later calls name the keys by the same strings the Rtf calls used, so
 * renaming a key means editing every call that names it.
 */
using System.Data.SqlClient;
using System.Drawing;

using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
    //QualaTro.Report.F1.KsDokKsiegowe.BKR01DRU.cs
    public partial class BKR01DRU1 : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Overrides the ReportBase hook and returns nothing. Its whole effect is the sequence of
        /// inherited calls below, so the order shown is the order the base class receives them.
        /// Because every argument is a constant, running it more than once repeats the same
        /// registrations, and the result then depends on how Rtf treats a repeated key.
        /// </summary>
        public override void Init()
        {
            {
                // The bare inner block only groups the Rtf calls; it declares no variables, so
                // removing its braces changes nothing. Each call passes a row key, a spec string,
                // a font, an Alignment, a flag, three KnownColor values in turn, and each key gets
                // exactly twelve calls. Entries line up position by position across keys: the
                // seventh and eighth are always the narrow 2X or 3X pair, and the sixth is always
                // 19 or 20. Editing one position in one key does not change the same position in
                // any other key. p00 is the only key whose first entry is 3X rather than 2X.
                Rtf("p00", "3X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p00", "3X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // Every p00 entry uses Arial8, centre alignment, a true flag and black, black,
                // white colours. Only the spec strings vary. p00 gets no FormatRow or border call
                // further down, only SeparatorBeforeFirstColumn.
                Rtf("p00", "10X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p00", "16X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p00", "8X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p00", "19X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p00", "2X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p00", "2X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p00", "8X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p00", "15X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p00", "11X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p00", "11X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

                // p01 differs from p00 only in its spec strings: 2X first, 7X fifth, 3X seventh
                // and eighth, 13X tenth. Its numeric prefixes add up to 106, where p00 adds up to
                // 108 (3+3+10+16+8+19+2+2+8+15+11+11).
                Rtf("p01", "2X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p01", "3X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p01", "10X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p01", "16X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p01", "7X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p01", "19X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p01", "3X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p01", "3X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p01", "8X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p01", "13X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p01", "11X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p01", "11X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

                // p02 repeats p01 argument for argument across all twelve entries. Later the two
                // keys differ only in the second argument of FormatRow (2 for p01, 1 for p02), so
                // a change meant for both must be made in both places.
                Rtf("p02", "2X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p02", "3X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p02", "10X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p02", "16X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p02", "7X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p02", "19X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p02", "3X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p02", "3X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p02", "8X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p02", "13X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p02", "11X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p02", "11X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

                // p03 is the first key with mixed alignment: Left, Center and Alignment.None. It
                // uses the Courier New font for its two Z specs and ends with two numeric patterns
                // in place of plain width specs.
                Rtf("p03", "2X", Fonts.Arial8,
                    Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p03", "3X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // Alignment.None appears only at the third position, in p03, p04, p05, p07, p10
                // and p11, and always with a 9X spec.
                Rtf("p03", "9X", Fonts.Arial8,
                    Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // p03 uses 18Z with CourierNew8 here, while p05 and p07 put 19Z with Arial8 at the
                // same position. So Z specs do not always come with the Courier New font.
                Rtf("p03", "18Z", Fonts.CourierNew8,
                    Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p03", "7X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p03", "19Z", Fonts.CourierNew8,
                    Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p03", "3X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p03", "3X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p03", "6X", Fonts.Arial8,
                    Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p03", "13X", Fonts.Arial8,
                    Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // The pattern has three semicolon-separated sections, read in .NET custom numeric
                // format as positive, negative and zero. Spaces between the digit placeholders are
                // literal characters, so 1234567.5 shows its digits as 1 234 567.50, and
                // -1234567.5 gets a leading minus through the second section. The third section is
                // a single space, so a zero amount prints blank rather than 0.00. The 0.00 tail
                // always gives two decimals.
                Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                    Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // This second amount column repeats the pattern above exactly. The same pattern
                // string sits at positions eleven and twelve of p03, p04, p05, p10 and p11, so a
                // change to it is usually needed in all ten places.
                Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                    Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

                // In p04 the flag is false for the first eight entries and true for the last four.
                // The last three entries switch to Arial8Bold. It is the only key with a bold
                // font.
                Rtf("p04", "2X", Fonts.Arial8,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p04", "3X", Fonts.Arial8,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // p04's fifth and sixth entries are left-aligned (7X, 19X), the same as p11 at
                // those positions, while p00 to p02 centre them.
                Rtf("p04", "9X", Fonts.Arial8,
                    Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p04", "16X", Fonts.Arial8,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p04", "7X", Fonts.Arial8,
                    Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p04", "19X", Fonts.Arial8,
                    Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p04", "3X", Fonts.Arial8,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p04", "3X", Fonts.Arial8,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p04", "8X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p04", "13X", Fonts.Arial8Bold,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // The two bold amount columns format numbers the same way as the normal ones; only
                // the font differs, so zero still prints blank.
                Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold,
                    Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold,
                    Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

                // p05 follows p03 closely. The differences are a false flag on the first entry,
                // 19Z with Arial8 at the fourth position, 20Z at the sixth and 8X rather than 6X
                // at the ninth.
                Rtf("p05", "2X", Fonts.Arial8,
                    Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p05", "3X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p05", "9X", Fonts.Arial8,
                    Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p05", "19Z", Fonts.Arial8,
                    Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p05", "7X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // 20Z with CourierNew8 here matches p07's sixth entry exactly, while p03 uses 19Z
                // at this position.
                Rtf("p05", "20Z", Fonts.CourierNew8,
                    Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p05", "3X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p05", "3X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p05", "8X", Fonts.Arial8,
                    Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p05", "13X", Fonts.Arial8,
                    Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                    Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                    Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

                // p06 is the only key set in Arial10, and every one of its entries has a false
                // flag. Its numeric prefixes add up to 123 (2+3+10+15+7+19+3+3+8+31+11+11), more
                // than any other key.
                Rtf("p06", "2X", Fonts.Arial10,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p06", "3X", Fonts.Arial10,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p06", "10X", Fonts.Arial10,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p06", "15X", Fonts.Arial10,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p06", "7X", Fonts.Arial10,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p06", "19X", Fonts.Arial10,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p06", "3X", Fonts.Arial10,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p06", "3X", Fonts.Arial10,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p06", "8X", Fonts.Arial10,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // This 31X is the widest single spec in the file and takes the tenth position,
                // where the other keys have 11X to 15X.
                Rtf("p06", "31X", Fonts.Arial10,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p06", "11X", Fonts.Arial10,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p06", "11X", Fonts.Arial10,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

                // p07 begins with 3X, not 2X, at the first position, and starts with a false flag.
                // Its flag is true only at the ninth, eleventh and twelfth entries.
                Rtf("p07", "3X", Fonts.Arial8,
                    Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p07", "3X", Fonts.Arial8,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p07", "9X", Fonts.Arial8,
                    Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p07", "19Z", Fonts.Arial8,
                    Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p07", "7X", Fonts.Arial8,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p07", "20Z", Fonts.CourierNew8,
                    Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p07", "3X", Fonts.Arial8,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p07", "3X", Fonts.Arial8,
                    Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p07", "8X", Fonts.Arial8,
                    Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                // p07 is the only key with text specs at positions eleven and twelve (15X, 14X,
                // centred) where the other rows place the amount patterns, so these cells get no
                // numeric formatting.
                Rtf("p07", "11X", Fonts.Arial8,
                    Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p07", "15X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf("p07", "14X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

                // p10 and p11 are the only keys whose first two colours are CadetBlue instead of
                // black; the third stays White as everywhere else. Neither key gets
                // SeparatorBeforeFirstColumn, FormatRow or border calls below, so their settings
                // come only from these Rtf entries.
                Rtf("p10", "2X", Fonts.Arial8,
                    Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p10", "3X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p10", "9X", Fonts.Arial8,
                    Alignment.None, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p10", "16X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                // This continuation line is indented one space less than the others; this has no
                // effect on the call.
                Rtf("p10", "7X", Fonts.Arial8,
                   Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p10", "19X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p10", "3X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p10", "3X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p10", "8X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p10", "11X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p10", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                    Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p10", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                    Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

                // p11 differs from p10 only in alignment: centre at the first position, and Left
                // at the fifth and sixth where p10 centres. Spec strings, fonts, flags and colours
                // are the same.
                Rtf("p11", "2X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p11", "3X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p11", "9X", Fonts.Arial8,
                    Alignment.None, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p11", "16X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p11", "7X", Fonts.Arial8,
                    Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p11", "19X", Fonts.Arial8,
                    Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p11", "3X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p11", "3X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p11", "8X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p11", "11X", Fonts.Arial8,
                    Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                    Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
                Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,
                    Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            }

            // Runs once for the whole report, after all cell definitions exist and before any
            // per-key formatting.
            MarginesInit(1, 4, 4, 2);

            // Also a single report-wide call with constant arguments. Nothing else in this method
            // refers to the values 1 and 89.
            Skala(1, 89);

            // Called with false for exactly four keys: p00, p04, p06 and p07. The other six keys
            // get no call here.
            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("p06", false);
            SeparatorBeforeFirstColumn("p07", false);

            // FormatRow covers seven keys (p01 to p07) and skips p00, p10 and p11. Only the second
            // argument varies by key: 2 for p01, 1 for p02, 4 for p03, p04, p05 and p07, and 0 for
            // p06. The remaining arguments are the same in every call, including the font.
            FormatRow("p01", 2, 0, 0,
                2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0,
                2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0,
                2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0,
                2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 4, 0, 0,
                2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p06 is the only key given 0 as the second FormatRow argument, and it is also the
            // only key set in Arial10.
            FormatRow("p06", 0, 0, 0,
                2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p07", 4, 0, 0,
                2, 2, Fonts.CourierNew12, KnownColor.Black);

            // Borders come in Top and Bottom pairs for the same seven keys that get FormatRow.
            // Each Bottom call takes one extra argument, 0, after the shared ones. p07 and p04
            // pass 9 where every other pair passes 0, so their borders start later in the row than
            // the others.
            TopBorder("p07", 9, 12, 0, 2, KnownColor.Black);
            BottomBorder("p07", 9, 12, 0, 2, 0, KnownColor.Black);
            // p01, p02, p03, p05 and p06 use identical border arguments, 0 and 12 with width-like
            // 2 and black. Changing the range for one does not affect the rest.
            TopBorder("p01", 0, 12, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 12, 0, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 12, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 12, 0, 2, 0, KnownColor.Black);
            TopBorder("p03", 0, 12, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 12, 0, 2, 0, KnownColor.Black);
            // p04's pair copies p07's range 9 to 12, which includes the last four entries where
            // p04's flag turns true and its bold font begins.
            TopBorder("p04", 9, 12, 0, 2, KnownColor.Black);
            BottomBorder("p04", 9, 12, 0, 2, 0, KnownColor.Black);
            TopBorder("p05", 0, 12, 0, 2, KnownColor.Black);
            BottomBorder("p05", 0, 12, 0, 2, 0, KnownColor.Black);
            TopBorder("p06", 0, 12, 0, 2, KnownColor.Black);
            BottomBorder("p06", 0, 12, 0, 2, 0, KnownColor.Black);
        }
    }
}
