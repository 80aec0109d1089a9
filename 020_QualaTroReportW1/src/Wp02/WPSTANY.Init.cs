/*
 * Sets up the WPSTANY report's layout by registering column formats for named row keys, then page
 * settings, row formatting and borders for the same keys, all through calls that are not declared
 * in this file. Each Rtf call pairs a row key with one column's format string, font, alignment, a
 * boolean flag and three colors. Every x-key gets three columns and every p-key gets ten. Once all
 * columns are defined, Orientacja and Skala run, followed by FormatRow, TopBorder and BottomBorder
 * calls keyed by the same strings. Nothing in the method reads data, so it always produces the
 * same setup.
 */
using QualaTro.Algor;

namespace QualaTro.Report.W1.Wp02
{
    public partial class WPSTANY : ReportBase
    {
        /// <summary>
        /// The row keys are plain strings, so the compiler does not check them. A misspelled key in
        /// any Rtf, FormatRow or border call is accepted silently and does not refer to the
        /// intended row.
        /// </summary>
        public override void Init()
        {
            // x00 through x04 all use the same three format strings, 37X, 5X and 43X, in Tahoma10
            // with DarkSlateGray, DarkSlateGray and White. Between those rows only the alignments
            // change, plus the flag for x04. In x00 every column is left aligned.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // In x01 every column is centered.
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // x02 aligns its columns right, center and left, so the first and third columns both
            // face the middle one.
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // x03 aligns its columns right, center and right. It differs from x02 only in the
            // alignment of the third column.
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // x04 is the only x-row that passes false as the flag. Its alignments are right, left
            // and left.
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // p21 is given ten centered columns in Arial8, black on white, all with flag true. In
            // order, the format strings are 4X, 14X, 44X, 4X, three of 11X, then 28X, 34X and 10X.
            Rtf("p21", "4X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "44X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "28X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "34X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p22 repeats p21 call for call. The two rows differ only in the FormatRow and border
            // arguments set further down.
            Rtf("p22", "4X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "44X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "28X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "34X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p00 uses the smaller Arial7 font, Red for its first two colors and left alignment
            // for all ten columns. It is the only p-key that gets no FormatRow, TopBorder or
            // BottomBorder call in this method.
            Rtf("p00", "4X", Fonts.Arial7, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "18X", Fonts.Arial7, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "40X", Fonts.Arial7, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial7, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // Columns five to seven of p00 use plain # patterns of different lengths, not the
            // number-plus-X form used elsewhere in that row.
            Rtf("p00", "###########", Fonts.Arial7, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "#########", Fonts.Arial7, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "#############", Fonts.Arial7, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "27X", Fonts.Arial7, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "32X", Fonts.Arial7, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial7, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // p01 also has ten columns, but its third column is 35Z where p21, p22, p02 and p03
            // use 44X. Its eighth and ninth columns are 23Z and 24Z, and every column passes flag
            // true.
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "35Z", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // This braced numeric pattern has three sections separated by semicolons, and the
            // third section is a single space. The same braced pattern is used for columns five
            // and seven in p01, p02 and p03, and all of those columns are right aligned.
            Rtf("p01", "{####### ### ##0.00;####### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Column six uses an unbraced pattern that ends in 0.0000#, compared with 0.00 in the
            // braced columns on either side of it.
            Rtf("p01", "####### ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "{####### ### ##0.00;####### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "23Z", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "24Z", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // In p01, p02 and p03 the last column uses the Add.MM.yyyy pattern, left aligned with
            // flag true.
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p02 sets the first three columns in Arial8Bold and the other seven in plain Arial8.
            Rtf("p02", "4X", Fonts.Arial8Bold, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial8Bold, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "44X", Fonts.Arial8Bold, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // In p02 the flag is false for columns one to five, eight and nine, and true only for
            // columns six, seven and ten. In p01 it is true for every column.
            Rtf("p02", "{####### ### ##0.00;####### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "####### ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{####### ### ##0.00;####### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p02 uses 26Z and 27Z in these two columns, where p01 uses 23Z and 24Z.
            Rtf("p02", "26Z", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "27Z", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p03 copies p02 exactly, including fonts, patterns and flags. A change meant for both
            // rows has to be made in both blocks.
            Rtf("p03", "4X", Fonts.Arial8Bold, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "14X", Fonts.Arial8Bold, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "44X", Fonts.Arial8Bold, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{####### ### ##0.00;####### ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "####### ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{####### ### ##0.00;####### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "26Z", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "27Z", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The page-level calls come after every column definition and before any per-row
            // formatting, and they take fixed arguments.
            Orientacja(true);
            Skala(1, 100);
            // Only x04 receives a SeparatorBeforeFirstColumn call, and it passes false.
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow takes a row key, five integers, a font and a color. The x-rows use
            // CourierNew10 together with the DarkSlateGray from their Rtf calls. x01 passes 4, 0,
            // 5, 4, 2, and it is the only x-row whose fourth integer is not zero.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            // Among the x-keys only x01 gets both a top and a bottom border. x04 gets only a
            // bottom border, with the same arguments, and x02 and x03 get no border.
            TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            // x02 and x03 pass identical FormatRow arguments, with zero for every integer except
            // the third, which is 5 as in all x-rows.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            // x04 differs from x02 and x03 in its first integer, 1, and its fifth integer, 2. The
            // fifth integer matches x01.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            // The p-rows use CourierNew11 and Black. They pass 0 for the second and third integers
            // and 2 for the last two. Only the first integer varies: 2 for p21 and p01, 1 for p22,
            // and 4 for p02 and p03.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew11, System.Drawing.KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew11, System.Drawing.KnownColor.Black);
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew11, System.Drawing.KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 2, 2, Fonts.CourierNew11, System.Drawing.KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew11, System.Drawing.KnownColor.Black);
            // The borders of p21 and p22 mirror each other. p21 passes 10 on its top border and 0
            // on its bottom border, and p22 does the reverse. Both pass 2 in the fourth argument,
            // where p01 to p03 pass 0.
            TopBorder("p21", 0, 10, 2, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p21", 0, 0, 2, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p22", 0, 0, 2, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p22", 0, 10, 2, 2, 0, System.Drawing.KnownColor.Black);
            // p01, p02 and p03 each get top and bottom borders with identical arguments, 0, 10, 0
            // and 2 in Black. The bottom call also carries its extra trailing 0.
            TopBorder("p01", 0, 10, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 10, 0, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p02", 0, 10, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 0, 10, 0, 2, 0, System.Drawing.KnownColor.Black);
            // p03's border calls repeat p02's exactly, so p03 and p02 end up with the same setup,
            // from their columns through to their borders.
            TopBorder("p03", 0, 10, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p03", 0, 10, 0, 2, 0, System.Drawing.KnownColor.Black);
        }
    }
}
