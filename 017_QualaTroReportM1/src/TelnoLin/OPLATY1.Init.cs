/*
 * Builds the layout of the OPLATY1 report in one override of Init, using only calls inherited from
 * ReportBase with literal arguments, so nothing here depends on data read at run time. The first
 * run of calls registers entries under ten string keys, five starting with x and five with p, and
 * each call adds one entry in source order. Three calls that name at most one key follow. Last
 * come the per-key row and border calls, which name the same keys again; keys are matched by
 * string, so the two blocks must stay in step.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
    public partial class OPLATY1 : ReportBase
    {
        /// <summary>
        /// Every argument below is a constant, so each run of Init passes ReportBase the same
        /// layout.
        /// </summary>
        public override void Init()
        {
            // Each of the five x keys gets exactly three entries, all in CourierNew10 with
            // DarkSlateGray, DarkSlateGray, White. x00 is left-aligned throughout, and its third
            // string is 60X where x01 to x04 use 43X, so its leading numbers sum to 102 (37 + 5 +
            // 60) against 85 for the other four x keys.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "60X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 keeps the 37X and 5X strings of x00 and centres all three entries.
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            
            // x02 and x03 share Right then Center for their first two entries and differ only in
            // the third, Left for x02 and Right for x03.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            
            // x04 is the only key that passes false as the fifth argument, on all three of its
            // entries, and the only one whose alignments run Right, Left, Left; it is also the key
            // later named in SeparatorBeforeFirstColumn.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p00 holds twelve Arial8 entries with Alignment.Default and Red colours, and its
            // leading numbers sum to 154 (11 + 19 + 17 + 9 + 5 × 13 + 3 × 11). Like x00 and unlike
            // every other key, p00 gets no FormatRow, TopBorder or BottomBorder call below.
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "19X", Fonts.Arial8, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "17X", Fonts.Arial8, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 and p02 are identical runs of eleven centred Black Arial8 entries: 17X, 23X,
            // then nine 10X, which sums to 130. Below, their row calls differ only in the first
            // FormatRow argument, 2 for p01 and 1 for p02.
            Rtf("p01", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "23X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "23X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 has twelve entries: four left-aligned text strings, two of which end in Z rather
            // than X, then eight right-aligned entries that share one numeric pattern.
            Rtf("p03", "17X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "27Z", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "22Z", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Inside the braces is a three-section positive;negative;zero pattern in the shape of
            // a .NET custom numeric format, with spaces as literal group separators. Read that
            // way, 1234567.5 prints as 1 234 567.50 and -1234567.5 as -1 234 567.50, with the
            // minus written explicitly by the second section. Zero prints as a single space, so
            // the cell stays blank instead of showing 0.00.
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 repeats the p03 layout in Arial8Bold with thirteen entries. Its text strings are
            // 17X, 23X, 10X and 10X, with no Z entries, and it has nine numeric entries, one more
            // than p03.
            Rtf("p04", "17X", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "23X", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "10X", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "10X", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These three calls sit between the entry registration and the row calls; only
            // SeparatorBeforeFirstColumn names a key, and it passes x04.
            Orientacja(true);
            Skala(1, 97);
            SeparatorBeforeFirstColumn("x04", false);
            // Among the x keys, only x01 and x04 get non-zero first and fifth FormatRow arguments,
            // and only they get a BottomBorder, both with 0, 3, 1, 2, 0. x01 alone also gets a
            // TopBorder. x02 and x03 pass zero for everything except the third argument, 5.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // The p keys each get a TopBorder and BottomBorder pair with 12 as the second
            // argument, where the x keys use 3. p01 and p02 pass 2 as the third border argument,
            // and p03 and p04 pass 0. The font given to FormatRow here is CourierNew12, which is
            // separate from the Arial8 and Arial8Bold fonts set on each entry above.
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 12, 2, 2, KnownColor.Black);
            BottomBorder("p01", 0, 12, 2, 2, 0, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 12, 2, 2, KnownColor.Black);
            BottomBorder("p02", 0, 12, 2, 2, 0, KnownColor.Black);
            // p03 and p04 receive identical row and border calls, so the two keys differ only in
            // the entries registered for them above.
            FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p03", 0, 12, 0, 3, KnownColor.Black);
            BottomBorder("p03", 0, 12, 0, 3, 0, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p04", 0, 12, 0, 3, KnownColor.Black);
            BottomBorder("p04", 0, 12, 0, 3, 0, KnownColor.Black);
        }
    }
}
