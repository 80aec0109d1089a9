/*
 * Builds the layout of one report by registering column definitions for each row key and then
 * setting page options and per-row spacing and borders. Init repeats one set of arguments for
 * every Rtf call: the row key, a column format string, a font, an alignment, a flag and three
 * colours. Keys x00 to x04 each get three columns, p00, p01, P01, p02, p21 and p22 each get six,
 * and r00, r01 and R01 each get two. The remaining calls are grouped by kind and name only keys
 * that were defined earlier in the method.
 */
namespace QualaTro.Report.M1.MgStrefa
{
    using QualaTro.Algor;
    using System.Dynamic;
    using System.Drawing;
    public partial class MGSTREFAS2K : ReportBase
    {
        /// <summary>
        /// Overrides the ReportBase hook and only calls inherited configuration methods, so
        /// everything it sets up lives in the base class.
        /// </summary>
        public override void Init()
        {
            // The x rows use widths 37, 5 and 43 with DarkSlateGray and White; x00 aligns all
            // three columns left.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 centres all three columns, while x02 and x03 below each use their own mix of
            // right, centre and left alignment.
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x row whose flag is false.
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p21 and p22 have identical column definitions, and both use plain X widths where p00
            // to p02 use numeric masks.
            Rtf("p21", "2X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "97X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 differs from p21 only in the first FormatRow argument further down, 1 against 2.
            Rtf("p22", "2X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "97X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 and r00 are the only rows drawn in Red, and neither gets FormatRow or border
            // settings below.
            Rtf("p00", "2X", Fonts.Arial10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "97X", Fonts.Arial10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // The masks "##### ##0.", "###0." and "#### ### ##0.00" are 10, 5 and 15 characters
            // long, one fewer than the 11X, 6X and 16X widths at the same column positions in p21
            // and p22.
            Rtf("p00", "##### ##0.", Fonts.Arial10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "###0.", Fonts.Arial10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "#### ### ##0.00", Fonts.Arial10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p01", "2X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The second column here reads 97Y where p00 reads 97X.
            Rtf("p01", "97Y", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "##### ##0.", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###0.", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#### ### ##0.00", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P01 repeats the p01 definitions exactly, and its key differs only in letter case.
            // Keep edits to the two in step unless the rows are meant to diverge.
            Rtf("P01", "2X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "97Y", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "##### ##0.", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "12X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "###0.", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "#### ### ##0.00", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p02 the flag is false for the first three columns and true for the last three,
            // and the second column is 98X instead of 97.
            Rtf("p02", "2X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "98X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "##### ##0.", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###0.", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The r rows have two columns, width 2 followed by 140.
            Rtf("r00", "2X", Fonts.Arial10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("r00", "140X", Fonts.Arial10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("r01", "2X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r01", "140Y", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // R01 matches r01 column for column. Below, the two differ in the first FormatRow
            // argument, 0 against 1, and only r01 gets borders.
            Rtf("R01", "2X", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("R01", "140Y", Fonts.Arial10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Page-level settings are applied once, after every row key has its columns.
            Rozmiar(0, 0);
            Orientacja(true);
            Skala(1, 93);
            // Only x04 receives this separator setting.
            SeparatorBeforeFirstColumn("x04", false);
            // The x rows share CourierNew10 and DarkSlateGray, while the p and r rows further down
            // use CourierNew12 and Black.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // Among the x rows, only x01 gets a top border.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04's bottom border uses the same arguments as x01's, so the header block has
            // matching lines below x01 and x04. x02 and x03 get no borders.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // p01 and P01 share the same FormatRow values, but only p01 is given borders below.
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p02 has the largest first, fourth and fifth FormatRow values of the p rows (4, 3 and
            // 5).
            FormatRow("p02", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("r01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("R01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Border calls repeat the colour of the row's FormatRow, Black here.
            TopBorder("p01", 0, 6, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 0, 1, 2, 0, KnownColor.Black);
            // p02's top and bottom borders use 4 in the same positions where p21 and p22 use 2.
            TopBorder("p02", 0, 6, 1, 4, KnownColor.Black);
            BottomBorder("p02", 0, 6, 2, 4, 0, KnownColor.Black);
            // p21 and p22 receive identical top and bottom borders.
            TopBorder("p21", 0, 6, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 6, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 6, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 6, 2, 2, 0, KnownColor.Black);
            // r01 uses 2 as its second border argument, where the p rows use 6.
            TopBorder("r01", 0, 2, 0, 2, KnownColor.Black);
            BottomBorder("r01", 0, 2, 1, 2, 0, KnownColor.Black);

        }

    }
}
