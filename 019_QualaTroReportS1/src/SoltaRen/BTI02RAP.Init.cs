/*
 * Sets up the cell layout for this report's rows. Init first registers cells through Rtf: three
 * cells for each of the five x rows and eight cells for each of the six p rows. Each cell gets a
 * size string, a font, an alignment, a flag and three colours. Init then sets the margins once and
 * applies row formatting, borders and first-column separators to the same row keys. The x rows use
 * Courier New 10 with dark slate grey, and the p rows use Arial with black. The two halves are
 * linked only by the plain string keys, so those keys must match exactly.
 */
using System.Drawing;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTI02RAP : ReportBase
    {

        /// <summary>
        /// Keeps no local state, and every effect goes through inherited helper calls, so the
        /// layout depends entirely on the arguments passed here.
        /// </summary>
        public override void Init()
        {
            // The x00 cells are centred and pass true for the flag. Every x row uses the size
            // strings 37X, 5X and 43X, whose leading numbers add up to 85, the same total as p04
            // and p05.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 repeats the x00 sizes but left-aligns all three cells.
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 and x03 mix alignments per cell: both right-align the first cell and left-align
            // the second, but the third is centred in x02 and right-aligned in x03.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x row that passes false for the flag argument, and it does so on all
            // three cells.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.RIGHT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.CENTER, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.CENTER, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p00 has eight cells, and only this first one passes false. Its leading numbers add
            // up to 96, against 99 for p01 and p02, 97 for p03 and 85 for p04 and p05, so the p
            // rows do not share one total.
            Rtf("p00", "4X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "16X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "32X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This call and the next one are identical, so within p00 they differ only by their
            // place in the call sequence.
            Rtf("p00", "4X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "23X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 and p02 are identical cell for cell: Arial 9, left-aligned, flag true, with
            // matching size strings. A change meant to keep them alike has to be made in both
            // blocks.
            Rtf("p01", "4X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "32X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "25X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "32X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "25X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "11X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Two p03 cells use the suffix Z instead of X. The last of them also switches from
            // Arial 8 to Courier New 7, the only Courier font among the p row cells.
            Rtf("p03", "31Z", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial8, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "27Z", Fonts.CourierNew7, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 and p05 share the same eight size strings, including the Y-suffixed entry, and
            // both pass false for the flag on every cell. They differ in fonts and in one
            // alignment.
            Rtf("p04", "5X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "10X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "13X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "12X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "28Y", Fonts.Arial8, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "6X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "5X", Fonts.Arial10, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "10X", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Only the three middle cells of p05 use bold Arial 10. The 13X cell is left-aligned
            // here but centred in p04.
            Rtf("p05", "7X", Fonts.Arial10Bold, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "13X", Fonts.Arial10Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "12X", Fonts.Arial10Bold, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "4X", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "28Y", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "6X", Fonts.Arial10, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Called once with four integers, after all cells are declared and before any
            // row-level formatting.
            MarginesInit(2, 0, 0, 2);

            // The row-level settings below address rows by the same string keys as the Rtf calls,
            // so a key spelled differently here would not refer to the cells declared above.
            SeparatorBeforeFirstColumn("x04", false);
            // x01 gets the nonzero first and fourth FormatRow values, 4 and 4, plus top and bottom
            // borders. x02 and x03 get zeros in those positions and no border calls.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 ends the x group with a bottom border only, using the same bottom border
            // arguments as x01.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // p00 receives this separator call but no FormatRow or border calls here.
            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("p05", false);
            // Every row from p01 on is formatted with Courier New 12, even though its cells were
            // declared with Arial fonts. The first FormatRow value steps down from 4 for p01, to 1
            // for p02 and p03, to 0 for p04 and p05.
            FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // p01 is the only row whose border calls pass 2 as the third argument; p02 to p05 pass
            // 0.
            TopBorder("p01", 0, 8, 2, 3, KnownColor.Black);
            BottomBorder("p01", 0, 8, 2, 3, 0, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 8, 0, 3, KnownColor.Black);
            BottomBorder("p02", 0, 8, 0, 3, 0, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p03", 0, 8, 0, 3, KnownColor.Black);
            BottomBorder("p03", 0, 8, 0, 3, 0, KnownColor.Black);
            FormatRow("p04", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p04", 0, 8, 0, 3, KnownColor.Black);
            BottomBorder("p04", 0, 8, 0, 3, 0, KnownColor.Black);
            // p05 uses 2 where p01 to p04 use 3, and does so consistently across FormatRow and
            // both borders. This keeps the fourth and fifth FormatRow values equal to the fourth
            // border argument, as in the other p rows.
            FormatRow("p05", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p05", 0, 8, 0, 2, KnownColor.Black);
            BottomBorder("p05", 0, 8, 0, 2, 0, KnownColor.Black);
        }
    }
}
