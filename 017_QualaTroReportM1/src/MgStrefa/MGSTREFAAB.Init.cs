/*
 * Sets up the layout of the MGSTREFAAB report by overriding Init from ReportBase and calling
 * inherited helpers with fixed arguments. A long run of Rtf calls first attaches entries to string
 * row keys: five keys beginning with x get three entries each, and six keys beginning with p get
 * five entries each. Later calls apply row settings, separators and top and bottom borders to most
 * of those keys. Every argument is a literal or a named font or color, so the result depends only
 * on what the inherited helpers do with these values.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAAB : ReportBase
    {
        /// <summary>
        /// All Rtf entries for a key sit together, and every key's entries come before any
        /// FormatRow, border or separator call that names that key.
        /// </summary>
        public override void Init()
        {
            // Each x row takes the widths 37X, 5X and 43X in that order, with Tahoma10 and the
            // same DarkSlateGray, DarkSlateGray and White colors. Only the alignment and the
            // boolean flag vary between them, and the widths add up to 85.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.L, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.L, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.L, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 centres all three entries, while x00 left-aligns all of them.
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.C, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.C, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.C, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 and x03 differ only in the alignment of the last entry: L for x02 and R for x03.
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.R, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.C, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.L, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.R, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.C, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.R, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x row whose flag is false.
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.R, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.L, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.L, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p21 and p22 have identical arguments: five centred, black Arial11 entries. Their
            // widths 27+11+16+16+15 also total 85, the same as the x rows.
            Rtf("p21", "27X", Fonts.Arial11, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial11, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Arial11, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Arial11, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "15X", Fonts.Arial11, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "27X", Fonts.Arial11, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial11, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Arial11, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Arial11, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "15X", Fonts.Arial11, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 to p03 share one pattern: a left-aligned 27X text entry followed by four
            // right-aligned numeric masks. The first mask ends in a bare point and the other three
            // end in .00. p00 differs only in using Red for all three colors.
            Rtf("p00", "27X", Fonts.Arial11, Alignment.L, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "##### ##0.", Fonts.Arial11, Alignment.R, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "###### ### ##0.00", Fonts.Arial11, Alignment.R, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "###### ### ##0.00", Fonts.Arial11, Alignment.R, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "###### ### ##0.00", Fonts.Arial11, Alignment.R, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 and p02 are identical here, so only the FormatRow and border calls below tell
            // them apart.
            Rtf("p01", "27X", Fonts.Arial11, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "##### ##0.", Fonts.Arial11, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ### ##0.00", Fonts.Arial11, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ### ##0.00", Fonts.Arial11, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ### ##0.00", Fonts.Arial11, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "27X", Fonts.Arial11, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "##### ##0.", Fonts.Arial11, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ### ##0.00", Fonts.Arial11, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ### ##0.00", Fonts.Arial11, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ### ##0.00", Fonts.Arial11, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 repeats the p01 entries with the flag set to false, the same change x04 makes
            // among the x rows.
            Rtf("p03", "27X", Fonts.Arial11, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "##### ##0.", Fonts.Arial11, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "###### ### ##0.00", Fonts.Arial11, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "###### ### ##0.00", Fonts.Arial11, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "###### ### ##0.00", Fonts.Arial11, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Rozmiar and Skala are each called once, after all Rtf entries and before any
            // row-level call.
            Rozmiar(0, 0);
            Skala(1, 93);
            // Both SeparatorBeforeFirstColumn calls pass false, and each names one of the two keys
            // whose Rtf flag is false.
            SeparatorBeforeFirstColumn("x04", false);
            // The x rows use CourierNew10 and DarkSlateGray here, the same color as their Rtf
            // entries. x00 and p00 are never named by a FormatRow, border or separator call.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get identical row settings and no border calls.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 gets the same BottomBorder arguments as x01 but no TopBorder call.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            SeparatorBeforeFirstColumn("p03", false);
            // The p rows switch to CourierNew12 and Black. The third FormatRow argument is 0 for
            // every p row and 5 for every x row.
            FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p01's top border is the only TopBorder call with 0 as its second argument. Its
            // bottom border differs from those of p02 and p03 only in the third and fourth values.
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 5, 1, 2, 0, KnownColor.Black);
            // p02 and p03 receive identical top and bottom border arguments.
            TopBorder("p02", 0, 5, 1, 4, KnownColor.Black);
            BottomBorder("p02", 0, 5, 2, 4, 0, KnownColor.Black);
            TopBorder("p03", 0, 5, 1, 4, KnownColor.Black);
            BottomBorder("p03", 0, 5, 2, 4, 0, KnownColor.Black);
            // p21 and p22 are identical in their Rtf entries and borders, so only the first
            // FormatRow argument (2 for p21, 1 for p22) tells them apart.
            TopBorder("p21", 0, 5, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 5, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 5, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 5, 2, 2, 0, KnownColor.Black);
        }
    }
}
