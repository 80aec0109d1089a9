/*
 * KwitWagowy's Init builds the whole print layout in one pass. It first registers seven cell
 * formats for each of six row keys (p21, p22, p00, p01, p02, p03) through Rtf. It then sets page
 * size, margins and scale, and finally applies row settings and top and bottom borders by the same
 * key strings. Init reads no instance state: the id and kwit fields, both starting at -1, and the
 * overridable TileNo are not touched here.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
    /// <summary>
    /// Kwit wagowy
    /// </summary>
    public abstract partial class KwitWagowy : ReportBase
    {
        /// <summary>
        /// Numer
        /// </summary>
        protected virtual string TileNo { get; } = "numer";

        /// <summary>
        /// Kwit id
        /// </summary>
        private long id = -1;
        /// <summary>
        /// Numer Kwitu
        /// </summary>
        private dynamic kwit = -1;

        /// <summary>
        /// WydrukWagi
        /// </summary>
        protected KwitWagowy() { }

        /// <summary>
        /// Init
        /// </summary>
        public override void Init()
        {
            // Rows p21 and p22 register the same seven widths, 3X, 40X, 10X, 12X, 12X, 10X, 10X,
            // all in left-aligned black Tahoma9 on white. They differ only in their FormatRow and
            // top border settings below.
            Rtf("p21", "3X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "40X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Within p21, and likewise within p22, p01, p02 and p03, only the seventh call passes
            // true for the boolean argument; the first six pass false.
            Rtf("p21", "10X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "40X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 stands apart. Every one of its seven calls passes true and uses red for both
            // colour arguments. All cells are right-aligned except the fourth, which is
            // left-aligned, and its last width is 12X rather than 10X. p00 gets no FormatRow or
            // border call in this method.
            Rtf("p00", "3X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "40X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p01", "3X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The second p01 cell uses the mask 40Y, where every other key uses 40X at this
            // position, and it is right-aligned.
            Rtf("p01", "40Y", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last four p01 cells switch from width codes to the numeric mask "## ### ##0." in
            // Tahoma9Bold, all left-aligned.
            Rtf("p01", "## ### ##0.", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "## ### ##0.", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "## ### ##0.", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "## ### ##0.", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 and p03 share one cell set: a centred first cell, a right-aligned Arial9Italic
            // second cell and a bold third cell. Four numeric-mask cells follow; the first of them
            // is centred and the second alone uses CourierNew9Bold.
            Rtf("p02", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "40X", Fonts.Arial9Italic, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "## ### ##0.", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "## ### ##0.", Fonts.CourierNew9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "## ### ##0.", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "## ### ##0.", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 repeats the p02 cells exactly; the two keys differ only in their bottom border
            // below.
            Rtf("p03", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "40X", Fonts.Arial9Italic, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "## ### ##0.", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "## ### ##0.", Fonts.CourierNew9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "## ### ##0.", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "## ### ##0.", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Page setup comes after all cell formats and before the row formats. Rozmiar gets
            // zeros for both arguments, MarginesInit sets the same value 2 on all four sides, and
            // Skala gets 100 for both arguments.
            Rozmiar(0, 0);
            MarginesInit(2, 2, 2, 2);
            Skala(100, 100);
            // FormatRow is called for five of the six keys, all with CourierNew12, black and the
            // same trailing 0, 0, 3, 3 arguments. p21 alone passes 2 as its second argument where
            // the other four pass 1, and p00 is left out.
            FormatRow("p21", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // Each of those five keys gets one TopBorder and one BottomBorder call with matching
            // 1, 3 arguments and black; only the third argument varies. For tops it is 7 for p21,
            // 10 for p22 and 0 for the rest.
            TopBorder("p21", 0, 7, 1, 3, KnownColor.Black);
            // For bottoms the third argument is 7 for p21, p22 and p02 and 0 for p01 and p03.
            // Bottom calls also carry an extra 0 before the colour.
            BottomBorder("p21", 0, 7, 1, 3, 0, KnownColor.Black);
            TopBorder("p22", 0, 10, 1, 3, KnownColor.Black);
            BottomBorder("p22", 0, 7, 1, 3, 0, KnownColor.Black);
            TopBorder("p01", 0, 0, 1, 3, KnownColor.Black);
            BottomBorder("p01", 0, 0, 1, 3, 0, KnownColor.Black);
            TopBorder("p02", 0, 0, 1, 3, KnownColor.Black);
            BottomBorder("p02", 0, 7, 1, 3, 0, KnownColor.Black);
            TopBorder("p03", 0, 0, 1, 3, KnownColor.Black);
            BottomBorder("p03", 0, 0, 1, 3, 0, KnownColor.Black);
        }
    }
}
