/*
 * Builds the print layout of this report in one override of Init, using only literal values and
 * reading no input. The first block calls Rtf once per field, grouping the fields under string row
 * keys. Each call passes a format string, a font, an alignment, a flag and three colours. The row
 * families are x00–x04 with three fields each, p21/p22 and p00–p05 with six, P00–P04 repeating
 * p00–p04, and e00–e03 and f00–f02 with ten. A second block follows every registration: it makes
 * the page-level calls Rozmiar and Skala, then sets per-row spacing, font and colour with
 * FormatRow and draws top and bottom borders for the x and p rows.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{
    /// <summary>
    /// Makieta wydruku pod 'BZAR01DRUBZ   049 Wydruk BZ',
    /// </summary>
    public partial class BZAR01DRUBZ : ReportBase
    {
        /// <summary>
        /// Tworzy listę obiektów raportu
        /// </summary>
        public override void Init()
        {
            // Row x00 has three fields, all left-aligned CourierNew10 with the flag set. Their
            // numeric prefixes add up to 37+5+42 = 84, while x01–x04 add up to 37+5+43 = 85,
            // because only x00 ends with 42X. In every call in this method the first two colour
            // arguments are the same and the third is White.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "42X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Row x01 repeats x00's field formats except for the last width, and centres all three
            // fields.
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Rows x02 and x03 differ only in how the last field is aligned: x02 uses Right,
            // Center, Left, and x03 uses Right, Center, Right.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x row that passes false as the flag, on all three fields. It is also
            // the only row given to SeparatorBeforeFirstColumn, and it gets its own bottom border
            // below.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p21 has six fields, like the p data rows below, so border counts of 6 fit both. Its
            // widths are 18, 36, 11, 14, 11 and 14, which add up to 104. The data rows instead use
            // 38Y/38X as the second field and the numeric mask for the last four.
            Rtf("p21", "18X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "36X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 matches p21 field for field, except that its first field is Arial8 and
            // left-aligned instead of Arial10 and centred.
            Rtf("p22", "18X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "36X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 has 18X, 38Y and four copies of the same numeric mask, all in Arial8. It gets no
            // FormatRow or border call later, so it keeps whatever defaults apply to unformatted
            // rows.
            Rtf("p00", "18X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "38Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 copies p00's field formats and alignments but uses Arial9 throughout.
            Rtf("p01", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 matches p01 except that the first field is Arial9Bold. p03 then repeats p02
            // exactly, so the two rows differ only in the border values given below.
            Rtf("p02", "18X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 is identical to p02. Any visual difference between them comes from the
            // TopBorder/BottomBorder arguments, where p03 passes 2 and 3 where p02 passes 1 and 2.
            Rtf("p03", "18X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 is the only p row whose second field is 38X rather than 38Y. Its other fields
            // match p02 and p03.
            Rtf("p04", "18X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "38X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05 is drawn in Crimson. Its widths are 18, 38 and four times 11, which add up to
            // 100. Unlike the other p rows, its last four fields are 11X text slots instead of
            // numeric masks. The flag is false on the first four fields and true on the last two,
            // and only the last field is right-aligned.
            Rtf("p05", "18X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
            Rtf("p05", "38X", Fonts.Arial9, Alignment.Left, false, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
            Rtf("p05", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
            Rtf("p05", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
            Rtf("p05", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
            Rtf("p05", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
            // P00–P04 repeat p00–p04 field for field; the keys differ only in letter case. The two
            // families are set apart only by the FormatRow values near the end and by the fact
            // that no border call targets a P key.
            Rtf("P00", "18X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "38Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P01 mirrors p01: Arial9 throughout, the mask on the last four fields.
            Rtf("P01", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P02 mirrors p02, including the bold first field.
            Rtf("P02", "18X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P03 mirrors p03 and so is also identical to P02.
            Rtf("P03", "18X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P04 keeps 38X for the second field, like p04, where P00–P03 use 38Y.
            Rtf("P04", "18X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "38X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row e00 has ten fields in this order: 1X, 3X, ######, #####, 11X, 26X, 14X, the
            // numeric mask, 2X, 25X. The flag is false on 1X, 3X, ######, 11X and 2X and true on
            // the other five. All fields are Arial9 in DarkRed.
            Rtf("e00", "1X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "######", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            // Within each e and f row, the five-hash field passes true while the six-hash field
            // just before it passes false.
            Rtf("e00", "#####", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "11X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "26X", Fonts.Arial9, Alignment.Left, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "2X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "25X", Fonts.Arial9, Alignment.Left, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            // e01 repeats e00 exactly: same formats, fonts, flags and DarkRed colour.
            Rtf("e01", "1X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "######", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "#####", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "11X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "26X", Fonts.Arial9, Alignment.Left, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "2X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "25X", Fonts.Arial9, Alignment.Left, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            // e02 repeats e00's fields and flags but uses DeepPink.
            Rtf("e02", "1X", Fonts.Arial9, Alignment.Left, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "######", Fonts.Arial9, Alignment.Right, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "#####", Fonts.Arial9, Alignment.Right, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "11X", Fonts.Arial9, Alignment.Left, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "26X", Fonts.Arial9, Alignment.Left, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "2X", Fonts.Arial9, Alignment.Left, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "25X", Fonts.Arial9, Alignment.Left, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            // e03 switches every field to Arial7 and DarkSlateBlue. Only the ##### and 25X fields
            // keep the flag true; in e00–e02 the 26X, 14X and mask fields also pass true.
            Rtf("e03", "1X", Fonts.Arial7, Alignment.Left, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "3X", Fonts.Arial7, Alignment.Left, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "######", Fonts.Arial7, Alignment.Right, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "#####", Fonts.Arial7, Alignment.Right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "11X", Fonts.Arial7, Alignment.Left, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "26X", Fonts.Arial7, Alignment.Left, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "14X", Fonts.Arial7, Alignment.Left, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "#### ### ##0.00", Fonts.Arial7, Alignment.Right, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "2X", Fonts.Arial7, Alignment.Left, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "25X", Fonts.Arial7, Alignment.Left, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            // The f rows use the same ten format strings as the e rows, but the numeric mask comes
            // seventh and 14X eighth, the reverse of the e rows. Code that fills these rows by
            // position has to follow this order. Flags otherwise follow e00.
            Rtf("f00", "1X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "######", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "#####", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "11X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "26X", Fonts.Arial9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "2X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "25X", Fonts.Arial9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // f01 repeats f00 exactly, in DarkSlateGray.
            Rtf("f01", "1X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "######", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "#####", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "11X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "26X", Fonts.Arial9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "2X", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "25X", Fonts.Arial9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // f02 repeats f00's order and flags but uses MediumVioletRed.
            Rtf("f02", "1X", Fonts.Arial9, Alignment.Left, false, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "######", Fonts.Arial9, Alignment.Right, false, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "#####", Fonts.Arial9, Alignment.Right, true, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "11X", Fonts.Arial9, Alignment.Left, false, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "26X", Fonts.Arial9, Alignment.Left, true, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "2X", Fonts.Arial9, Alignment.Left, false, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "25X", Fonts.Arial9, Alignment.Left, true, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            // These page-level calls come after every Rtf registration and before any row
            // formatting, and take literal numbers only.
            Rozmiar(0, 0);
            Skala(1, 95);
            // Only x04 is given to SeparatorBeforeFirstColumn, and only with false.
            SeparatorBeforeFirstColumn("x04", false);
            // For the x rows, FormatRow uses the same CourierNew10 font and DarkSlateGray colour
            // as their Rtf fields, with 5 as the third number each time. The first number is 4 for
            // x01, 0 for x02 and x03, and 1 for x04. No FormatRow call in this method targets a
            // key ending in 00 (x00, p00, P00, e00, f00).
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The second number passed to each x-row border is 3, the number of fields registered
            // for x01; the p-row borders below pass 6 for their six fields.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get identical formatting: zeros apart from the 5 shared by all x rows.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04's bottom border passes the same values as x01's (0, 3, 1, 2, 0). x02 and x03 get
            // no borders.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // Every p row is formatted with CourierNew12 and Black, even though its Rtf fields use
            // Arial fonts. The last two numbers are 2, 2 for p01, p05, p21 and p22 and 3, 5 for
            // p02–p04. The first number is 0 for p01, 2 for p21 and 1 for the rest.
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p01's top border passes 0 as its second number, while every other p-row border
            // passes 6.
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 6, 1, 2, 0, KnownColor.Black);
            // p02's borders pass 1 as the third number, where p03 and p04 pass 2. Its bottom
            // border ends with 2 rather than 3.
            TopBorder("p02", 0, 6, 1, 4, KnownColor.Black);
            BottomBorder("p02", 0, 6, 1, 4, 2, KnownColor.Black);
            // p03 and p04 get identical top and bottom border calls.
            TopBorder("p03", 0, 6, 2, 4, KnownColor.Black);
            BottomBorder("p03", 0, 6, 2, 4, 3, KnownColor.Black);
            TopBorder("p04", 0, 6, 2, 4, KnownColor.Black);
            BottomBorder("p04", 0, 6, 2, 4, 3, KnownColor.Black);
            // p05 gets only a bottom border, and it is the only border call here whose first
            // number is not 0 (5 to 6).
            BottomBorder("p05", 5, 6, 2, 2, 0, KnownColor.Black);
            // p21 and p22 get identical top and bottom borders, with every number equal to p05's
            // except the first.
            TopBorder("p21", 0, 6, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 6, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 6, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 6, 2, 2, 0, KnownColor.Black);
            // The P rows are formatted with zeros except for a first number of 1 on P02–P04. With
            // no border calls, they keep the same fields as p01–p04 but none of the p-row spacing
            // or borders.
            FormatRow("P01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P02", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P03", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P04", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // The e rows are formatted with zeros in CourierNew12 Black. Their Rtf fields keep
            // their own Arial fonts and DarkRed, DeepPink or DarkSlateBlue colours, and no e row
            // gets a border.
            FormatRow("e01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("e02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("e03", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // f01 and f02 get the same all-zero formatting as the e rows; f00 and e00 get none.
            FormatRow("f01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("f02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
        }
    }
}
