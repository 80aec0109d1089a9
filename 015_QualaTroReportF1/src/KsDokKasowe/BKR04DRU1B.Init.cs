/*
 * Builds the layout of the BKR04DRU1B report by calling helpers inherited from ReportBase. Nine
 * named row styles, p00 to p08, each get ten column entries through consecutive Rtf calls. After
 * that, page margins, scale, first-column separators, row formatting and top and bottom borders
 * are set for some of those styles. The method keeps no state of its own: everything it sets is
 * held by the base class under the style names used here. The styles differ mainly in colour, the
 * boolean flag, the format text, the alignment and the font.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe {
    public partial class BKR04DRU1B : ReportBase {
        /// <summary>
        /// Init only registers settings and reads no data. The Rtf calls carry no column index, so
        /// within one style name the order of the calls is the only thing that tells the entries
        /// apart. Inserting, removing or moving a line shifts every entry after it in that style.
        /// </summary>
        public override void Init() {
            // Style p00 is the only style drawn in red. Its ten entries all use Arial8, switch the
            // boolean flag from column to column, and use MiddleLeft alignment only on the first
            // two entries.
            Rtf("p00", "4X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "16X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // This entry repeats the previous 17X centred entry with the flag cleared, so p00
            // holds two adjacent 17X entries that differ only in that flag.
            Rtf("p00", "17X", Fonts.Arial8, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // The last two entries of p00 are identical 13X centred entries. Together they bring
            // p00 to ten entries, the same count every other style has.
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // Styles p01 and p02 are black and match entry for entry except the seventh, which is
            // centred here and MiddleLeft in p02. An edit to one that is not copied to the other
            // makes the two rows differ further.
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "18X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "19X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "18X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This MiddleLeft alignment is the only difference between p02 and p01.
            Rtf("p02", "19X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Style p03 starts with the same 4X and 9X centred entries as p01 and p02. It then has
            // a right-aligned fourth entry, three entries with Z-suffixed format texts in
            // CourierNew8, an entry with an empty format text, and two amount entries.
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Only p03 and p04 use CourierNew8: in p03 on three consecutive entries, and in p04 on
            // its fifth entry alone.
            Rtf("p03", "18Z", Fonts.CourierNew8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "17Z", Fonts.CourierNew8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "19Z", Fonts.CourierNew8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The text inside the braces has the shape of a .NET custom numeric format with three
            // sections separated by semicolons: positive values, negative values with a leading
            // minus, and zero, which is a single space so zero amounts print blank. Read that way,
            // 1234567.5 gives "1 234 567.50", because the spaces are literal characters between
            // digit placeholders and the trailing 0.00 forces two decimals. Every style from p03
            // to p08 ends with two entries of this format.
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Style p04 is black like p01 to p03 and clears the flag on its first three entries.
            // Its middle is two 3X left-aligned entries followed by three wide MiddleLeft entries
            // (19X, 19X, 21X). Its eighth entry has an empty format text, in the same position as
            // in p03.
            Rtf("p04", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "9X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "19X", Fonts.CourierNew8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "19X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "21X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Styles p05 to p08 share one column layout: 10X, 1X, 18X, 3X, 3X, two 19X, 2X and two
            // amount entries, with the same alignments in each. They differ only in the boolean
            // flags and, for p07 and p08, the colour.
            Rtf("p05", "10X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The flag on this entry and on the fifth entry (3X centred) is set in p05 and cleared
            // in p06. These two flags are the only difference between the two styles.
            Rtf("p05", "1X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "18X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "19X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "19X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "10X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "1X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "18X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p06 the flag stays set only on this sixth entry, the eighth entry and the two
            // amount entries.
            Rtf("p06", "19X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "19X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Styles p07 and p08 are identical: the p05 and p06 layout in CadetBlue, with the
            // boolean flag cleared on all ten entries. Unlike p01 to p06, they receive no
            // FormatRow or border calls below.
            Rtf("p07", "10X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "1X", Fonts.Arial8, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "18X", Fonts.Arial8, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "19X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "19X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            // p08 repeats p07 line for line, so an edit to one has to be made to the other for the
            // two styles to stay alike.
            Rtf("p08", "10X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "1X", Fonts.Arial8, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "18X", Fonts.Arial8, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "19X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "19X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            // MarginesInit and Skala take no style name and are given fixed literal values. They
            // are called only after all styles are registered.
            MarginesInit(1, 5, 5, 2);
            Skala(100, 100);
            // SeparatorBeforeFirstColumn is turned off for p00 and for p04 to p08. p01, p02 and
            // p03 are not named here, so they keep whatever the base class applies when no such
            // call is made.
            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("p05", false);
            SeparatorBeforeFirstColumn("p06", false);
            SeparatorBeforeFirstColumn("p07", false);
            SeparatorBeforeFirstColumn("p08", false);
            // FormatRow and the border calls below refer to styles by the names registered above,
            // so renaming a style in the Rtf calls needs the same change here. Only p01 to p06 are
            // formatted; p00, p07 and p08 get no FormatRow call. Every call passes the same first
            // three numbers and the same CourierNew12 black font.
            FormatRow("p01", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p05 and p06 pass 3 where p01 to p04 pass 2 in the last two numeric arguments. The
            // same 2 or 3 appears as the fourth argument of the matching TopBorder and
            // BottomBorder calls.
            FormatRow("p05", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p06", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // Each style from p01 to p06 gets a TopBorder and BottomBorder pair with the same
            // leading arguments. BottomBorder takes one extra trailing number, which is 0 in every
            // call here.
            TopBorder("p01", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 10, 0, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 10, 0, 2, 0, KnownColor.Black);
            TopBorder("p03", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 10, 0, 2, 0, KnownColor.Black);
            // p04 is the only style whose border calls pass 4 instead of 0 as the second argument.
            TopBorder("p04", 4, 10, 0, 2, KnownColor.Black);
            BottomBorder("p04", 4, 10, 0, 2, 0, KnownColor.Black);
            TopBorder("p05", 0, 10, 0, 3, KnownColor.Black);
            BottomBorder("p05", 0, 10, 0, 3, 0, KnownColor.Black);
            TopBorder("p06", 0, 10, 0, 3, KnownColor.Black);
            BottomBorder("p06", 0, 10, 0, 3, 0, KnownColor.Black);
        }
    }
}
