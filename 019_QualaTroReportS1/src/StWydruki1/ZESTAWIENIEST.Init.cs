/*
 * Builds the whole layout of the ZESTAWIENIEST report in one Init override, and keeps no state of
 * its own: everything goes to ReportBase through inherited calls. First it registers cells with
 * Rtf, one call per cell, grouped by a row key passed as the first argument (x00–x04, p00–p09,
 * t00–t01, r00–r02, d00–d02). Then it sets page-level values. Last it applies per-row FormatRow,
 * TopBorder, BottomBorder and SeparatorBeforeFirstColumn calls. Every Rtf call comes before all of
 * those, so each key they name already has its cells registered.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki1
{
    public partial class ZESTAWIENIEST : ReportBase
    {
        /// <summary>
        /// Takes no input and reads no fields: every argument below is a literal, so each run
        /// issues exactly the same sequence of calls.
        /// </summary>
        public override void Init()
        {
            // The x00–x04 keys each get three cells, always with the specs 37X, 5X and 34X in that
            // order. All use CourierNew10 and the colours DarkSlateGray, DarkSlateGray, White, so
            // between these rows only the alignment and the boolean differ.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.CenterHorizontal, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.CenterHorizontal, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "34X", Fonts.CourierNew10, Alignment.CenterHorizontal, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Every x01 cell is right-aligned. x01 is also the only x row given both a top and a
            // bottom border further down.
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "34X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 mixes three alignments (Justify, Right, CenterHorizontal), while x03 below
            // repeats Justify in its first and third cells.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "34X", Fonts.CourierNew10, Alignment.CenterHorizontal, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "34X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x row whose boolean is false in all three cells. It is also one of
            // the two keys passed to SeparatorBeforeFirstColumn, and it receives a bottom border
            // but no top border.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Justify, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.CenterHorizontal, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "34X", Fonts.CourierNew10, Alignment.CenterHorizontal, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p00 registers sixteen cells, the same count as each of p01–p09. That count is the 16
            // passed to the p rows' TopBorder and BottomBorder calls. p00 uses only
            // number-and-letter specs, and it never receives a FormatRow or border call.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "21X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "1X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 repeats a fixed lead-in that p02 copies exactly: 2X, 10X, 19X, 18X, 18X, 20X,
            // 3X, 2X. Every p01 cell is right-aligned except the first and ninth, which are
            // centred.
            Rtf("p01", "2X", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "19X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "18X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "18X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "20X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This ninth cell is the only one of p01 set in Arial7; the other fifteen use Arial8.
            Rtf("p01", "7X", Fonts.Arial7, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 keeps p01's first eight specs, but from the ninth cell on it switches to format
            // strings. These are one short numeric pattern, two Add.MM.yyyy specs, then five long
            // numeric patterns. Rows p03 through p09 all keep that split after eight lead cells.
            Rtf("p02", "2X", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "19X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "18X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "18X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "20X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Inside the braces are three semicolon-separated sections in the .NET custom numeric
            // layout (positive;negative;zero). The negative section writes its own minus sign, and
            // the third section is empty. Under .NET rules, the # after the decimal point are
            // optional digits, so 3.5 gives 3.5 and 2 gives 2.
            Rtf("p02", "{###0.##;-###0.##;}", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The two Add.MM.yyyy specs are passed as they stand. They sit side by side as cells
            // ten and eleven in p02, p03, p06, p07, p08 and p09. p04 and p05 have two 11X cells in
            // that place instead.
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last five cells of every row p02–p09 use this same long pattern, whose third
            // section is a single space. In all eight rows these five cells are Arial8 and
            // Justify, so only the boolean and the colours change. The 0.00 part writes two
            // decimal places even for whole numbers.
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 is the first row using Z-suffixed specs. From p03 through p09, cells four to six
            // are always Z specs. Cell three is a Z spec only in p03, p04 and p07, and an X spec
            // in p05, p06, p08 and p09.
            Rtf("p03", "2X", Fonts.Arial7, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the only Arial6 cell in the whole layout.
            Rtf("p03", "22Z", Fonts.Arial6, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "14Z", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "14Z", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "14Z", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03's short numeric pattern and both of its Add.MM.yyyy cells use Arial7, while its
            // five trailing numeric cells stay in Arial8.
            Rtf("p03", "{###0.##;-###0.##;}", Fonts.Arial7, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "Add.MM.yyyy", Fonts.Arial7, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "Add.MM.yyyy", Fonts.Arial7, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 colours every cell DarkGreen, and p05 does the same in DarkBlue; all other p
            // rows use Black. In both rows the boolean is false for the first nine cells and true
            // for the last seven.
            Rtf("p04", "2X", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", "30Z", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", "21Z", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", "18Z", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", "18Z", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", "3X", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", "2X", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", "6X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            // p04's two 11X cells are justified, whereas the matching p05 cells are right-aligned.
            // That is the only alignment difference between the two rows.
            Rtf("p04", "11X", Fonts.Arial8, Alignment.Justify, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", "11X", Fonts.Arial8, Alignment.Justify, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            // p05 follows p04 cell for cell apart from colour. Its third spec is 18X where p04 has
            // 30Z, and its 11X cells are right-aligned.
            Rtf("p05", "2X", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "18X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "21Z", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "18Z", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "18Z", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "2X", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "6X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            // p06 and p09 share a boolean pattern: true for the first two cells, false for cells
            // three to fourteen, and true for the last two. p06 starts with two Arial7 cells; the
            // rest are Arial8.
            Rtf("p06", "2X", Fonts.Arial7, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "9X", Fonts.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "19X", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "14Z", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "14Z", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "14Z", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "3X", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "2X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The 8X cell takes the place that holds the short numeric pattern in p02, p03, p07
            // and p08. p09 repeats this 8X spec.
            Rtf("p06", "8X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "Add.MM.yyyy", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "Add.MM.yyyy", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p07's first two cells have the boolean false and all later cells true. Its Z specs
            // in cells three to six (23Z, 16Z, 16Z, 16Z) differ from the 14Z group used by p03 and
            // p06.
            Rtf("p07", "2X", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the only Arial8Bold cell among the p rows. In the d rows Arial8Bold is used
            // more widely.
            Rtf("p07", "23Z", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "16Z", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "16Z", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "16Z", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "3X", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This shorter pattern, {#####0.00;-#####0.00;}, appears only in p07 and p08. Like the
            // other patterns it has an empty third section, and its 0.00 tail writes two decimal
            // places. Here it is right-aligned and Arial7, whereas p08's copy is Arial8.
            Rtf("p07", "{#####0.00;-#####0.00;}", Fonts.Arial7, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "Add.MM.yyyy", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "Add.MM.yyyy", Fonts.Arial7, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p08 matches p07's layout from cell four on, but uses 19X for cell three instead of
            // p07's bold 23Z. Its boolean is true in every cell.
            Rtf("p08", "2X", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "9X", Fonts.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "19X", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "16Z", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "16Z", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "16Z", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "3X", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the only other use of the short pattern, right-aligned like p07's.
            Rtf("p08", "{#####0.00;-#####0.00;}", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "Add.MM.yyyy", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "Add.MM.yyyy", Fonts.Arial7, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p09 closes the p rows. It reuses p06's boolean pattern and 8X spec, and uses 20X for
            // cell three with 16Z for cells four to six.
            Rtf("p09", "2X", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "20X", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "16Z", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "16Z", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "16Z", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "3X", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "2X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "8X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p09 is the only row whose Add.MM.yyyy cells are right-aligned; elsewhere these cells
            // are centred.
            Rtf("p09", "Add.MM.yyyy", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "Add.MM.yyyy", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // t00 and t01 each register three cells and receive no FormatRow or border call. They
            // share the 3X and 10X lead cells but end with different specs, 73X and 64Y.
            Rtf("t00", "3X", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("t00", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("t00", "73X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("t01", "3X", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("t01", "10X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In t01 only this third cell has the boolean true; its first two are false.
            Rtf("t01", "64Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The r00–r02 keys each have three cells, starting 16X and 8X. r00 ends with 8X, while
            // r01 and r02 end with 7Y. Only r01 is later given FormatRow and a top border.
            Rtf("r00", "16X", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r01", "16X", Fonts.Arial8, Alignment.CenterHorizontal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r01", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r01", "7Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // r02 repeats t01's boolean pattern: false, false, true.
            Rtf("r02", "16X", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r02", "8X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r02", "7Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The d00–d02 keys each register twelve cells as six pairs, and the 12 in their border
            // calls matches this count. Each pair is a number-and-letter spec followed by a cell
            // whose spec is "". In d00 and d02 the spec cell has the boolean false and the "" cell
            // true.
            Rtf("d00", "24X", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Every "" cell in the d rows is left-aligned, while its partner spec cell is centred
            // in d00 and d01 and justified in d02.
            Rtf("d00", "", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "27X", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "24X", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "23X", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "23X", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "22X", Fonts.Arial8, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // d01 sets the boolean false in all twelve cells and uses Arial8Bold for every spec
            // cell. Among its "" cells, only the first and fifth are bold. Its specs are 25X, 28X,
            // 24X, 23X, 23X, 23X.
            Rtf("d01", "25X", Fonts.Arial8Bold, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "28X", Fonts.Arial8Bold, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "24X", Fonts.Arial8Bold, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "23X", Fonts.Arial8Bold, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "23X", Fonts.Arial8Bold, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "23X", Fonts.Arial8Bold, Alignment.CenterHorizontal, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // d02 reuses d01's specs exactly but justifies them. d00's specs differ slightly: 24X,
            // 27X, 24X, 23X, 23X, 22X.
            Rtf("d02", "25X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d02", "", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d02", "28X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d02", "", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d02", "24X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d02", "", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d02", "23X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d02", "", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d02", "23X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d02", "", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d02", "23X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d02", "", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Rozmiar and Skala are called through this, so an override in this class would be
            // used. MarginesInit and Orientacja go through base, which reaches ReportBase's
            // implementation even if ZESTAWIENIEST overrides them. All four get fixed literals, so
            // every run gets identical settings.
            this.Rozmiar(100, 0);
            base.MarginesInit(0, 5, 5, 0);
            base.Orientacja(false);
            this.Skala(100, 100);
            // Only two keys ever get this call, x04 here and d01 further down, both with false.
            base.SeparatorBeforeFirstColumn("x04", false);
            // For every key that has both FormatRow and border calls, two numbers match.
            // FormatRow's fourth number equals TopBorder's last number, and its fifth equals
            // BottomBorder's fifth. Here 4 and 2 match the x01 borders that follow.
            this.FormatRow("x01", 4,0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The third argument equals the number of cells registered for that key with Rtf. That
            // is 3 for x01 and r01, 16 for every p row and 12 for d01 and d02, so adding or
            // removing a row's cells breaks that match unless these numbers follow.
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get FormatRow only, with 0 in both the fourth and fifth positions, and
            // neither has a border call.
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04's fourth number is 0 and it gets no top border. Its fifth number, 2, matches its
            // BottomBorder.
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // The second and last key passed to SeparatorBeforeFirstColumn.
            base.SeparatorBeforeFirstColumn("d01", false);
            // The p, r01 and d rows are formatted with CourierNew12 and Black, even though their
            // cells use Arial fonts and p04 and p05 have coloured cells. p01, p02, r01, d01 and
            // d02 pass 3, 3 in the fourth and fifth positions; p03–p09 pass 2, 2. The first number
            // varies by row (0, 1, 2 or 4).
            this.FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p06", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p07", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p08", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p09", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // r01 is the only row with a top border but no bottom border, and its 3 matches
            // FormatRow's fourth number above.
            this.FormatRow("r01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("r01", 0, 3, 1, 3, KnownColor.Black);
            // Each p row from p01 to p09 gets a matching TopBorder and BottomBorder pair spanning
            // 0 to 16. The pair's last width-like number is 3 for p01 and p02 and 2 from p03 on,
            // mirroring their FormatRow calls.
            this.TopBorder("p01", 0, 16, 1, 3, KnownColor.Black);
            this.BottomBorder("p01", 0, 16, 1, 3, 0, KnownColor.Black);
            this.TopBorder("p02", 0, 16, 1, 3, KnownColor.Black);
            this.BottomBorder("p02", 0, 16, 1, 3, 0, KnownColor.Black);
            // From p03 the pairs switch to 2, in line with the 2, 2 given to p03–p09 in FormatRow.
            this.TopBorder("p03", 0, 16, 1, 2, KnownColor.Black);
            this.BottomBorder("p03", 0, 16, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p04", 0, 16, 1, 2, KnownColor.Black);
            this.BottomBorder("p04", 0, 16, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p05", 0, 16, 1, 2, KnownColor.Black);
            this.BottomBorder("p05", 0, 16, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p06", 0, 16, 1, 2, KnownColor.Black);
            this.BottomBorder("p06", 0, 16, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p07", 0, 16, 1, 2, KnownColor.Black);
            this.BottomBorder("p07", 0, 16, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p08", 0, 16, 1, 2, KnownColor.Black);
            this.BottomBorder("p08", 0, 16, 1, 2, 0, KnownColor.Black);
            // p09's pair is the last of the p borders. p00 was never given FormatRow or borders,
            // so only p01–p09 appear here.
            this.TopBorder("p09", 0, 16, 1, 2, KnownColor.Black);
            this.BottomBorder("p09", 0, 16, 1, 2, 0, KnownColor.Black);
            // d01 and d02 get identical formatting: FormatRow with 1, 0, 0, 3, 3 and borders
            // spanning 0 to 12, matching their twelve cells. d00 gets neither.
            this.FormatRow("d01", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("d01", 0, 12, 1, 3, KnownColor.Black);
            this.BottomBorder("d01", 0, 12, 1, 3, 0, KnownColor.Black);
            this.FormatRow("d02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("d02", 0, 12, 1, 3, KnownColor.Black);
            // This is the last call. x00, p00, t00, t01, r00, r02 and d00 leave Init with their
            // Rtf cells registered but no FormatRow, border or separator call.
            this.BottomBorder("d02", 0, 12, 1, 3, 0, KnownColor.Black);
        }
    }
}
