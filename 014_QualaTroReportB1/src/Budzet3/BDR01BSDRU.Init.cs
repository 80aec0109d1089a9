/*
 * Builds the whole layout of one report inside the Init override. It registers cell definitions
 * for fourteen row keys through repeated Rtf calls, then sets margins and scale, and adds
 * row-level formatting and borders for some of those keys. Each Rtf call pairs a row key with a
 * size or format string, a font, an alignment, a flag and three colors, and the calls for one key
 * sit together in sequence. The method keeps no state of its own and passes only literal values.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet3
{
    public partial class BDR01BSDRU : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// All Rtf definitions come first and all row-level settings follow them, and both sets are
        /// keyed by the same row strings.
        /// </summary>
        public override void Init()
        {
            // x00 and x01 each get three cells of 37X, 5X and 43X in CourierNew10 with
            // DarkSlateGray and White colors. The two rows differ only in alignment, Left for x00
            // and Center for x01.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // From x02 on, the third cell changes from 43X to 39Z and the first cell becomes
            // right-aligned, while the middle 5X cell stays centered. x03 also right-aligns its
            // third cell.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "39Z", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "39Z", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x row whose three cells all pass false for the boolean argument; its
            // alignments are Right, Left, Left.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "39Z", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // The p rows switch to Verdana8 in Black and White and hold six cells each. In p00 the
            // leading numbers are 34, 12, three of 13 and then 6, summing to 91; p01 and p02 use
            // 34, 12, 14, 17, 17 and 10, summing to 104.
            Rtf("p00", "34X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "34X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "17X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This fifth p01 cell is the only p cell that passes false; the matching cell in p02
            // passes true.
            Rtf("p01", "17X", Fonts.Verdana8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "34X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "17X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "17X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 keeps a 34X text cell first, followed by five cells that take a braced numeric
            // pattern in place of a size code.
            Rtf("p03", "34X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The braces hold a .NET-style custom numeric pattern with three semicolon-separated
            // sections for positive, negative and zero values. The zero section is empty, so if
            // .NET formatting applies the pattern, a zero amount prints as nothing, while a value
            // such as -1234.5 takes the second section and keeps its minus sign.
            Rtf("p03", "{########## ### ##0.00;-########## ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{########## ### ##0.00;-########## ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{########## ### ##0.00;-########## ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{########## ### ##0.00;-########## ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{########## ### ##0.00;-########## ### ##0.00;}", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 repeats p03 cell for cell; the only difference is Verdana8Bold in place of
            // Verdana8.
            Rtf("p04", "34X", Fonts.Verdana8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{########## ### ##0.00;-########## ### ##0.00;}", Fonts.Verdana8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{########## ### ##0.00;-########## ### ##0.00;}", Fonts.Verdana8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{########## ### ##0.00;-########## ### ##0.00;}", Fonts.Verdana8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{########## ### ##0.00;-########## ### ##0.00;}", Fonts.Verdana8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{########## ### ##0.00;-########## ### ##0.00;}", Fonts.Verdana8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n00 and n01 hold two cells each: a left-aligned Verdana9 cell followed by a centered
            // 55Y cell in Verdana10Bold. The first cell is 24X in n00 and 22X in n01.
            Rtf("n00", "24X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "55Y", Fonts.Verdana10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "22X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "55Y", Fonts.Verdana10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // N00 and N01 repeat n00 and n01 argument for argument, under keys that differ only in
            // letter case, so an edit to one pair is not carried over to the other.
            Rtf("N00", "24X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("N00", "55Y", Fonts.Verdana10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("N01", "22X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("N01", "55Y", Fonts.Verdana10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Page-level settings come after all the cell definitions, and their numbers are
            // passed through as given.
            MarginesInit(0, 5, 5, 0);
            Skala(1, 100);
            // x04, n00, n01, N00 and N01 are the only keys given a SeparatorBeforeFirstColumn
            // call, and each of them passes false.
            SeparatorBeforeFirstColumn("x04", false);
            // Among the x rows, only x01 through x04 get FormatRow, all with CourierNew10 and
            // DarkSlateGray; x00 receives no row-level call.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x01 gets both a top and a bottom border, while x04 gets only a bottom one. Both
            // bottom-border calls pass 0, 3, 1, 2, 0 in DarkSlateGray.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            SeparatorBeforeFirstColumn("n00", false);
            SeparatorBeforeFirstColumn("n01", false);
            SeparatorBeforeFirstColumn("N00", false);
            SeparatorBeforeFirstColumn("N01", false);
            // FormatRow for p01 to p04 passes CourierNew12, a different font from the Verdana
            // fonts given to their cells above. p00 gets neither FormatRow nor borders.
            FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // Every row from p01 to p04 gets the same Black top border (0, 6, 1, 3) and bottom
            // border (0, 6, 1, 3, 0), so a change to the border style means changing eight calls.
            TopBorder("p01", 0, 6, 1, 3, KnownColor.Black);
            BottomBorder("p01", 0, 6, 1, 3, 0, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 6, 1, 3, KnownColor.Black);
            BottomBorder("p02", 0, 6, 1, 3, 0, KnownColor.Black);
            FormatRow("p03", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p03", 0, 6, 1, 3, KnownColor.Black);
            BottomBorder("p03", 0, 6, 1, 3, 0, KnownColor.Black);
            // In its row settings, p04 differs from p03 only by its first FormatRow argument, 4
            // instead of 0; by the same argument, p01 passes 2 and p02 passes 1.
            FormatRow("p04", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p04", 0, 6, 1, 3, KnownColor.Black);
            BottomBorder("p04", 0, 6, 1, 3, 0, KnownColor.Black);
        }
    }
}
