/*
 * Sets up the layout of the ZASWNAGJUB report when Init runs: seven row keys, "p00" to "p06", each
 * get seven cell entries through Rtf, and every entry passes a width string, a font, an alignment,
 * a flag and three colours. After Rozmiar(0, 0), the same rows are addressed again by key for
 * separators, row formatting and top and bottom borders. The keys are plain strings shared by both
 * stages, so renaming a row means changing every call that names it. Row "p00" gets no FormatRow
 * or border call.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWNAGJUB : ReportBase
    {
        /// <summary>
        /// Has no branching and reads no input, so every run makes the same calls in the same
        /// order.
        /// </summary>
        public override void Init()
        {
            // Row "p00" is the only row that passes Brown for its first two colours; all other
            // rows pass Black. Its widths 3+38+12+18+5+5+5 add up to 86, while p01, p02, p05 and
            // p06 add up to 80 and p03 to 75, so the rows do not share one total width.
            this.Rtf("p00", "3X", Fonts.CourierNew10, Alignment.TopCenter, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            this.Rtf("p00", "38X", Fonts.CourierNew10, Alignment.TopLeft, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            this.Rtf("p00", "12X", Fonts.CourierNew10, Alignment.TopLeft, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            this.Rtf("p00", "18X", Fonts.CourierNew10, Alignment.TopLeft, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            this.Rtf("p00", "5X", Fonts.CourierNew10, Alignment.TopLeft, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            this.Rtf("p00", "5X", Fonts.CourierNew10, Alignment.TopLeft, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            this.Rtf("p00", "5X", Fonts.CourierNew10, Alignment.TopLeft, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            // Rows "p01" and "p02" use the same widths 5, 30, 11, 16, 6, 6, 6 and align every
            // entry TopCenter. Here the flag is true for every entry except the fifth and sixth.
            this.Rtf("p01", "5X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "30X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "11X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "16X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "6X", Fonts.CourierNew10, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "6X", Fonts.CourierNew10, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "6X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Matches p01 entry for entry except that the flag is true on all seven, including the
            // fifth and sixth.
            this.Rtf("p02", "5X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "30X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "11X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "16X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "6X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "6X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "6X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row "p03" narrows the widths to 5, 29, 10, 15, 6, 5, 5 and passes false on every
            // flag. It is the only row whose first entry is aligned CenterCenter.
            this.Rtf("p03", "5X", Fonts.CourierNew10, Alignment.CenterCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the only entry in the method that uses the bold Courier font.
            this.Rtf("p03", "29X", Fonts.CourierNew10Bold, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "10X", Fonts.CourierNew10, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "15X", Fonts.CourierNew10, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "6X", Fonts.CourierNew10, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "5X", Fonts.CourierNew10, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "5X", Fonts.CourierNew10, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "5X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the only width string with a Z suffix instead of X. Its 41 equals the 30
            // plus 11 of the second and third entries in p05 and p06, yet the row still has seven
            // entries. It is aligned CenterCenter like the next two entries, while the last three
            // entries of p04, p05 and p06 are aligned BottomCenter.
            this.Rtf("p04", "41Z", Fonts.CourierNew10, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "11X", Fonts.CourierNew10, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "16X", Fonts.CourierNew10, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "6X", Fonts.CourierNew10, Alignment.BottomCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "6X", Fonts.CourierNew10, Alignment.BottomCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "6X", Fonts.CourierNew10, Alignment.BottomCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row "p05" has the same flags as p04, all true, and widths 5, 30, 11, 16, 6, 6, 6.
            // Its fourth entry goes back to TopCenter.
            this.Rtf("p05", "5X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "30X", Fonts.CourierNew10, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "11X", Fonts.CourierNew10, Alignment.CenterCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "16X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "6X", Fonts.CourierNew10, Alignment.BottomCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "6X", Fonts.CourierNew10, Alignment.BottomCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "6X", Fonts.CourierNew10, Alignment.BottomCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In "p06" the first three entries pass false and the last four pass true.
            this.Rtf("p06", "5X", Fonts.CourierNew10, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "30X", Fonts.CourierNew10, Alignment.CenterCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "11X", Fonts.CourierNew10, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "16X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "6X", Fonts.CourierNew10, Alignment.BottomCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "6X", Fonts.CourierNew10, Alignment.BottomCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p06", "6X", Fonts.CourierNew10, Alignment.BottomCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Rozmiar is called with two zeros between the cell entries and the row formatting.
            // The braces that follow only open a statement block and declare no locals.
            this.Rozmiar(0, 0);
            {
                // Only p00, p03 and p06 get this call, and each passes false.
                SeparatorBeforeFirstColumn("p00", false);
                SeparatorBeforeFirstColumn("p03", false);
                SeparatorBeforeFirstColumn("p06", false);
                // FormatRow passes CourierNew12 for every row, while the Rtf entries above use
                // size 10 fonts. Its second argument differs per row (2, 1, 0, 2, 1, 4), and the
                // last two numbers are 3 for p01 and p02 and 2 for the later rows.
                FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
                FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
                FormatRow("p03", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
                FormatRow("p04", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
                FormatRow("p05", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
                FormatRow("p06", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
                // Top and bottom borders come in pairs with the same arguments, except that the
                // bottom call adds a trailing 0. The fourth argument follows the FormatRow
                // pattern: 3 for p01 and p02, 2 for p03 to p06.
                TopBorder("p01", 0, 7, 1, 3, KnownColor.Black);
                BottomBorder("p01", 0, 7, 1, 3, 0, KnownColor.Black);
                TopBorder("p02", 0, 7, 1, 3, KnownColor.Black);
                BottomBorder("p02", 0, 7, 1, 3, 0, KnownColor.Black);
                // "p03" is the only row whose border calls pass 0 instead of 7 as the third
                // argument.
                TopBorder("p03", 0, 0, 1, 2, KnownColor.Black);
                BottomBorder("p03", 0, 0, 1, 2, 0, KnownColor.Black);
                TopBorder("p04", 0, 7, 1, 2, KnownColor.Black);
                BottomBorder("p04", 0, 7, 1, 2, 0, KnownColor.Black);
                TopBorder("p05", 0, 7, 1, 2, KnownColor.Black);
                BottomBorder("p05", 0, 7, 1, 2, 0, KnownColor.Black);
                TopBorder("p06", 0, 7, 1, 2, KnownColor.Black);
                BottomBorder("p06", 0, 7, 1, 2, 0, KnownColor.Black);
            }

        }
    }
}
