/*
 * Sets up the layout of one report: it registers the cells of named row kinds, then applies
 * row-level settings to some of those kinds. Each Rtf call names a row key, and the number of
 * calls per key gives that row's column count: three for x00 to x04, eleven for p00 to p06,
 * thirteen for n00 to n03 and twelve for m00 and m01. Each call passes a pattern string, a font,
 * an alignment and a flag, and some also pass a pair of colors. After the last Rtf call, the size,
 * scale, separator, row-format and border calls refer back to those keys. The border calls pass
 * the same column counts that were registered here.
 */
namespace QualaTro.Report.H1.HrMelvetec
{
    using QualaTro.Algor;
    using System.Drawing;

    public partial class BHR11N1PDRU : ReportBase
    {
        /// <summary>
        /// Overrides ReportBase's Init with straight-line calls to inherited members and no
        /// branching, so every call runs, in the order written, each time Init runs.
        /// </summary>
        public override void Init()
        {
            // The x rows share one shape of three cells, 37X, 5X and 43X, in CourierNew10 with
            // DarkSlateGray passed twice. x00 centres all three cells; the later x rows change
            // only the alignments and, in x04, the flag.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x00", "5X",  Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);

            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Left,   true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x01", "5X",  Fonts.CourierNew10, Alignment.Left,   true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Left,   true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);

            // x02 and x03 both right-align the first cell and left-align the middle one. They
            // differ only in the third cell, which is centred here and right-aligned in x03.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x02", "5X",  Fonts.CourierNew10, Alignment.Left,   true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);

            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x03", "5X",  Fonts.CourierNew10, Alignment.Left,   true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);

            // x04 is the only x row that passes false as the flag on every cell. The later calls
            // give it a BottomBorder and SeparatorBeforeFirstColumn with false.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right,  false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x04", "5X",  Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray);

            // p00 is the only p row that uses plain Arial8 and right alignment on every cell with
            // no numeric pattern. Its eleven widths are 10, 6, eight times 11, and 4.
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Right, true);
            Rtf("p00", "6X",  Fonts.Arial8, Alignment.Right, true);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Right, true);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Right, true);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Right, true);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Right, true);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Right, true);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Right, true);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Right, true);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Right, true);
            Rtf("p00", "4X",  Fonts.Arial8, Alignment.Right, true);

            // p01 and p02 register the same cells except the last one, which is 7X here and 6X in
            // p02. Columns three to six carry the two-decimal numeric pattern, left-aligned in
            // bold.
            Rtf("p01", "13X",            Fonts.Arial8Bold, Alignment.Left,   true);
            Rtf("p01", "7X",             Fonts.Arial8Bold, Alignment.Left,   true);
            Rtf("p01", "{### ### ### ##0.00;-### ### ### ##0.00;}", Fonts.Arial8Bold, Alignment.Left,   true);
            Rtf("p01", "{### ### ### ##0.00;-### ### ### ##0.00;}", Fonts.Arial8Bold, Alignment.Left,   true);
            Rtf("p01", "{### ### ### ##0.00;-### ### ### ##0.00;}", Fonts.Arial8Bold, Alignment.Left,   true);
            Rtf("p01", "{### ### ### ##0.00;-### ### ### ##0.00;}", Fonts.Arial8Bold, Alignment.Left,   true);
            Rtf("p01", "11X",            Fonts.Arial8Bold, Alignment.Left,   true);
            Rtf("p01", "11X",            Fonts.Arial8Bold, Alignment.Left,   true);
            Rtf("p01", "11X",            Fonts.Arial8Bold, Alignment.Left,   true);
            Rtf("p01", "11X",            Fonts.Arial8Bold, Alignment.Left,   true);
            Rtf("p01", "7X",             Fonts.Arial8Bold, Alignment.Left,   true);

            Rtf("p02", "13X",            Fonts.Arial8Bold, Alignment.Left,   true);
            Rtf("p02", "7X",             Fonts.Arial8Bold, Alignment.Left,   true);
            Rtf("p02", "{### ### ### ##0.00;-### ### ### ##0.00;}", Fonts.Arial8Bold, Alignment.Left,   true);
            Rtf("p02", "{### ### ### ##0.00;-### ### ### ##0.00;}", Fonts.Arial8Bold, Alignment.Left,   true);
            Rtf("p02", "{### ### ### ##0.00;-### ### ### ##0.00;}", Fonts.Arial8Bold, Alignment.Left,   true);
            Rtf("p02", "{### ### ### ##0.00;-### ### ### ##0.00;}", Fonts.Arial8Bold, Alignment.Left,   true);
            Rtf("p02", "11X",            Fonts.Arial8Bold, Alignment.Left,   true);
            Rtf("p02", "11X",            Fonts.Arial8Bold, Alignment.Left,   true);
            Rtf("p02", "11X",            Fonts.Arial8Bold, Alignment.Left,   true);
            Rtf("p02", "11X",            Fonts.Arial8Bold, Alignment.Left,   true);
            Rtf("p02", "6X",             Fonts.Arial8Bold, Alignment.Left,   true);

            // p03 has an Arial9 first cell, then 9X, four patterns ending in 0.00, four ending in
            // 0.##, and a final 0.00 pattern. The first eight numeric patterns end in a section
            // holding a single space, while the final one ends in an empty section, as in p01 and
            // p02.
            Rtf("p03", "13X", Fonts.Arial9, Alignment.Right, true);
            Rtf("p03", "9X",  Fonts.Arial8, Alignment.Right, true);
            Rtf("p03", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true);
            Rtf("p03", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true);
            Rtf("p03", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true);
            Rtf("p03", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true);
            // Columns seven to ten differ from the four before them only by using 0.## instead of
            // 0.00 in both the positive and the negative sections.
            Rtf("p03", "{### ### ### ##0.##;-### ### ### ##0.##; }", Fonts.Arial8, Alignment.Right, true);
            Rtf("p03", "{### ### ### ##0.##;-### ### ### ##0.##; }", Fonts.Arial8, Alignment.Right, true);
            Rtf("p03", "{### ### ### ##0.##;-### ### ### ##0.##; }", Fonts.Arial8, Alignment.Right, true);
            Rtf("p03", "{### ### ### ##0.##;-### ### ### ##0.##; }", Fonts.Arial8, Alignment.Right, true);
            Rtf("p03", "{### ### ### ##0.00;-### ### ### ##0.00;}", Fonts.Arial8, Alignment.Right, true);

            // p04 follows the column layout of p03 but in bold, with a false flag on the first
            // cell and patterns whose last section is empty rather than a space. Its last two
            // cells fall back to non-bold Arial8 and use the 0.## pattern, whereas p03 ends with a
            // 0.00 cell.
            Rtf("p04", "13X", Fonts.Arial9Bold, Alignment.Right, false);
            Rtf("p04", "9X",  Fonts.Arial8Bold, Alignment.Right, true);
            Rtf("p04", "{### ### ### ##0.00;-### ### ### ##0.00;}", Fonts.Arial8Bold, Alignment.Right, true);
            Rtf("p04", "{### ### ### ##0.00;-### ### ### ##0.00;}", Fonts.Arial8Bold, Alignment.Right, true);
            Rtf("p04", "{### ### ### ##0.00;-### ### ### ##0.00;}", Fonts.Arial8Bold, Alignment.Right, true);
            Rtf("p04", "{### ### ### ##0.00;-### ### ### ##0.00;}", Fonts.Arial8Bold, Alignment.Right, true);
            Rtf("p04", "{### ### ### ##0.##;-### ### ### ##0.##;}", Fonts.Arial8Bold, Alignment.Right, true);
            Rtf("p04", "{### ### ### ##0.##;-### ### ### ##0.##;}", Fonts.Arial8Bold, Alignment.Right, true);
            Rtf("p04", "{### ### ### ##0.##;-### ### ### ##0.##;}", Fonts.Arial8Bold, Alignment.Right, true);
            Rtf("p04", "{### ### ### ##0.##;-### ### ### ##0.##;}", Fonts.Arial8, Alignment.Right, true);
            Rtf("p04", "{### ### ### ##0.##;-### ### ### ##0.##;}", Fonts.Arial8, Alignment.Right, true);

            // In p05 the second cell is the only p cell that passes a color pair, Red twice.
            // Columns three to ten are plain 11X, and only the last cell carries a numeric
            // pattern.
            Rtf("p05", "13X", Fonts.Arial9, Alignment.Right, true);
            Rtf("p05", "9X",  Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red);
            Rtf("p05", "11X", Fonts.Arial8, Alignment.Right, true);
            Rtf("p05", "11X", Fonts.Arial8, Alignment.Right, true);
            Rtf("p05", "11X", Fonts.Arial8, Alignment.Right, true);
            Rtf("p05", "11X", Fonts.Arial8, Alignment.Right, true);
            Rtf("p05", "11X", Fonts.Arial8, Alignment.Right, true);
            Rtf("p05", "11X", Fonts.Arial8, Alignment.Right, true);
            Rtf("p05", "11X", Fonts.Arial8, Alignment.Right, true);
            Rtf("p05", "11X", Fonts.Arial8, Alignment.Right, true);
            Rtf("p05", "{### ### ### ##0.00;-### ### ### ##0.00;}", Fonts.Arial8, Alignment.Right, true);

            // p06, like p04, passes false on its first cell. It is bold throughout, with 13X at
            // columns three and five where the other p rows use 11X, and it has no numeric
            // patterns.
            Rtf("p06", "13X", Fonts.Arial9Bold, Alignment.Right, false);
            Rtf("p06", "9X",  Fonts.Arial8Bold, Alignment.Right, true);
            Rtf("p06", "13X", Fonts.Arial8Bold, Alignment.Right, true);
            Rtf("p06", "11X", Fonts.Arial8Bold, Alignment.Right, true);
            Rtf("p06", "13X", Fonts.Arial8Bold, Alignment.Right, true);
            Rtf("p06", "11X", Fonts.Arial8Bold, Alignment.Right, true);
            Rtf("p06", "11X", Fonts.Arial8Bold, Alignment.Right, true);
            Rtf("p06", "11X", Fonts.Arial8Bold, Alignment.Right, true);
            Rtf("p06", "11X", Fonts.Arial8Bold, Alignment.Right, true);
            Rtf("p06", "11X", Fonts.Arial8Bold, Alignment.Right, true);
            Rtf("p06", "11X", Fonts.Arial8Bold, Alignment.Right, true);


            // n00 has thirteen right-aligned Arial8 cells whose widths sum to 100:
            // 7+9+17+9+9+2+4×6+8+8+7.
            Rtf("n00", "7X", Fonts.Arial8, Alignment.Right, true);
            Rtf("n00", "9X", Fonts.Arial8, Alignment.Right, true);
            Rtf("n00", "17X", Fonts.Arial8, Alignment.Right, true);
            Rtf("n00", "9X", Fonts.Arial8, Alignment.Right, true);
            Rtf("n00", "9X", Fonts.Arial8, Alignment.Right, true);
            Rtf("n00", "2X", Fonts.Arial8, Alignment.Right, true);
            Rtf("n00", "6X", Fonts.Arial8, Alignment.Right, true);
            Rtf("n00", "6X", Fonts.Arial8, Alignment.Right, true);
            Rtf("n00", "6X", Fonts.Arial8, Alignment.Right, true);
            Rtf("n00", "6X", Fonts.Arial8, Alignment.Right, true);
            Rtf("n00", "8X", Fonts.Arial8, Alignment.Right, true);
            Rtf("n00", "8X", Fonts.Arial8, Alignment.Right, true);
            Rtf("n00", "7X", Fonts.Arial8, Alignment.Right, true);

            // n01 keeps the thirteen-cell count but is left-aligned with different widths, which
            // sum to 116: 8+8+17+11+11+3+8+8+7+6+11+9+9.
            Rtf("n01", "8X", Fonts.Arial8, Alignment.Left, true);
            Rtf("n01", "8X", Fonts.Arial8, Alignment.Left, true);
            Rtf("n01", "17X", Fonts.Arial8, Alignment.Left, true);
            Rtf("n01", "11X", Fonts.Arial8, Alignment.Left, true);
            Rtf("n01", "11X", Fonts.Arial8, Alignment.Left, true);
            Rtf("n01", "3X", Fonts.Arial8, Alignment.Left, true);
            Rtf("n01", "8X", Fonts.Arial8, Alignment.Left, true);
            Rtf("n01", "8X", Fonts.Arial8, Alignment.Left, true);
            Rtf("n01", "7X", Fonts.Arial8, Alignment.Left, true);
            Rtf("n01", "6X", Fonts.Arial8, Alignment.Left, true);
            Rtf("n01", "11X", Fonts.Arial8, Alignment.Left, true);
            Rtf("n01", "9X", Fonts.Arial8, Alignment.Left, true);
            Rtf("n01", "9X", Fonts.Arial8, Alignment.Left, true);

            // In n02 the first and third cells use centred Z-suffixed patterns. The second, fourth
            // and fifth cells carry a year-month-day pattern after a leading A. The last six cells
            // use the two-decimal pattern whose final section is a space.
            Rtf("n02", "8Z", Fonts.Arial8, Alignment.Center, true);
            Rtf("n02", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Left, true);
            Rtf("n02", "22Z", Fonts.Arial8, Alignment.Center, true);
            Rtf("n02", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Left, true);
            Rtf("n02", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Left, true);
            Rtf("n02", "3X", Fonts.Arial8, Alignment.Right, true);
            Rtf("n02", "8X", Fonts.Arial8, Alignment.Right, true);
            Rtf("n02", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true);
            Rtf("n02", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true);
            Rtf("n02", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true);
            Rtf("n02", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true);
            Rtf("n02", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true);
            Rtf("n02", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true);

            // n03 repeats the Z/X layout of n02 in bold, but its second cell is 10Z instead of a
            // date pattern. The flag is true only for the first two and the last three cells.
            Rtf("n03", "8Z",  Fonts.Arial8Bold, Alignment.Center, true);
            Rtf("n03", "10Z", Fonts.Arial8Bold, Alignment.Center, true);
            Rtf("n03", "22Z", Fonts.Arial8Bold, Alignment.Center, false);
            Rtf("n03", "11X", Fonts.Arial8Bold, Alignment.Right, false);
            Rtf("n03", "11X", Fonts.Arial8Bold, Alignment.Right, false);
            Rtf("n03", "3X",  Fonts.Arial8Bold, Alignment.Right, false);
            Rtf("n03", "8X",  Fonts.Arial8Bold, Alignment.Right, false);
            Rtf("n03", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, false);
            Rtf("n03", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, false);
            Rtf("n03", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, false);
            Rtf("n03", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true);
            Rtf("n03", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true);
            Rtf("n03", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true);
            
            // m00 and m01 each have twelve cells with the same widths, 9, 22, 9, 9, 2, 6, 6, 6, 6,
            // 8, 8 and 7, summing to 98, and every flag is false. m00 is all CourierNew8. m01
            // differs only in its first three cells, which are centred CourierNew9 with the third
            // in CourierNew9Bold, and in its fourth cell's unchanged CourierNew8 right alignment.
            Rtf("m00", "9X",  Fonts.CourierNew8, Alignment.Center, false);
            Rtf("m00", "22X", Fonts.CourierNew8, Alignment.Right, false);
            Rtf("m00", "9X",  Fonts.CourierNew8, Alignment.Right, false);
            Rtf("m00", "9X",  Fonts.CourierNew8, Alignment.Right, false);
            Rtf("m00", "2X",  Fonts.CourierNew8, Alignment.Right, false);
            Rtf("m00", "6X",  Fonts.CourierNew8, Alignment.Right, false);
            Rtf("m00", "6X",  Fonts.CourierNew8, Alignment.Right, false);
            Rtf("m00", "6X",  Fonts.CourierNew8, Alignment.Right, false);
            Rtf("m00", "6X",  Fonts.CourierNew8, Alignment.Right, false);
            Rtf("m00", "8X",  Fonts.CourierNew8, Alignment.Right, false);
            Rtf("m00", "8X",  Fonts.CourierNew8, Alignment.Right, false);
            Rtf("m00", "7X",  Fonts.CourierNew8, Alignment.Right, false);
            Rtf("m01", "9X",  Fonts.CourierNew9, Alignment.Center, false);
            Rtf("m01", "22X", Fonts.CourierNew9, Alignment.Center, false);
            Rtf("m01", "9X",  Fonts.CourierNew9Bold, Alignment.Center, false);
            Rtf("m01", "9X",  Fonts.CourierNew8, Alignment.Right, false);
            Rtf("m01", "2X",  Fonts.CourierNew8, Alignment.Right, false);
            Rtf("m01", "6X",  Fonts.CourierNew8, Alignment.Right, false);
            Rtf("m01", "6X",  Fonts.CourierNew8, Alignment.Right, false);
            Rtf("m01", "6X",  Fonts.CourierNew8, Alignment.Right, false);
            Rtf("m01", "6X",  Fonts.CourierNew8, Alignment.Right, false);
            Rtf("m01", "8X",  Fonts.CourierNew8, Alignment.Right, false);
            Rtf("m01", "8X",  Fonts.CourierNew8, Alignment.Right, false);
            Rtf("m01", "7X",  Fonts.CourierNew8, Alignment.Right, false);

            // These are the only calls in Init that name no row key. They sit between the last
            // cell registration and the first per-row setting.
            Rozmiar(0, 0);
            Skala(1, 100);

            // x04, m00 and m01 are the only keys passed to SeparatorBeforeFirstColumn, each with
            // false. They are also exactly the rows whose every Rtf call passed false as the flag.
            SeparatorBeforeFirstColumn("x04", false);

            // Across all bordered rows, FormatRow's fourth argument equals TopBorder's fourth
            // argument and its fifth equals BottomBorder's fourth, for example 4 and 2 here. A
            // change to one should therefore be matched in the other. The x rows repeat
            // CourierNew10 and DarkSlateGray from their cells.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10,KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);


            // x02 and x03 get a FormatRow with zeros in the fourth and fifth places and no border
            // calls. x00 gets no row-level call at all.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10,KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10,KnownColor.DarkSlateGray);

            // x04's fourth FormatRow argument is 0 and it has no TopBorder. Its fifth argument, 2,
            // matches the fourth argument of its BottomBorder.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10,KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0,KnownColor.DarkSlateGray);

            // The p rows pass CourierNew12 to FormatRow even though their cells use Arial. p04 and
            // p06 pass 4 and 4 where the others pass 2 and 2, and p00 gets no FormatRow.
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12);
            FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12);
            FormatRow("p04", 4, 0, 0, 4, 4, Fonts.CourierNew12);
            FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12);
            FormatRow("p06", 4, 0, 0, 4, 4, Fonts.CourierNew12);

            // The second border argument, 11, equals the p-row column count. The third argument is
            // 1 on both borders only for p01; p02 has 1 only on its bottom border, and p03 to p06
            // pass 0 on both.
            TopBorder("p01", 0, 11, 1, 2);
            BottomBorder("p01", 0, 11, 1, 2, 0);

            TopBorder("p02", 0, 11, 0, 2);
            BottomBorder("p02", 0, 11, 1, 2, 0);

            TopBorder("p03", 0, 11, 0, 2);
            BottomBorder("p03", 0, 11, 0, 2, 0);

            TopBorder("p04", 0, 11, 0, 4);
            BottomBorder("p04", 0, 11, 0, 4, 0);

            TopBorder("p05", 0, 11, 0, 2);
            BottomBorder("p05", 0, 11, 0, 2, 0);

            TopBorder("p06", 0, 11, 0, 4);
            BottomBorder("p06", 0, 11, 0, 4, 0);


            // The m rows get the same false separator setting as x04, but m00 gets nothing else at
            // row level.
            SeparatorBeforeFirstColumn("m00", false);
            SeparatorBeforeFirstColumn("m01", false);

            // n01 to n03 share a FormatRow of 4, 0, 0, 3, 3 with CourierNew12. n00, like p00, gets
            // no row-level settings.
            FormatRow("n01", 4, 0, 0, 3, 3, Fonts.CourierNew12);
            FormatRow("n02", 4, 0, 0, 3, 3, Fonts.CourierNew12);
            FormatRow("n03", 4, 0, 0, 3, 3, Fonts.CourierNew12);

            // The second border argument, 13, equals the n-row column count. n01 passes 2 as the
            // third argument on both borders, while n02 and n03 pass 0 on top and 1 at the bottom.
            TopBorder("n01", 0, 13, 2, 3);
            BottomBorder("n01", 0, 13, 2, 3, 0);

            TopBorder("n02", 0, 13, 0, 3);
            BottomBorder("n02", 0, 13, 1, 3, 0);

            TopBorder("n03", 0, 13, 0, 3);
            BottomBorder("n03", 0, 13, 1, 3, 0);


            // m01 receives the last FormatRow, with 5 and 5 in the fourth and fifth places and no
            // matching border calls.
            FormatRow("m01", 4, 0, 0, 5, 5, Fonts.CourierNew12);
        }
    }
}
