/*
 * Init overrides ReportBase.Init and builds this report's layout. It first calls base.Rtf once for
 * each of the row keys p21 and p00 to p06, across the four column keys 17X, 3X, 40X and 10X,
 * giving each cell a font, an alignment, a flag and three colours. It then sets the page-level
 * values with Rozmiar, MarginesInit and Skala. Last, it applies row formatting and top and bottom
 * borders to every row key except p00.
 */
namespace QualaTro.Report.M1.KratyWysylki
{
    using QualaTro.Algor;
    using Microsoft.CSharp.RuntimeBinder;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    public partial class BPRR06DRUK5 : ReportBase
    {
        /// <summary>
        /// Reads no input and returns nothing. Its whole effect comes from a fixed sequence of
        /// calls into the base class and this class.
        /// </summary>
        public override void Init()
        {
            // Across p21 and p01 to p03, the boolean argument is true only on the 10X column. p00
            // passes true on all four columns, and p04 to p06 never pass true.
            base.Rtf("p21", "17X", Fonts.Verdana11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "3X", Fonts.Verdana11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "40X", Fonts.Verdana11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "10X", Fonts.Verdana11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 repeats the p21 layout with three changes: red in the first two colour
            // arguments, true on every column, and the 10X cell right-aligned instead of left.
            base.Rtf("p00", "17X", Fonts.Verdana11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "3X", Fonts.Verdana11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "40X", Fonts.Verdana11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "10X", Fonts.Verdana11, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 right-aligns the first three columns and centres 10X, all in Verdana11.
            base.Rtf("p01", "17X", Fonts.Verdana11, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "3X", Fonts.Verdana11, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "40X", Fonts.Verdana11, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "10X", Fonts.Verdana11, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 and p03 register identical styles: Verdana10 centred on every column.
            base.Rtf("p02", "17X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "3X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "40X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "10X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "17X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "3X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "40X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "10X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From p04 on, the fonts differ within a row. In p04 every column is centred
            // Verdana10Bold except 40X, which is right-aligned Verdana11.
            base.Rtf("p04", "17X", Fonts.Verdana10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p04", "3X", Fonts.Verdana10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p04", "40X", Fonts.Verdana11, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p04", "10X", Fonts.Verdana10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05 makes 3X and 40X right-aligned Verdana11Bold. Its 17X cell stays centred
            // Verdana10Bold and its 10X cell is centred Verdana11.
            base.Rtf("p05", "17X", Fonts.Verdana10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p05", "3X", Fonts.Verdana11Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p05", "40X", Fonts.Verdana11Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p05", "10X", Fonts.Verdana11, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p06 differs from p05 in three cells: 3X is centred Verdana10Bold, 40X is
            // right-aligned plain Verdana10, and 10X is centred Verdana11.
            base.Rtf("p06", "17X", Fonts.Verdana10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p06", "3X", Fonts.Verdana10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p06", "40X", Fonts.Verdana10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p06", "10X", Fonts.Verdana11, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The page-level calls come after every cell style has been registered. Rozmiar gets
            // zero for both arguments and Skala gets 100 for both.
            this.Rozmiar(0, 0);
            base.MarginesInit(0, 5, 5, 2);
            this.Skala(100, 100);
            // Only p04, p05 and p06 are passed to SeparatorBeforeFirstColumn in this method, each
            // with false.
            base.SeparatorBeforeFirstColumn("p04", false);
            base.SeparatorBeforeFirstColumn("p05", false);
            base.SeparatorBeforeFirstColumn("p06", false);
            // FormatRow is called once for each row key except p00, so p00 gets cell styles but no
            // row format or borders here. The first integer varies by row (4, 0, 2, 1, then 0 for
            // p04 to p06). p21 is the only row whose last two integers are 2, 2 rather than 3, 3.
            // Every row uses black CourierNew12.
            this.FormatRow("p21", 4, 0, 1, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p01", 0, 0, 1, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 2, 0, 1, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p03", 1, 0, 1, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p04", 0, 0, 1, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p05", 0, 0, 1, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p06", 0, 0, 1, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // Each row from FormatRow gets a TopBorder and BottomBorder pair with the same leading
            // arguments. BottomBorder takes one extra argument, which is 0 in every call. As in
            // FormatRow, p21 passes 2 where the other rows pass 3.
            this.TopBorder("p21", 0, 4, 1, 2, KnownColor.Black);
            this.BottomBorder("p21", 0, 4, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p01", 0, 4, 1, 3, KnownColor.Black);
            this.BottomBorder("p01", 0, 4, 1, 3, 0, KnownColor.Black);
            this.TopBorder("p02", 0, 4, 1, 3, KnownColor.Black);
            this.BottomBorder("p02", 0, 4, 1, 3, 0, KnownColor.Black);
            this.TopBorder("p03", 0, 4, 1, 3, KnownColor.Black);
            this.BottomBorder("p03", 0, 4, 1, 3, 0, KnownColor.Black);
            // For p04 to p06 the second integer falls from 4 to 0. These are the same three rows
            // singled out by SeparatorBeforeFirstColumn above.
            this.TopBorder("p04", 0, 0, 1, 3, KnownColor.Black);
            this.BottomBorder("p04", 0, 0, 1, 3, 0, KnownColor.Black);
            this.TopBorder("p05", 0, 0, 1, 3, KnownColor.Black);
            this.BottomBorder("p05", 0, 0, 1, 3, 0, KnownColor.Black);
            this.TopBorder("p06", 0, 0, 1, 3, KnownColor.Black);
            this.BottomBorder("p06", 0, 0, 1, 3, 0, KnownColor.Black);
        }
    }
}
