/*
 * Sets up a report's row templates by calling inherited helpers from ReportBase with string keys
 * such as "x00", "p01" and "r04". The Rtf calls come first and are grouped by key: the x rows get
 * three calls each and every p and r row gets seven, each call passing a width or pattern string,
 * a font, an alignment, a flag and three colours. The second part passes the same keys to
 * SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder. Keys link the two parts, so
 * renaming a key in one place without the other leaves those settings pointing at a different row.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.H1.HrNieobecnosci
{
    public partial class OKRNIESKL: ReportBase
    {
        /// <summary>
        /// Adds no setup of its own; every row definition in this class is made in Init.
        /// </summary>
        public OKRNIESKL()
        {
        }

        /// <summary>
        /// Overrides the base Init with a fixed sequence of calls and no branching, so the result
        /// is the same on every call.
        /// </summary>
        public override void Init()
        {

            // The x00 to x04 rows all use Courier New 9 and DarkSlateGray, with widths 37X, 5X and
            // 43X (85 in total). Only their alignments and the flag differ, so keep the three
            // widths matched across these keys when resizing.
            this.Rtf("x00", "37X", Fonts.CourierNew9, Alignment.LeftTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "5X", Fonts.CourierNew9, Alignment.LeftTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "43X", Fonts.CourierNew9, Alignment.LeftTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // Unlike x00, which aligns all three cells left, x01 centres all three.
            this.Rtf("x01", "37X", Fonts.CourierNew9, Alignment.CenterTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "5X", Fonts.CourierNew9, Alignment.CenterTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "43X", Fonts.CourierNew9, Alignment.CenterTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x02 and x03 keep the right-aligned first cell and centred middle cell. They differ
            // only in the last cell, which x02 aligns left and x03 aligns right.
            this.Rtf("x02", "37X", Fonts.CourierNew9, Alignment.RightTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "5X", Fonts.CourierNew9, Alignment.CenterTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "43X", Fonts.CourierNew9, Alignment.LeftTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            this.Rtf("x03", "37X", Fonts.CourierNew9, Alignment.RightTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "5X", Fonts.CourierNew9, Alignment.CenterTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "43X", Fonts.CourierNew9, Alignment.RightTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x04 is the only x row passing false as the fifth argument for every cell. It is also
            // the only x row that SeparatorBeforeFirstColumn is called on with false below.
            this.Rtf("x04", "37X", Fonts.CourierNew9, Alignment.RightTop, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "5X", Fonts.CourierNew9, Alignment.LeftTop, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "43X", Fonts.CourierNew9, Alignment.LeftTop, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p21 and p22 share the widths 4, 6, 32, 6, 32, 9 and 9 with p00 to p03. The one
            // difference between them is the sixth cell: in p21 it is right-aligned with the flag
            // false, and in p22 it is centred with the flag true.
            this.Rtf("p21", "4X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "6X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "32X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "6X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "32X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "9X", Fonts.Arial8, Alignment.RightTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "9X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Apart from that sixth cell, this row is identical to p21, including its Arial 8
            // black styling.
            this.Rtf("p22", "4X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "6X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "32X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "6X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "32X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "9X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "9X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            

            // p00 is the only row whose text and first colour are Red. Its widths and flags match
            // p01, so it can carry the same column layout with a different colour.
            this.Rtf("p00", "4X", Fonts.Arial8, Alignment.RightTop, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "6X", Fonts.Arial8, Alignment.RightTop, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "32X", Fonts.Arial8, Alignment.LeftTop, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "6X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "32X", Fonts.Arial8, Alignment.LeftTop, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // default(Alignment) passes the enum's zero value, whichever member that is. Unlike
            // p01, p00 uses it for the two 9X cells instead of CenterTop.
            this.Rtf("p00", "9X", Fonts.Arial8, default(Alignment), true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "9X", Fonts.Arial8, default(Alignment), true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // p01 to p04 end with two cells described by the pattern string "Add.MM.yyyy" rather
            // than a width like "9X". The same string is repeated in every such row, so a change
            // to it must be made in each of the eight calls.
            this.Rtf("p01", "4X", Fonts.Arial8, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "6X", Fonts.Arial8, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "32X", Fonts.Arial8, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "6X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "32X", Fonts.Arial8, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 differs from p01 by passing false for its first two cells. It also uses
            // default(Alignment) for the second cell instead of RightTop.
            this.Rtf("p02", "4X", Fonts.Arial8, Alignment.RightTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "6X", Fonts.Arial8, default(Alignment), false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "32X", Fonts.Arial8, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "6X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "32X", Fonts.Arial8, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Every cell of p03 passes false. This matches the SeparatorBeforeFirstColumn("p03",
            // false) call below.
            this.Rtf("p03", "4X", Fonts.Arial8, Alignment.RightTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "6X", Fonts.Arial8, default(Alignment), false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "32X", Fonts.Arial8, Alignment.LeftTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "6X", Fonts.Arial8, Alignment.CenterTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "32X", Fonts.Arial8, Alignment.LeftTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.CenterTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.CenterTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04 switches to Arial 8 bold and uses narrower first three widths (3, 5, 30 instead
            // of 4, 6, 32) and a wider fifth (35 instead of 32). The five widths sum to 79 rather
            // than 80.
            this.Rtf("p04", "3X", Fonts.Arial8Bold, Alignment.RightTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "5X", Fonts.Arial8Bold, default(Alignment), false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "30X", Fonts.Arial8Bold, Alignment.LeftTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "6X", Fonts.Arial8Bold, Alignment.CenterTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "35X", Fonts.Arial8Bold, Alignment.LeftTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "Add.MM.yyyy", Fonts.Arial8Bold, Alignment.CenterTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "Add.MM.yyyy", Fonts.Arial8Bold, Alignment.CenterTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);


            // The r21 widths 25, 23, 6, 6, 8, 9 and 9 do not line up with the p rows. Like p21,
            // its sixth cell alone is right-aligned with the flag false.
            this.Rtf("r21", "25X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("r21", "23X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("r21", "6X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("r21", "6X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("r21", "8X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("r21", "9X", Fonts.Arial8, Alignment.RightTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("r21", "9X", Fonts.Arial8, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // r04 is bold with all flags false. It has four identical 8X right-aligned cells
            // followed by a 6X cell, for a total of 92 against r21's 86.
            this.Rtf("r04", "29X", Fonts.Arial8Bold, Alignment.CenterTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("r04", "25X", Fonts.Arial8Bold, Alignment.LeftTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("r04", "8X", Fonts.Arial8Bold, Alignment.RightTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("r04", "8X", Fonts.Arial8Bold, Alignment.RightTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("r04", "8X", Fonts.Arial8Bold, Alignment.RightTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("r04", "8X", Fonts.Arial8Bold, Alignment.RightTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("r04", "6X", Fonts.Arial8Bold, Alignment.RightTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The odd-named calls are used as they stand: Rozmiar gets zeros and Skala gets 1 and
            // 100.
            this.Rozmiar(0, 0);
            this.Skala(1, 100);
            // The four rows given false here (x04, p03, p04 and r04) are exactly the rows whose
            // Rtf calls pass false as the fifth argument for every cell.
            this.SeparatorBeforeFirstColumn("x04", false);
            // The x rows are formatted with Courier New 10 in DarkSlateGray, while their cells
            // were registered with Courier New 9. Only x01 and x04 get nonzero first and last
            // numbers (4 and 2, and 1 and 2).
            this.FormatRow("x01", 4, 0, 5, 4, 2, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            // In the x row borders the second number is 3, the number of cells registered for each
            // x row. In the p and r rows the same position holds 7, matching their seven cells.
            this.TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            // x02 and x03 receive identical FormatRow arguments and no border calls, so they
            // differ only in their Rtf alignments.
            this.FormatRow("x02", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            // x04 gets a bottom border with the same arguments as x01's bottom border, but no top
            // border.
            this.FormatRow("x04", 1, 0, 5, 0, 2, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            this.SeparatorBeforeFirstColumn("p03", false);
            this.SeparatorBeforeFirstColumn("p04", false);
            this.SeparatorBeforeFirstColumn("r04", false);
            // The p rows are formatted with Courier New 12 black, larger than the Arial 8 fonts of
            // their cells. Only the first argument changes among p01 to p04: 2, 4, 1 and 0.
            this.FormatRow("p01", 2, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.FormatRow("p02", 4, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.FormatRow("p03", 1, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.FormatRow("p04", 0, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // The two p2x rows use 2 and 2 for the last two numbers instead of the 4 and 4 used by
            // p01 to p04 and r04.
            this.FormatRow("p21", 2, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.FormatRow("p22", 1, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // p01, p03, p04 and r04 all get the same top and bottom arguments, which start at 0
            // and carry a 1 in the bottom call's third position.
            this.TopBorder("p01", 0, 7, 0, 4, System.Drawing.KnownColor.Black);
            this.BottomBorder("p01", 0, 7, 1, 4, 0, System.Drawing.KnownColor.Black);
            // p02 is the only row whose borders start at 4 instead of 0, and its bottom call has 0
            // where the others have 1.
            this.TopBorder("p02", 4, 7, 0, 4, System.Drawing.KnownColor.Black);
            this.BottomBorder("p02", 4, 7, 0, 4, 0, System.Drawing.KnownColor.Black);
            this.TopBorder("p03", 0, 7, 0, 4, System.Drawing.KnownColor.Black);
            this.BottomBorder("p03", 0, 7, 1, 4, 0, System.Drawing.KnownColor.Black);
            this.TopBorder("p04", 0, 7, 0, 4, System.Drawing.KnownColor.Black);
            this.BottomBorder("p04", 0, 7, 1, 4, 0, System.Drawing.KnownColor.Black);
            // r21 shares the 0, 7, 2, 2 border arguments with p21 and p22.
            this.TopBorder("r21", 0, 7, 2, 2, System.Drawing.KnownColor.Black);
            this.BottomBorder("r21", 0, 7, 2, 2, 0, System.Drawing.KnownColor.Black);
            // r04's FormatRow matches p04's argument for argument, so the two rows differ only in
            // their Rtf cell definitions.
            this.FormatRow("r04", 0, 0, 0, 4, 4, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.TopBorder("r04", 0, 7, 0, 4, System.Drawing.KnownColor.Black);
            this.BottomBorder("r04", 0, 7, 1, 4, 0, System.Drawing.KnownColor.Black);
            // The p21 and p22 border calls come last but take the same arguments as r21's.
            this.TopBorder("p21", 0, 7, 2, 2, System.Drawing.KnownColor.Black);
            this.BottomBorder("p21", 0, 7, 2, 2, 0, System.Drawing.KnownColor.Black);
            this.TopBorder("p22", 0, 7, 2, 2, System.Drawing.KnownColor.Black);
            this.BottomBorder("p22", 0, 7, 2, 2, 0, System.Drawing.KnownColor.Black);
        }
    }
}
