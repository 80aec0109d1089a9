/*
 * Init builds the whole layout of this report by declaring cells under string row keys, then
 * setting page-wide options, then formatting and bordering the rows. The Rtf calls are grouped by
 * key. Each x key gets three calls and each p key gets fifteen. Within a key, calls follow one
 * another in the order written, so a call's place in its group is its cell's position. The
 * FormatRow and border calls at the end use the same keys. Their counts of 3 for x rows and 15 for
 * p rows match those group sizes, so adding or removing an Rtf call for a key changes the count
 * they must agree with.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class HRGRUPAINW : ReportBase
    {
        /// <summary>
        /// Init
        /// </summary>
        public override void Init()
        {

            // The x rows share one shape of three cells: format strings 45X, 5X and 37X in that
            // order, Courier New 10, DarkSlateGray with White, and the flag true. x00 aligns all
            // three to the right.
            Rtf("x00", "45X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 keeps the same three widths as x00 but aligns every cell to the left.
            Rtf("x01", "45X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 mixes alignments per cell: center for the 45X cell, left for the 5X cell and
            // right for the 37X cell.
            Rtf("x02", "45X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x03 centers its first and last cells and leaves the middle 5X cell left-aligned,
            // unlike x02, which right-aligns its last cell.
            Rtf("x03", "45X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x row whose three cells pass false for the flag. Its alignments are
            // center, right and right.
            Rtf("x04", "45X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p00 declares the widest header: 2X, 9X and 16X, then twelve 9X cells. All are Arial
            // 9, left-aligned, flag true, and Red with White. It is the only p row where every
            // cell passes true.
            Rtf("p00", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "16X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p01", "7X", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From here on, every p row passes true on its second and third cells and on each
            // fourth of the last twelve. That is cells 2, 3, 7, 11 and 15. The one exception is
            // p05, whose second cell passes false.
            Rtf("p01", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Bold 9X cells in positions 4 to 15 pass true only at positions 7, 11 and 15, so the
            // flag closes each block of four.
            Rtf("p01", "9X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Seventh cell, the last of the first group of four in the repeating block, so the
            // flag is true here.
            Rtf("p01", "9X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 repeats p01 cell for cell except the first, which is 6X instead of 7X. Both stay
            // bold and right-aligned.
            Rtf("p02", "6X", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03 starts with a 2Z cell, then 10X and 9X text cells, followed by twelve numeric
            // cells. None of its cells are bold.
            Rtf("p03", "2Z", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Inside the braces, read as a .NET custom numeric format, the three sections cover
            // positive, negative and zero values. For example, 1234 gives 1234, -56 gives -56, and
            // 0 gives 0 followed by a space.
            Rtf("p03", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The true flag falls on the fourth numeric cell, the seventh cell of the row, as in
            // the header rows above.
            Rtf("p03", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04 colors its first cell and all twelve numeric cells DarkBlue, while the two 9X
            // text cells at positions 2 and 3 stay Black.
            Rtf("p04", "7X", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            // These two text cells are the only Black ones in p04. Their flags are true, like
            // positions 2 and 3 in p01 to p03.
            Rtf("p04", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "9X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The numeric cells of p04 use the same format string and flag pattern as p03 and p05.
            // The only difference is the DarkBlue color.
            Rtf("p04", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p04", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p04", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p04", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p04", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p04", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p04", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p04", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p04", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p04", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p04", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p04", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);

            // p05 starts with three Z cells aligned right: 2Z, 37Z and 15Z. Every other p row uses
            // X for its second and third cells.
            Rtf("p05", "2Z", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Unlike the other p rows from p01 on, the second cell of p05 passes false. Only the
            // third of its leading cells passes true.
            Rtf("p05", "37Z", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This 15Z cell is the only leading cell of p05 with the flag set.
            Rtf("p05", "15Z", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The twelve numeric cells of p05 match those of p03 in format, font, color and flag
            // pattern.
            Rtf("p05", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{#####;-#####;0 }", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Orientacja, Skala and SeparatorBeforeFirstColumn come after every Rtf call and
            // before any FormatRow or border call. Orientacja and Skala take no row key.
            Orientacja(true);
            // Skala is passed the pair 1 and 100.
            Skala(1, 100);
            // SeparatorBeforeFirstColumn names only x04 and passes false.
            SeparatorBeforeFirstColumn("x04", false);

            // x01 tytul h1
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The 3 passed here and in the next call matches the three cells each x row declares.
            // The third argument is 1 here, compared with 0 in the p rows' TopBorder calls.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // The bottom border of x01 takes the same 0-to-3 span and DarkSlateGray color as its
            // top border.
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // x02 tytul h2 w lewym gornym rogu
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            // x03 tytul h2 w prawym gornym rogu
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            // x04 tytul h3
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 gets only a bottom border here, with the same arguments as the bottom border of
            // x01.
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // p01 h3
            FormatRow("p01", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);

            // p02 h2
            FormatRow("p02", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);

            // p03 h3 poziemy
            FormatRow("p03", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);

            // p04 suma pionowa
            FormatRow("p04", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);

            // p05 suma pozioma
            FormatRow("p05", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);

            // p01, p04 and the bottom borders of p02, p03 and p05 pass 15, matching the fifteen cells
            // each p row declares. The top borders of p02, p03 and p05 pass 0 there.
            TopBorder("p01", 0, 15, 0, 4, KnownColor.Black);
            // Every p row's BottomBorder passes 1 as its third argument and 0 as its sixth, with
            // the span running 0 to 15.
            BottomBorder("p01", 0, 15, 1, 4, 0, KnownColor.Black);
            // p02, p03 and p05 pass 0 instead of 15 for their top borders. p01 and p04 pass 15.
            TopBorder("p02", 0, 0, 0, 4, KnownColor.Black);
            BottomBorder("p02", 0, 15, 1, 4, 0, KnownColor.Black);
            TopBorder("p03", 0, 0, 0, 4, KnownColor.Black);
            BottomBorder("p03", 0, 15, 1, 4, 0, KnownColor.Black);
            // p04 shares the full 0-to-15 top span with p01, not the 0 used by p02, p03 and p05.
            TopBorder("p04", 0, 15, 0, 4, KnownColor.Black);
            BottomBorder("p04", 0, 15, 1, 4, 0, KnownColor.Black);
            TopBorder("p05", 0, 0, 0, 4, KnownColor.Black);
            BottomBorder("p05", 0, 15, 1, 4, 0, KnownColor.Black);
        }
    }
}
