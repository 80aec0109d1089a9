/*
 * Sets up the BKR04DRU1A report's layout in its Init override, and does all of it through calls,
 * with no local state. One hundred Rtf calls register ten entries under each of ten string keys,
 * p00 to p09. Each entry gives a format string, a font, an alignment, a boolean flag and three
 * KnownColor values. After those entries the method sets margins and scale once. It then applies
 * per-key settings by the same keys: SeparatorBeforeFirstColumn, FormatRow and paired
 * TopBorder/BottomBorder calls, each covering only some of the keys.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04DRU1A : ReportBase
    {
        /// <summary>
        /// The body is straight-line code with no branches or loops, so every run makes the same
        /// calls in the same order. Entries for a key are written as one consecutive block of ten,
        /// and p09's block sits between p06 and p07.
        /// </summary>
        public override void Init()
        {
            // The p00 entries are the only ones passing KnownColor.Red as the first two colour
            // arguments. The third colour argument is White here and in every other Rtf call in
            // the method. Alignment and flag vary entry by entry.
            Rtf("p00", "4X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p00", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p00", "2X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p00", "5X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p00", "16X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p00", "17X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p00", "17X", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p00", "2X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p00", "13X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p00", "13X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // From p01 through p06, and in p09, all three colour arguments are Black for the first
            // two and White for the third.
            Rtf("p01", "4X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "8X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "3X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "3X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "18X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "19X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "19X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "2X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "11X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "11X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 repeats p01 entry for entry except the first, whose alignment is RIGHT instead
            // of CENTER. A change meant for both keys has to be made in both blocks.
            Rtf("p02", "4X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "8X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "3X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "3X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "18X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "19X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "19X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "2X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "11X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "11X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03 is the first key to use Fonts.CourierNew8. Across the method, every string
            // ending in Z is paired with CourierNew8, and every CourierNew8 entry uses a Z string.
            // That holds in the three here and in the one under p04.
            Rtf("p03", "4X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "9X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "2X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "4X", Fonts.Arial8, Alignment.JUSTIFY, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "17Z", Fonts.CourierNew8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "17Z", Fonts.CourierNew8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "19Z", Fonts.CourierNew8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The pattern has three semicolon-separated sections, laid out like a .NET custom
            // numeric format: positive, negative with a leading minus, and a zero section that is
            // a single space. This identical string fills the last two entries of p03, p04, p05,
            // p06, p07 and p08, always with JUSTIFY alignment. An edit to the number layout has to
            // be repeated in all twelve places.
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.JUSTIFY, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.JUSTIFY, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04 starts like p03 with 4X and 9X, but both of those flags are false here where p03
            // has true. Its third and fourth entries are 3X/3X rather than 2X/4X.
            Rtf("p04", "4X", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "9X", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "3X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "3X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "17Z", Fonts.CourierNew8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "19X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "19X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "2X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.JUSTIFY, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.JUSTIFY, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p05 begins the string sequence shared by p06, p09, p07 and p08 for their first eight
            // entries: 10X, 1X, 18X, 3X, 3X, 19X, 19X, 2X. Those keys differ from one another in
            // flags, in colours and in their final two entries.
            Rtf("p05", "10X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "1X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "18X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "3X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "3X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "19X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "19X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "2X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.JUSTIFY, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.JUSTIFY, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p06 matches p05 except for two flags: the 1X entry and the RIGHT-aligned 3X entry
            // pass false here, where p05 passes true.
            Rtf("p06", "10X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "1X", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "18X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "3X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "3X", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "19X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "19X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "2X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.JUSTIFY, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.JUSTIFY, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p09 keeps the eight shared strings with every flag false except the 2X entry. In
            // place of the numeric pattern pair it ends with 19X and 20X, both RIGHT-aligned with
            // the flag true.
            Rtf("p09", "10X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p09", "1X", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p09", "18X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p09", "3X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p09", "3X", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p09", "19X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p09", "19X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p09", "2X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // These two are the only closing entries among p05–p09 that are not the numeric
            // pattern.
            Rtf("p09", "19X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p09", "20X", Fonts.Arial8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p07 is the first key using CadetBlue for the first two colour arguments. Every flag
            // in its ten entries is false, including both numeric pattern entries.
            Rtf("p07", "10X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            Rtf("p07", "1X", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            Rtf("p07", "18X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            Rtf("p07", "3X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            Rtf("p07", "3X", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            Rtf("p07", "19X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            Rtf("p07", "19X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            Rtf("p07", "2X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.JUSTIFY, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.JUSTIFY, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            // p08 repeats p07 argument for argument, so the two keys differ only by name; editing
            // one does not change the other.
            Rtf("p08", "10X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            Rtf("p08", "1X", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            Rtf("p08", "18X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            Rtf("p08", "3X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            Rtf("p08", "3X", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            Rtf("p08", "19X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            Rtf("p08", "19X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            Rtf("p08", "2X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.JUSTIFY, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.JUSTIFY, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            // Margins and scale are each set by a single call here, after all Rtf entries and
            // before any per-key setting.
            MarginesInit(1, 5, 5, 2);
            Skala(100, 100);
            // These seven calls all pass false. p01, p02 and p03 get no SeparatorBeforeFirstColumn
            // call in this method.
            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("p05", false);
            SeparatorBeforeFirstColumn("p06", false);
            SeparatorBeforeFirstColumn("p09", false);
            SeparatorBeforeFirstColumn("p07", false);
            SeparatorBeforeFirstColumn("p08", false);

            // FormatRow is called for p01–p06 and p09 only; p00, p07 and p08 get none. Every call
            // passes 4, 0, 0, CourierNew12 and Black. The last two numbers are 2, 2 for p01–p04
            // and 3, 3 for p05, p06 and p09.
            FormatRow("p01", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p06", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p09", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);


            // Each key given FormatRow above gets exactly one TopBorder and one BottomBorder here.
            // Within a pair the first four numeric arguments match, and BottomBorder takes one
            // extra numeric argument, 0 in every call. The fourth numeric argument equals the
            // value that key received as FormatRow's last two numbers, so p01–p04 pass 2 and p05,
            // p06 and p09 pass 3.
            TopBorder("p01", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 10, 0, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 10, 0, 2, 0, KnownColor.Black);
            TopBorder("p03", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 10, 0, 2, 0, KnownColor.Black);
            // p04 is the only key passing 4 as the first numeric argument of its pair; p01–p03,
            // p05 and p06 pass 0.
            TopBorder("p04", 4, 10, 0, 2, KnownColor.Black);
            BottomBorder("p04", 4, 10, 0, 2, 0, KnownColor.Black);
            TopBorder("p05", 0, 10, 0, 3, KnownColor.Black);
            BottomBorder("p05", 0, 10, 0, 3, 0, KnownColor.Black);
            TopBorder("p06", 0, 10, 0, 3, KnownColor.Black);
            BottomBorder("p06", 0, 10, 0, 3, 0, KnownColor.Black);
            // p09 is the only key passing 8 as the first numeric argument. Its pair comes last,
            // following p06 as in the Rtf and FormatRow blocks.
            TopBorder("p09", 8, 10, 0, 3, KnownColor.Black);
            BottomBorder("p09", 8, 10, 0, 3, 0, KnownColor.Black);
        }

    }
}
