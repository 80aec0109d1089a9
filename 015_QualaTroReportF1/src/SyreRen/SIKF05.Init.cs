/*
 * Builds the layout of the SIKF05 report by calling a fixed series of layout helpers with literal
 * arguments, all keyed by short row names such as x01, p03 or P11. First, each Rtf call adds one
 * column spec to a row key: a pattern, a font, an alignment, a flag, and three colors. Then
 * Rozmiar, Skala, SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder act on those
 * same keys. The x keys form a three-column block in Tahoma and DarkSlateGray, the c01 key has two
 * columns, and the p and P keys each take eight columns in Arial with black colors.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.SyreRen
{
    public partial class SIKF05 : ReportBase
    {
        /// <summary>
        /// Takes no arguments and reads no input, so the layout depends only on the literals below.
        /// Every key passed to a later FormatRow, TopBorder or BottomBorder call already has Rtf
        /// columns above it. The keys x00, p00 and P00 get columns but no row formatting or border
        /// calls at all. Lowercase p and uppercase P keys are written as distinct strings
        /// throughout.
        /// </summary>
        public override void Init()
        {
            // Every x key gets three columns in the same spec order, 37X, 5X and 43X, all in
            // Tahoma10 with DarkSlateGray, DarkSlateGray and White. Between x00 and x04, only the
            // alignment and the flag change. The five x keys match position for position, so a
            // column added to one of them leaves the others one column short.
            Rtf("x00","37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);//Pozycja
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);//Indeks
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);//Ilość

            // x01 uses Justify in all three positions. It is the only x key that receives a
            // TopBorder below, as well as a FormatRow whose first value is 4.
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x02 mixes three alignments (Right, Justify, Center) across its three columns. Apart
            // from the third column's alignment, x03 below is identical to it.
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x04 is the only x key whose columns pass false for the flag; x00 to x03 pass true in
            // every position. x04 is also one of the two keys later given
            // SeparatorBeforeFirstColumn.
            Rtf("x04","37X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04","5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04","43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p00 registers eight centered Arial9 columns whose widths run 10, 15, 12, 14, 8, 4,
            // 10, 10. This set differs from the 10, 19, 14, 16, 10, 4 pattern that most later p
            // keys share. P00 at the bottom repeats these eight calls exactly.
            Rtf("p00", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p21 and p22 register identical column lists, all Justify and flagged true, ending in
            // two 12X columns. They are set apart only by their FormatRow first value (2 versus 1)
            // and by their border values further down.
            Rtf("p21", "10X", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "19X", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "10X", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "19X", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p01 puts the Ayyyy-MM-dd pattern in positions one and five, where p02 uses 10X, and
            // ends with two numeric patterns with two fixed decimals. The seventh column passes
            // false and the eighth passes true. That false-then-true pairing on the two numeric
            // columns recurs in every p and P key that has them.
            Rtf("p01", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "19X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "16X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p11 matches p01 call for call. Its FormatRow values (0,0,0,2,2), its TopBorder
            // values (0,0,0,2) and its BottomBorder values (0,8,0,2,0) are also the same as p01's.
            // As written, the two keys are styled alike.
            Rtf("p11", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "19X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "16X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 keeps p21's first six widths but replaces the two trailing 12X columns with the
            // numeric pattern. Its text columns are in regular Arial9, while its numeric columns
            // are in Arial9Bold.
            Rtf("p02", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "19X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "16X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03 is bold throughout and passes false for every column except the last. Its second
            // spec, 61Y, is the only spec in this method ending in Y; P03 uses 61X in the same
            // position. Its sixth column passes false, while P03's passes true.
            Rtf("p03", "10X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "61Y", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "14X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "16X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04 is bold throughout and flags every column true except the seventh. P04 further
            // down repeats these eight calls exactly; the two keys differ only in their FormatRow
            // and border values.
            Rtf("p04", "10X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "19X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "14X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "16X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "10X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p05 is the same as p02 except that its two numeric columns use regular Arial9
            // instead of Arial9Bold.
            Rtf("p05", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "19X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "16X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "####### ### ##0.00", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "####### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p10 has the same fonts and flags as p03 but widens its second spec to 95X. It also
            // gets the largest fourth FormatRow value (8) and the largest fourth TopBorder value
            // (10) among the p and P keys.
            Rtf("p10", "10X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "95X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "14X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "16X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "10X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "4X", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p19 and p20 register the same eight columns except for the sixth, 4X, which passes
            // false here and true in p20. Their BottomBorder calls differ only in the last value
            // (2 for p19, 0 for p20).
            Rtf("p19", "10X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "19X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "14X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "16X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "10X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "4X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "####### ### ##0.00", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p19", "####### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p20", "10X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "19X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "14X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "16X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "10X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "####### ### ##0.00", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "####### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p30 repeats p20's widths, alignments and flags but uses Arial9Bold in every column.
            // Its FormatRow and border values are also identical to p20's.
            Rtf("p30", "10X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "19X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "14X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "16X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "10X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "4X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("P00", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "15X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "8X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P01 and P11 match each other call for call. They differ from p01 and p11 only in
            // using regular Arial9 for the two numeric columns.
            Rtf("P01", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "19X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "16X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "####### ### ##0.00", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "####### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("P11", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "19X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "16X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "Ayyyy-MM-dd", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "####### ### ##0.00", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "####### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P03 matches p03 except for the 61X spec in position two and the true flag on the
            // sixth column. Its FormatRow and border values are also smaller than p03's.
            Rtf("P03", "10X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "61X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "14X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "16X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "10X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "4X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("P04", "10X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "19X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "14X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "16X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "10X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "4X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "####### ### ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // c01 has only two columns, both with the flag false. Its first column is the only one
            // in this method aligned Left, and the second uses CourierNew9Bold.
            Rtf("c01", "12X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("c01", "94X", Fonts.CourierNew9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//Nazwa firmy

            // Rozmiar and Skala are each called once with literal pairs, after every column is
            // registered and before any row gets formatting or borders.
            Rozmiar(0, 0);
            Skala(100, 100);
            // Only two keys, x04 and c01, receive SeparatorBeforeFirstColumn, and both pass false.
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow takes a key, five integers, a font and a color. All x rows use
            // CourierNew10 in DarkSlateGray, matching their column colors, and every x row has 5
            // as the third value. x01's top and bottom borders bracket that row, and x04's
            // BottomBorder repeats x01's bottom values (0,3,1,2,0).
            FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
            BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
            
            // x02 and x03 get identical FormatRow arguments and no border calls; x00 gets neither.
            FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);

            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            
            BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);

            SeparatorBeforeFirstColumn("c01", false);
            // c01 uses CourierNew9 in Black. Its TopBorder and BottomBorder values are all zero
            // apart from the fourth value, which is 2.
            FormatRow("c01",0,0,0,2,2,Fonts.CourierNew9,KnownColor.Black);
            TopBorder("c01",0,0,0,2,KnownColor.Black);
            BottomBorder("c01",0,0,0,2,0,KnownColor.Black);
            // All p and P FormatRow calls use CourierNew12 in Black, with zero as the second and
            // third values. Only the first, fourth and fifth values vary. For example, p02 is the
            // only key here with a fourth value of 1, and p10 the only one with 8.
            FormatRow("p21",2,0,0,2,1,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p22",1,0,0,2,1,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p01",0,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p02",1,0,0,1,0,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p03",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p04",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p05",2,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);            
            FormatRow("p10",0,0,0,8,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p11",0,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p19",1,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p20",1,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p30",1,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("P01",0,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("P03",0,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("P04",0,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("P11",0,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);  
            
            // TopBorder takes four integers and BottomBorder five. Each of the sixteen keys given
            // FormatRow above gets exactly one call of each, and the second value here is always
            // either 0 or 8.
            TopBorder("p01",0,0,0,2,KnownColor.Black);
            BottomBorder("p01",0,8,0,2,0,KnownColor.Black);
            TopBorder("p02",0,8,1,1,KnownColor.Black);
            BottomBorder("p02",0,8,1,0,1,KnownColor.Black);
            TopBorder("p03",0,8,1,2,KnownColor.Black);
            BottomBorder("p03",0,8,1,2,0,KnownColor.Black);
            // p04 is the only key here whose third border value is 2 on both its top and bottom;
            // p02 and p03 use 1 in that place.
            TopBorder("p04",0,8,2,2,KnownColor.Black);
            BottomBorder("p04",0,8,2,2,0,KnownColor.Black);
            // p05's top border is all zeros, and its bottom border is the only one in this method
            // ending in 15.
            TopBorder("p05",0,0,0,0,KnownColor.Black);
            BottomBorder("p05",0,8,0,0,15,KnownColor.Black);
            TopBorder("p10",0,8,0,10,KnownColor.Black);
            BottomBorder("p10",0,8,0,2,0,KnownColor.Black);
            // p21 puts 8 in its top border's second value and 0 in its bottom; p22 does the
            // reverse. Across the pair, only the outer edges carry that value.
            TopBorder("p21",0,8,0,2,KnownColor.Black);
            BottomBorder("p21",0,0,0,2,0,KnownColor.Black);
            TopBorder("p22",0,0,0,2,KnownColor.Black);
            BottomBorder("p22",0,8,0,2,0,KnownColor.Black);
            TopBorder("p11",0,0,0,2,KnownColor.Black);
            BottomBorder("p11",0,8,0,2,0,KnownColor.Black);
            // p19, p20 and p30 share an all-zero top border and the same bottom values, except
            // that p19 ends in 2 and the other two end in 0.
            TopBorder("p19",0,0,0,0,KnownColor.Black);
            BottomBorder("p19",0,8,1,0,2,KnownColor.Black);
            TopBorder("p20",0,0,0,0,KnownColor.Black);
            BottomBorder("p20",0,8,1,0,0,KnownColor.Black);
            TopBorder("p30",0,0,0,0,KnownColor.Black);
            BottomBorder("p30",0,8,1,0,0,KnownColor.Black);
            TopBorder("P01",0,0,0,2,KnownColor.Black);
            BottomBorder("P01",0,8,0,2,0,KnownColor.Black);
            TopBorder("P11",0,0,0,2,KnownColor.Black);
            BottomBorder("P11",0,8,0,2,0,KnownColor.Black);
            // P03 and P04 get identical border values (0,8,1,0 on top, 0,8,1,0,0 on the bottom),
            // unlike p03 and p04, whose third and fourth values differ.
            TopBorder("P03",0,8,1,0,KnownColor.Black);
            BottomBorder("P03",0,8,1,0,0,KnownColor.Black);
            TopBorder("P04",0,8,1,0,KnownColor.Black);
            BottomBorder("P04",0,8,1,0,0,KnownColor.Black);

        }
    }
}
