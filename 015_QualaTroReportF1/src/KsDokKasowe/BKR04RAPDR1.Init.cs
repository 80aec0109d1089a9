/*
 * Builds the report's layout in one override of Init, made only of inherited calls with fixed
 * literal arguments. A long run of Rtf calls first passes entries under short row keys (p00 to
 * p04, P00, P03, n01 to n03, m01 to m05, q02 to q04), each with a format string, a font, an
 * alignment, a boolean flag and three colours. The calls after that run of Rtf calls set
 * separator, row-format and border options on those same keys. The keys are plain strings, and
 * every key used after the Rtf block was first passed to Rtf, so renaming a key means changing
 * every call that names it.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsDokKasowe
{
    /// <summary>
    /// ReportProgram
    /// </summary>
    public partial class BKR04RAPDR1 : ReportBase
    {
        /// <summary>
        /// Has no branches and reads no data: every call runs on each invocation with the same
        /// literals, so the layout set here never varies with report content.
        /// </summary>
        public override void Init()
        {
            // The p00 group passes five entries, all red on white in Arial 10 and left-aligned.
            // The flag is false for the first two entries and true for the last three.
            Rtf("p00", "3X", Fonts.Arial10, Alignment.LEFT, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "18X", Fonts.Arial10, Alignment.LEFT, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "22X", Fonts.Arial10, Alignment.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // This entry's format string is a digit pattern rather than a count-and-letter code.
            // It ends in ###.##, while the pattern used by p03, p04 and P03 ends in ##0.00.
            Rtf("p00", "###### ### ###.##", Fonts.Arial10, Alignment.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial10, Alignment.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 and p02 pass the same five format strings in the same order (3X, 19X, 19X, 14X,
            // 15X) in black. They differ in alignment and flag: p01 centres its last four entries,
            // and p02 centres its first, fourth and fifth.
            Rtf("p01", "3X", Fonts.Arial10, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "19X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "19X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "19X", Fonts.Arial10, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "19X", Fonts.Arial10, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 mixes X, Z and Y suffixes in its format strings. The same five entries are
            // passed again, argument for argument, under P03.
            Rtf("p03", "3X", Fonts.Arial10, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "20Z", Fonts.Arial10, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "24Y", Fonts.Arial10, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Right-aligned digit pattern; p04 and P03 pass this same pattern in the same fourth
            // position.
            Rtf("p03", "###### ### ##0.00", Fonts.Arial10, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "15X", Fonts.Arial10, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Arial10, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "17X", Fonts.Arial10, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The only entry in the p and P groups that uses Arial10Bold instead of Arial10.
            Rtf("p04", "17X", Fonts.Arial10Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "###### ### ##0.00", Fonts.Arial10, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "15X", Fonts.Arial10, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P00 repeats p00's five entries exactly, and the key differs only in letter case. A
            // change meant for both groups has to be made in both places.
            Rtf("P00", "3X", Fonts.Arial10, Alignment.LEFT, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "18X", Fonts.Arial10, Alignment.LEFT, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "22X", Fonts.Arial10, Alignment.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "###### ### ###.##", Fonts.Arial10, Alignment.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "15X", Fonts.Arial10, Alignment.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // P03 repeats p03's entries, but later calls give the two keys different settings.
            // FormatRow gets 4 for P03 and 1 for p03, and the border calls start with 0, 0 for P03
            // and 0, 5 for p03.
            Rtf("P03", "3X", Fonts.Arial10, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "20Z", Fonts.Arial10, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "24Y", Fonts.Arial10, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "###### ### ##0.00", Fonts.Arial10, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "15X", Fonts.Arial10, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n01 has only two entries, the second with a Y suffix.
            Rtf("n01", "8X", Fonts.Arial10, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "59Y", Fonts.Arial10, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n02 and n03 pass identical format strings (15X, 14X, 12X, 20X, 14X). The only
            // differing argument is the fourth entry's alignment, which is RIGHT in n02 and CENTER
            // in n03.
            Rtf("n02", "15X", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "14X", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "12X", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "20X", Fonts.Arial10, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "14X", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "15X", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "14X", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "12X", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "20X", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "14X", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // m01 and m05 pass the same three format strings, alignments and flags. They differ
            // only in the first entry's font: Verdana10 here and Verdana10Bold in m05.
            Rtf("m01", "35X", Fonts.Verdana10, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m01", "19X", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m01", "17X", Fonts.Arial10, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // m02 to m04 use Arial 11 faces and have two entries each.
            Rtf("m02", "28X", Fonts.Arial11, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m02", "38X", Fonts.Arial11, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m03", "28X", Fonts.Arial11, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The second entry of m03 and of m04 both pass Alignment.NONE with the 37X format and
            // a bold font, unlike any other entry here.
            Rtf("m03", "37X", Fonts.Arial11Bold, Alignment.NONE, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m04", "18X", Fonts.Arial11Bold, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m04", "37X", Fonts.Arial11Bold, Alignment.NONE, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m05", "35X", Fonts.Verdana10Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m05", "19X", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m05", "17X", Fonts.Arial10, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The q groups are the only ones passing CourierNew10 with JUSTIFY alignment, and
            // every q entry has the flag false. q02 has two entries, q03 has three and q04 has
            // four.
            Rtf("q02", "44X", Fonts.CourierNew10, Alignment.JUSTIFY, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q02", "44X", Fonts.CourierNew10, Alignment.JUSTIFY, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q03", "29X", Fonts.CourierNew10, Alignment.JUSTIFY, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q03", "28X", Fonts.CourierNew10, Alignment.JUSTIFY, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q03", "29X", Fonts.CourierNew10, Alignment.JUSTIFY, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q04", "21X", Fonts.CourierNew10, Alignment.JUSTIFY, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q04", "21X", Fonts.CourierNew10, Alignment.JUSTIFY, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q04", "21X", Fonts.CourierNew10, Alignment.JUSTIFY, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("q04", "21X", Fonts.CourierNew10, Alignment.JUSTIFY, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These two calls take no row key, unlike every other call in the method.
            MarginesInit(3, 1, 5, 2);
            Skala(100, 100);
            // SeparatorBeforeFirstColumn is passed false for the eleven keys here and for three q
            // keys later. p01, p02, p03 and P03 are never passed to it.
            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("P00", false);
            SeparatorBeforeFirstColumn("n01", false);
            SeparatorBeforeFirstColumn("n02", false);
            SeparatorBeforeFirstColumn("n03", false);
            SeparatorBeforeFirstColumn("m01", false);
            SeparatorBeforeFirstColumn("m02", false);
            SeparatorBeforeFirstColumn("m03", false);
            SeparatorBeforeFirstColumn("m04", false);
            SeparatorBeforeFirstColumn("m05", false);
            // FormatRow's second argument is 4 for p01, p02, p04 and P03, 1 for p03 and the q
            // rows, and 0 for n01 and n02, whose other numbers are all 0. n03, the m rows, p00 and
            // P00 get no FormatRow call.
            FormatRow("p01", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("n01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("n02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // Each key's TopBorder and BottomBorder calls take the same first four numbers, and
            // BottomBorder adds one trailing 0. Editing one call of a pair leaves the other
            // unchanged.
            TopBorder("p01", 1, 5, 1, 2, KnownColor.Black);
            BottomBorder("p01", 1, 5, 1, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 1, 1, 2, KnownColor.Black);
            BottomBorder("p02", 0, 1, 1, 2, 0, KnownColor.Black);
            TopBorder("p03", 0, 5, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 5, 0, 2, 0, KnownColor.Black);
            // p04's border pair starts at 3, 4, while p03's starts at 0, 5 and p02's at 0, 1. Only
            // p01 to p04 and P03 receive border calls.
            TopBorder("p04", 3, 4, 0, 2, KnownColor.Black);
            BottomBorder("p04", 3, 4, 0, 2, 0, KnownColor.Black);
            // Configures P03 with its own values, separate from p03's earlier FormatRow and border
            // calls.
            FormatRow("P03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("P03", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("P03", 0, 0, 0, 2, 0, KnownColor.Black);
            // Each q key gets its separator call immediately before its FormatRow call. All three
            // q FormatRow calls take 1, 0, 0, 0, 2, ending in 0, 0, 2 where the p rows end in 0,
            // 2, 2, and no q key gets a border call.
            SeparatorBeforeFirstColumn("q02", false);
            FormatRow("q02", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            SeparatorBeforeFirstColumn("q03", false);
            FormatRow("q03", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            SeparatorBeforeFirstColumn("q04", false);
            FormatRow("q04", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
        }
    }
}
