/*
 * Sets up the whole layout of the BMR02DRU3 report from constants alone, with no data read. A long
 * run of Rtf calls comes first, one call per column, each tagged with a row key string: x00 to x04
 * each get three columns in CourierNew10 and DarkSlateGray, p00 to p08 get twelve columns each
 * except p06 with eleven, and p31 gets one. Page-wide calls and per-row FormatRow, TopBorder,
 * BottomBorder and SeparatorBeforeFirstColumn calls follow, naming the same keys. Renaming or
 * adding a row key therefore means changing it both in its Rtf calls and in these later calls.
 */
namespace QualaTro.Report.M1.MgKosztorys {
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;

    using QualaTro.Algor;

    public partial class BMR02DRU3 : ReportBase {

        /// <summary>
        /// Overrides the ReportBase hook and only calls inherited members. Within each key, the Rtf
        /// calls are listed in column order, so inserting, removing or reordering a call shifts
        /// every later column of that row. In every Rtf call here the first two KnownColor
        /// arguments are equal and the third is White; p04 and the DarkGray rows differ from their
        /// neighbours only through those first two colours.
        /// </summary>
        public override void Init() {

            // The x rows all use the same three specs, "37X", "5X" and "43X", in that order. Only
            // the alignments and the boolean change from row to row, so the three columns line up
            // vertically across x00 to x04.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 centres all three columns, while x00 left-aligns them. Of the x rows, x01 is
            // also the only one given both a TopBorder and a BottomBorder further down.
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // From x02 on, the middle "5X" column stays centred, while the outer columns'
            // alignment changes from row to row: right and left in x02, right and right in x03,
            // and right, left, left in x04.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x row whose Rtf calls pass false for the boolean argument. It is
            // also the only x row given a SeparatorBeforeFirstColumn call and a BottomBorder
            // without a TopBorder.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p00 is declared in two runs: four columns here, then eight more below, twelve in
            // all. p00 gets no FormatRow or border calls, only SeparatorBeforeFirstColumn.
            Rtf("p00", "4X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "22X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Second run of p00 columns. The specs here add up to 9+8+8+10+8+8+10+7 = 68, against
            // 4+13+13+22 = 52 for the first run.
            Rtf("p00", "9X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 and p02 share the same twelve specs, 7,7,9,24 followed by eight 7s, and are all
            // centred. They differ in the boolean: p02 passes true throughout, while p01 passes
            // false at positions 2, 3, 6, 7, 9 and 10.
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Verdana8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "24X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Same spec list as p01. Apart from the boolean, p02 differs only in the first
            // FormatRow argument below, 1 instead of 2; its TopBorder and BottomBorder arguments
            // match p01.
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "24X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03, p04 and p05 share the same first four specs, 7X, 17Z, 17Z and 25Z. Each then
            // has a fifth column and seven numeric columns using braced format strings. The three
            // rows differ mainly in the fifth column and in their colours.
            Rtf("p03", "7X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "17Z", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "17Z", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "25Z", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fifth p03 column takes a date pattern rather than the text spec that p04 and p05
            // use in this position.
            Rtf("p03", "Ayyyy-MM-dd", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The braced strings have three semicolon-separated parts. In the first four numeric
            // columns the second part repeats the first with no leading minus sign, whereas the
            // last three columns, starting two lines below, use "-# ### ##0.00" there. The same
            // split recurs in p04, p05, p07 and p08.
            Rtf("p03", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{# ### ##0.00;-# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{# ### ##0.00;-# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{# ### ##0.00;-# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04 repeats p03's columns except the fifth, which is a centred "7X" instead of the
            // date pattern. Like p03 and p05 through p08, it gets FormatRow, TopBorder and
            // BottomBorder calls.
            Rtf("p04", "7X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "17Z", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "17Z", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "25Z", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the only column in the method with Red as its colour. It is p04's fifth
            // numeric column, the first of the three whose format keeps a minus sign. Its
            // neighbours in the row are Black.
            Rtf("p04", "{# ### ##0.00;-# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p04", "{# ### ##0.00;-# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{# ### ##0.00;-# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p05 mirrors p04's layout, but every column uses DarkGray and the fifth column is
            // left-aligned rather than centred.
            Rtf("p05", "7X", Fonts.Verdana8, Alignment.Left, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p05", "17Z", Fonts.Verdana8, Alignment.Left, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p05", "17Z", Fonts.Verdana8, Alignment.Left, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p05", "25Z", Fonts.Verdana8, Alignment.Left, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p05", "7X", Fonts.Verdana8, Alignment.Left, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p05", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p05", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p05", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p05", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p05", "{# ### ##0.00;-# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p05", "{# ### ##0.00;-# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p05", "{# ### ##0.00;-# ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);

            // p06 is the only p row with eleven entries and the only one using Verdana7. Its third
            // spec, "54Z", replaces the separate 17Z/17Z/25Z-style columns found in p03 to p05,
            // and it is followed by eight centred "7X" columns.
            Rtf("p06", "7X", Fonts.Verdana7, Alignment.Left, false, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p06", "9X", Fonts.Verdana7, Alignment.Left, false, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            // Right-aligned, unlike the left-aligned first two columns of this row. This is the
            // only p06 column before the run of 7X columns that passes true.
            Rtf("p06", "54Z", Fonts.Verdana7, Alignment.Right, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p06", "7X", Fonts.Verdana7, Alignment.Center, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p06", "7X", Fonts.Verdana7, Alignment.Center, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p06", "7X", Fonts.Verdana7, Alignment.Center, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p06", "7X", Fonts.Verdana7, Alignment.Center, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p06", "7X", Fonts.Verdana7, Alignment.Center, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p06", "7X", Fonts.Verdana7, Alignment.Center, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p06", "7X", Fonts.Verdana7, Alignment.Center, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);
            Rtf("p06", "7X", Fonts.Verdana7, Alignment.Center, true, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);

            // p07 and p08 use Verdana8Bold throughout, on the same first four specs as p03. Their
            // fifth column is a right-aligned "7X".
            Rtf("p07", "7X", Fonts.Verdana8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "17Z", Fonts.Verdana8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "17Z", Fonts.Verdana8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "25Z", Fonts.Verdana8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "7X", Fonts.Verdana8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p07, the third part of some formats is a single space (" }") and in others it is
            // empty ("}"). The empty form appears only on the numeric columns that pass true, the
            // fourth and the sixth. The last column also passes true but keeps the space.
            Rtf("p07", "{# ### ##0.00;# ### ##0.00; }", Fonts.Verdana8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{# ### ##0.00;# ### ##0.00; }", Fonts.Verdana8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{# ### ##0.00;# ### ##0.00;}", Fonts.Verdana8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{# ### ##0.00;# ### ##0.00; }", Fonts.Verdana8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{# ### ##0.00;-# ### ##0.00; }", Fonts.Verdana8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{# ### ##0.00;-# ### ##0.00;}", Fonts.Verdana8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{# ### ##0.00;-# ### ##0.00; }", Fonts.Verdana8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p08 matches p07's specs except that every numeric format ends with the space form.
            // Only its last column passes true.
            Rtf("p08", "7X", Fonts.Verdana8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "17Z", Fonts.Verdana8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "17Z", Fonts.Verdana8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "25Z", Fonts.Verdana8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "7X", Fonts.Verdana8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{# ### ##0.00;# ### ##0.00; }", Fonts.Verdana8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{# ### ##0.00;# ### ##0.00; }", Fonts.Verdana8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{# ### ##0.00;# ### ##0.00; }", Fonts.Verdana8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{# ### ##0.00;# ### ##0.00; }", Fonts.Verdana8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{# ### ##0.00;-# ### ##0.00; }", Fonts.Verdana8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{# ### ##0.00;-# ### ##0.00; }", Fonts.Verdana8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{# ### ##0.00;-# ### ##0.00; }", Fonts.Verdana8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p31 has one column, in DarkGray. Like p00, it receives only a
            // SeparatorBeforeFirstColumn call and no FormatRow or border calls.
            Rtf("p31", "7X", Fonts.Verdana8, Alignment.Left, false, KnownColor.DarkGray, KnownColor.DarkGray, KnownColor.White);

            // Page-level settings are applied once, after all column definitions. The argument
            // values are passed through unchanged to ReportBase.
            MarginesInit(1, 5, 5, 1);
            Orientacja(true);
            Skala(1, 100);
            // SeparatorBeforeFirstColumn is called with false for exactly three keys: x04 here,
            // and p00 and p31 below.
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow is given the row key, five numbers, a font and a colour. For the x rows
            // the font is CourierNew10 and the colour is DarkSlateGray, the same values their Rtf
            // columns use.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x01 is the only x row with a TopBorder. It shares its BottomBorder arguments,
            // 0,3,1,2,0, with x04.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get identical FormatRow arguments (0,0,5,0,0) and no border calls.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 differs from x02 and x03 in the first and last FormatRow numbers (1 and 2
            // instead of 0). It then gets the same BottomBorder as x01.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("p31", false);
            // From p01 on, FormatRow passes CourierNew12 and Black, even though the Rtf columns of
            // these rows use Verdana faces and, for p05 and p06, DarkGray.
            FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // p01 and p02 pass 2 as the third TopBorder and BottomBorder argument. p03 to p08 pass
            // 0 there, with all other border arguments unchanged.
            TopBorder("p01", 0, 12, 2, 3, KnownColor.Black);
            BottomBorder("p01", 0, 12, 2, 3, 0, KnownColor.Black);

            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 12, 2, 3, KnownColor.Black);
            BottomBorder("p02", 0, 12, 2, 3, 0, KnownColor.Black);

            // p03 through p08 each get the same three calls with identical numbers:
            // FormatRow(1,0,0,3,3), TopBorder(0,12,0,3) and BottomBorder(0,12,0,3,0). A change
            // meant for one of these rows has to be made in that row's block only.
            FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p03", 0, 12, 0, 3, KnownColor.Black);
            BottomBorder("p03", 0, 12, 0, 3, 0, KnownColor.Black);

            FormatRow("p04", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p04", 0, 12, 0, 3, KnownColor.Black);
            BottomBorder("p04", 0, 12, 0, 3, 0, KnownColor.Black);

            FormatRow("p05", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p05", 0, 12, 0, 3, KnownColor.Black);
            BottomBorder("p05", 0, 12, 0, 3, 0, KnownColor.Black);

            FormatRow("p06", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p06", 0, 12, 0, 3, KnownColor.Black);
            BottomBorder("p06", 0, 12, 0, 3, 0, KnownColor.Black);

            FormatRow("p07", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p07", 0, 12, 0, 3, KnownColor.Black);
            BottomBorder("p07", 0, 12, 0, 3, 0, KnownColor.Black);

            // Last block of row setup. p00 and p31 are not listed here, so whatever FormatRow and
            // the border calls do is not applied to those two rows.
            FormatRow("p08", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p08", 0, 12, 0, 3, KnownColor.Black);
            BottomBorder("p08", 0, 12, 0, 3, 0, KnownColor.Black);
        }
    }
}
