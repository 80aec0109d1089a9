/*
 * Builds a monthly report that counts people with a special kind of disability and sums their
 * full-time equivalents, split by degree of disability and by the four letters P, U, O and E, with
 * a total column. Init declares the row layouts, A99 the selection fields, A90 opens the
 * PostgreSQL query for the chosen year and month, and A91 prints the title and header lines. A00
 * runs A90 and A91 through RunAlgor and Header with the matching numbers, zeroes the accumulators
 * t2 and t3, and hands the rows to SqlSorti under the name t ordered on column 0. A01 adds each
 * row to both accumulators and prints it only when an is set, A02 prints and clears t2, and A03
 * prints t3. The column positions of the query and the argument positions of the DruP calls must
 * stay in step.
 */
using System.Drawing;
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrStatystyki
{
    /// <summary>
    /// Inherits ReportBase. Rtf, DruP, the Sql helpers and fields such as s1, t, t2, t3 and the
    /// WARS settings are not declared in this class.
    /// </summary>
    public class SZCZEGNIEPELNOSTAT : ReportBase
    {
        /// <summary>
        /// Declares every row layout before anything is printed. Repeated Rtf calls with the same
        /// row name add that row's cells left to right, and DruP later fills them by position. Each
        /// p row has 16 cells: an 18X label cell that fits the 18-character labels printed in A91,
        /// then five triples of 11X, 1X and 9X. There is one triple for each disease letter and one
        /// for the total.
        /// </summary>
        public override void Init()
        {
            // x00 to x04 are three-cell rows (37X, 5X, 43X) in dark slate grey Courier. They
            // differ only in alignment and in the boolean, which is false only on x04.
            Rtf("x00", "37X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew9, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew9, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew9, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p21, the first header line, sets the boolean on the label cell and on the 9X cells
            // of the last two triples only.
            Rtf("p21", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 sets the boolean on the label and every 9X cell, and right-aligns the 11X cells
            // of triples three to five.
            Rtf("p22", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p23 sets the boolean on every cell except the 1X spacers.
            Rtf("p23", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 repeats the 16-cell grid in red with the boolean set on every cell.
            Rtf("p00", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "1X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "1X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "1X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "1X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "1X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 is the brown per-person detail row. Count cells use the ########### pattern and
            // FTE cells use a three-section pattern.
            Rtf("p01", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p01", "###########", Fonts.Arial9, Alignment.Center, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p01", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            // In .NET custom numeric format terms the sections are positive, negative and zero,
            // and the zero section is a single space. An FTE of 0 therefore prints blank while 0.5
            // prints as 0.500. A pattern made only of # placeholders likewise shows nothing for 0.
            Rtf("p01", "{#####0.000;-#####0.000; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p01", "###########", Fonts.Arial9, Alignment.Center, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p01", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p01", "{#####0.000;-#####0.000; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p01", "###########", Fonts.Arial9, Alignment.Center, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p01", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p01", "{#####0.000;-#####0.000; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p01", "###########", Fonts.Arial9, Alignment.Center, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p01", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p01", "{#####0.000;-#####0.000; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p01", "###########", Fonts.Arial9, Alignment.Center, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p01", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p01", "{#####0.000;-#####0.000; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            // p02 repeats p01 in black with a bold label font. It is the subtotal row printed by
            // A02.
            Rtf("p02", "18X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###########", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{#####0.000;-#####0.000; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###########", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{#####0.000;-#####0.000; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###########", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{#####0.000;-#####0.000; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###########", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{#####0.000;-#####0.000; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###########", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{#####0.000;-#####0.000; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03, the grand-total row, is bold throughout. Its count cells are plain 11X, and its
            // FTE cells use #####0.000 with no zero section, so a zero FTE prints 0.000 here
            // instead of a blank.
            Rtf("p03", "18X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "11X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#####0.000", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "11X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#####0.000", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "11X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#####0.000", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "11X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#####0.000", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "11X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#####0.000", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rozmiar(0, 0);
            Orientacja(true);
            SeparatorBeforeFirstColumn("x04", false);
            // The numeric arguments of FormatRow, TopBorder and BottomBorder are interpreted by
            // ReportBase. x rows use CourierNew10 in dark slate grey and p rows use CourierNew12
            // in black. The value 16 in the p-row border calls equals the p rows' cell count, so
            // changing the Rtf cell lists may require changing these calls too.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("p21", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p23", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p21", 0, 16, 2, 4, KnownColor.Black);
            BottomBorder("p21", 1, 13, 2, 4, 0, KnownColor.Black);
            TopBorder("p22", 0, 16, 2, 4, KnownColor.Black);
            BottomBorder("p22", 0, 15, 2, 4, 0, KnownColor.Black);
            TopBorder("p23", 1, 16, 2, 4, KnownColor.Black);
            BottomBorder("p23", 0, 16, 2, 4, 0, KnownColor.Black);
            TopBorder("p01", 0, 16, 0, 4, KnownColor.Black);
            BottomBorder("p01", 0, 16, 1, 4, 0, KnownColor.Black);
            TopBorder("p02", 0, 16, 0, 4, KnownColor.Black);
            BottomBorder("p02", 0, 16, 1, 4, 0, KnownColor.Black);
            TopBorder("p03", 0, 16, 0, 4, KnownColor.Black);
            BottomBorder("p03", 0, 16, 1, 4, 0, KnownColor.Black);
        }
        /// <summary>
        /// Declares the selection dialog. The shared fields are set once, and each WARS call reads
        /// them, so a field added later inherits the same lengths and colours unless they are
        /// reassigned before its call. The three text boxes are named nazwisko, imie and nr_prac,
        /// which are also columns of the outer query in A90.
        /// </summary>
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 14;
            numLength = 10;
            dotLength = 0;
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "imie", "imie", "imie", widocznosc, "Imię", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The checkbox passes 1 where the text boxes pass widocznosc, and empty strings where
            // they repeat their own name. Its variable an is what A01 tests before printing detail
            // rows.
            WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "an", "", "", 1, "Analitycznie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            ComboRokMc(true);
        }
        /// <summary>
        /// The innermost select joins disability records to persons and their contracts. It also
        /// joins the latest engagement per contract (distinct on id_ka_umowy ordered by d_angazu
        /// descending, giving etatn), and keeps only contracts that have a rodzaj_um P record
        /// starting by month end. Each disease flag runs a regex on the upper-cased text before the
        /// first slash of schorzenie. A code like pu/x therefore sets both P and U: with etatn 0.5
        /// the row gets osoby_p 1, etaty_p 0.5, osoby_u 1 and etaty_u 0.5, and 0 elsewhere.
        /// </summary>
        public void A90()
        {
            // The distinct on (idkaperso) layer, ordered by idkaperso and grupa, keeps one row per
            // person: the one with the lowest grupa. A person with several contracts or records is
            // therefore counted once, though which of several equal-grupa rows survives is not
            // fixed. grupa is np.stopien when rodzaj is K, otherwise the unqualified grupa column.
            // The outer case maps 1, 2 and 3 to znaczny, umiarkowany and lekki, and anything else
            // to ???. Result columns: 0 label, 1–8 count/FTE pairs for P, U, O, E, 9 the constant
            // 1, 10 etatn, 11 schorzenie, 12 nr_prac, 13 nazwisko, 14 imie.
            s1 = @"
            select case when grupa = 1 then 'znaczny'
            		     when grupa = 2 then 'umiarkowany'
            		     when grupa = 3 then 'lekki'
            		else '???' end,osoby_p, etaty_p, osoby_u, etaty_u, osoby_o, etaty_o, osoby_e, etaty_e, 1, etatn,
            	  schorzenie, nr_prac, nazwisko, imie
            from (
            	select distinct on (idkaperso) grupa, schorzenie, nazwisko, imie, nr_prac,
              			     osoby_p, etaty_p, osoby_u, etaty_u, osoby_o, etaty_o, osoby_e, etaty_e, 1, etatn
            	from (
            		select  pr.id as idkaperso, nazwisko, imie, nr_prac, a.etatn, np.schorzenie,
            				case when np.rodzaj = 'K' then np.stopien else grupa end as grupa,
            				case when upper(split_part(np.schorzenie,'/',1)) ~ 'P' then 1 else 0 end as osoby_p,
            				case when upper(split_part(np.schorzenie,'/',1)) ~ 'P' then a.etatn else 0 end as etaty_p,
            				case when upper(split_part(np.schorzenie,'/',1)) ~ 'U' then 1 else 0 end as osoby_u,
            				case when upper(split_part(np.schorzenie,'/',1)) ~ 'U' then a.etatn else 0 end etaty_u,
            				case when upper(split_part(np.schorzenie,'/',1)) ~ 'O' then 1 else 0 end as osoby_o,
            				case when upper(split_part(np.schorzenie,'/',1)) ~ 'O' then a.etatn else 0 end as etaty_o,
            				case when upper(split_part(np.schorzenie,'/',1)) ~ 'E' then 1 else 0 end as osoby_e,
            				case when upper(split_part(np.schorzenie,'/',1)) ~ 'E' then a.etatn else 0 end as etaty_e
            		from ka_niepelnosprawnosc np
            		join ka_perso pr on pr.id = np.id_ka_perso
            		join ka_umowy u on u.id_ka_perso = pr.id
            		join (select distinct on (id_ka_umowy) id_ka_umowy,etatn
            			from ka_angaze
            			where d_angazu<=(:_rok||'-'||lpad(:_mc::text,2,'0')||'-'||(select place.maxday(:_rok::smallint, :_mc::smallint)))::date
            			order by id_ka_umowy,d_angazu DESC) a on a.id_ka_umowy=u.id
            		join (select id_ka_umowy, max(ARRAY[d_od::text,to_char(d_do,'dd.mm.yyyy'::text)]) as umowa
            			   	from ka_umowa
            				where rodzaj_um='P' and d_od<=(:_rok||'-'||lpad(:_mc::text,2,'0')||'-'||(select place.maxday(:_rok::smallint, :_mc::smallint)))::date
            				group by id_ka_umowy
            		  		   ) umm ON umm.id_ka_umowy = u.id
            		where ( d_start<=(:_rok||'-'||lpad(:_mc::text,2,'0')||'-'||(select place.maxday(:_rok::smallint, :_mc::smallint)))::date
             		and coalesce(d_end,(:_rok||'-'||lpad(:_mc::text,2,'0')||'-'||(select place.maxday(:_rok::smallint, :_mc::smallint)))::date )>=(:_rok||'-'||lpad(:_mc::text,2,'0')||'-'||'01')::date )
            		and ( np.d_wpisu<=(:_rok||'-'||lpad(:_mc::text,2,'0')||'-'||(select place.maxday(:_rok::smallint, :_mc::smallint)))::date
            		and coalesce(np.d_do,(:_rok||'-'||lpad(:_mc::text,2,'0')||'-'||(select place.maxday(:_rok::smallint, :_mc::smallint)))::date )>=(:_rok||'-'||lpad(:_mc::text,2,'0')||'-'||'01')::date )
            		and szczeg_n
            		) x
            order by idkaperso, grupa
            ) xx
            WHERE true
            order by grupa, schorzenie, nazwisko
            			";
            // The outer filter is the only upper-case WHERE in the text and reads WHERE true. A
            // non-empty WarSelekt is spliced in to give WHERE selection AND true, and it can refer
            // to columns that xx exposes, such as nazwisko, imie or nr_prac. An empty selection
            // leaves WHERE true, which filters nothing.
            if (WarSelekt != "") s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            // The label column has no alias, so the final ORDER BY grupa sorts on the numeric
            // xx.grupa, then schorzenie and nazwisko. This keeps each degree's rows together for
            // the grouping set up in A00.
            SqlSetCommand(s1);
            // _rok and _mc build two dates by text concatenation. Month 3 is padded to 03, the
            // first day uses 01, and the last day comes from place.maxday. A contract, and
            // separately a disability record, qualifies when it starts by the last day and ends on
            // or after the first day, with a null end read as the last day, so it overlaps the
            // month.
            SqlAddParameter("_rok", arok);
            SqlAddParameter("_mc", amc);
            SqlOpenQuery();
        }
        public void A91()
        {
            // Fills the title fields and prints the column headings. The subtitle comes from
            // mcKala and rokKala, while the query in A90 binds arok and amc.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Szczególne rodzaje niepełnosprawności";
            raport_selekcja = true;
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK1", 0);
            // Each DruP passes exactly 16 space-padded texts, one per cell of p21, p22 or p23. The
            // titles name the four disease groups and RAZEM, and the last line labels each
            // triple's osoby and etaty cells.
            DruP("p21", "                  ", "     ", "           ", "     ", "     ", "            ", "     ", "Rodzaj schorzenia", "         ", "     ", "     ", "         ", "     ", "     ", "     ", "     ");
            DruP("p22", "Stopień           ", "     ", "psychicznie", "     ", "     ", "upośledzenie", "     ", "                 ", "niewidomi", "     ", "     ", "epilepsja", "     ", "     ", "RAZEM", "     ");
            DruP("p22", "niepełnosprawności", "     ", "chorzy     ", "     ", "     ", "umysłowe    ", "     ", "                 ", "         ", "     ", "     ", "         ", "     ", "     ", "     ", "     ");
            DruP("p23", "                  ", "osoby", "           ", "etaty", "osoby", "            ", "etaty", "osoby            ", "         ", "etaty", "osoby", "         ", "etaty", "osoby", "     ", "etaty");
        }
        public void A00()
        {
            // selekcja is true only while the query and header routines run, and it is cleared
            // before the rows are walked.
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = false;
            // t2 (subtotal) and t3 (grand total) are zeroed before any row arrives, so a second
            // run on the same instance starts from nothing. t3 is not reset anywhere else.
            t2 = SqlZerujT(t2);
            t3 = SqlZerujT(t3);
            // Column 0, the degree label, is the order key. Because the query already sorts by
            // grupa, equal labels arrive together. Any grupa outside 1–3 prints as ???.
            TOrder = Tabl(0);
            TKumul = Tabl(1, 0, 0);
            SqlSorti("t", TOrder, TKumul);
        }
        public void A01()
        {
            // Handles one row. The detail line prints only when an is set, but the sums below run
            // either way, so subtotals and totals are the same with or without detail. The label
            // cell receives t[12], which is nr_prac in the query's column order, and t[9], the
            // constant 1, fills the RAZEM count cell.
            if (an)
            DruP("p01", t[12], t[1], "", t[2], t[3], "", t[4], t[5], "", t[6], t[7], "", t[8], t[9], "", t[10]);
            // Both accumulators take the whole row. Each person brings 1 in column 9 and etatn in
            // column 10, so RAZEM becomes a head count and an FTE sum. For example, rows with
            // etatn 1.0 and 0.5 give RAZEM 2 and 1.500. A person with several letters adds to
            // several disease columns but only once to RAZEM.
            t2 = TablSum(t2, t);
            t3 = TablSum(t3, t);
        }
        public void A02()
        {
            // Prints one degree's subtotal from t2, putting t2[0] in the label cell, the position
            // where rows carry the degree label. It then zeroes t2 so the next degree starts
            // fresh. t3 is left running across degrees.
            DruP("p02", t2[0], t2[1], "", t2[2], t2[3], "", t2[4], t2[5], "", t2[6], t2[7], "", t2[8], t2[9], "", t2[10]);
            t2 = SqlZerujT(t2);
        }
        public void A03()
        {
            // Prints t3 under the fixed label ŁĄCZNIE. In the p03 format, FTE columns that summed
            // to zero show 0.000 rather than a blank.
            DruP("p03", "ŁĄCZNIE", t3[1], "", t3[2], t3[3], "", t3[4], t3[5], "", t3[6], t3[7], "", t3[8], t3[9], "", t3[10]);
        }
    }
}
