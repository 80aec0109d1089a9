/*
 * Builds the column and row layout for the NOTAODSET report. Init runs a long series of Rtf calls
 * and then row-level calls: FormatRow, TopBorder, BottomBorder and SeparatorBeforeFirstColumn.
 * Each Rtf call passes a row key, a column spec, a font, an alignment, a boolean flag and three
 * colours. Repeated calls with one key build that row column by column, in call order. Row keys
 * group by prefix: x for the header block, p for the limits table, m, e and k for single text
 * rows, w and W for the totals blocks, and n for two final text rows.
 */
namespace QualaTro.Report.F1.FiNotaodset {
    using QualaTro.Algor;
    using System.Drawing;
    public partial class NOTAODSET : ReportBase {
        /// <summary>
        /// Overrides the base Init and runs once, top to bottom. The Rtf declarations for every key
        /// come before the row-level calls that name that key. The n01 and n02 rows are the one
        /// case where FormatRow and the separator calls sit inside their own region rather than in
        /// the Init region.
        /// </summary>
        public override void Init() {



            #region Heder

            // Row x00 has three columns whose widths 37X, 5X and 43X add up to 85. Every x row
            // repeats this 37/5/43 split. All x columns use Tahoma10 with the DarkSlateGray,
            // DarkSlateGray, White colour triple, so only the alignment and the flag differ
            // between x rows.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x01 centres all three columns, where x00 left-aligns them.
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x02 right-aligns the first column, centres the narrow 5X middle, and left-aligns the
            // last, so the two outer texts are aligned toward the middle column.
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x03 differs from x02 only in right-aligning its last column.
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x04 is the only x row whose flag is false on all three columns, and its middle
            // column is left-aligned rather than centred.
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.RIGHT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.LEFT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.LEFT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            #endregion
            #region Pojedinacni limiti

            // p00 has eight columns, widths 4+19+11+9+9+10+6+12 = 80, in Arial9 with Red as the
            // first two colours. No FormatRow, border or separator call below names p00.
            Rtf("p00", "4X", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "19X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // p21 repeats p00's eight widths exactly, but in Arial10 and black, with every column
            // centred and flagged true. p22 is a copy of it; the two rows differ only in the
            // FormatRow and border calls they get in the Init region.
            Rtf("p21", "4X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "19X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "4X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "19X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p01 keeps the 4X and 19X lead columns but replaces the other six width specs with
            // formats: an amount, three dates, an eight-place integer and a second amount. That
            // still makes eight columns, matching the 0-to-8 border spans used for p rows below.
            Rtf("p01", "4X", Fonts.Arial10, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "19X", Fonts.Arial10, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Inside the braces the format has three semicolon-separated sections, laid out like
            // the .NET positive;negative;zero custom numeric convention. The zero section is a
            // single space, so under that convention a 0 amount shows as blank.
            Rtf("p01", "{#### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial10, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Three date columns follow. After the leading A, each pattern is a dot-separated
            // four-digit year, two-digit month and two-digit day. Only the third of them has the
            // flag set to true.
            Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial10, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The eight # placeholders have no fixed 0 digit, so under the custom-format reading a
            // zero value prints as an empty cell.
            Rtf("p01", "########", Fonts.Arial10, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial10, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 centres its first five width columns with the flag false and right-aligns the
            // sixth, 11X, with the flag true. Together these widths add to 4+19+11+10+10+11 = 65.
            // The row then ends with two Tahoma10Bold numeric columns, giving eight columns in
            // all.
            Rtf("p02", "4X", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "19X", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial10, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This has seven # places against p01's and p03's eight, and it is set in Tahoma10Bold
            // instead of Arial10.
            Rtf("p02", "#######", Fonts.Tahoma10Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Tahoma10Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03 mirrors p01 column by column, including both format strings. The difference is
            // that every flag is false except on the last amount column.
            Rtf("p03", "4X", Fonts.Arial10, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "19X", Fonts.Arial10, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{#### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Arial10, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "Ayyyy.MM.dd", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "Ayyyy.MM.dd", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "Ayyyy.MM.dd", Fonts.Arial10, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "########", Fonts.Arial10, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial10, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            #endregion

            #region Mton limit
            // m01 is a single 90X column in Verdana8_5, the widest single spec in Init. Its only
            // row-level call is the separator setting in the Init region.
            Rtf("m01", "90X", Fonts.Verdana8_5, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            #endregion

            #region Internet
            // e03 has three columns: 3X and 6X in Arial11, then a 62Y column in Arial11Bold, 71 in
            // all. It gets no FormatRow or borders, only a separator setting.
            Rtf("e03", "3X", Fonts.Arial11, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e03", "6X", Fonts.Arial11, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e03", "62Y", Fonts.Arial11Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            #endregion

            #region Naziv komintenta
            // k01 and k02 both end in a 53Y Verdana9Bold column. k01 leads with 10X and 9X in
            // bold, 19 in all. k02 leads with 3X and 20X in plain Verdana9, 23 in all.
            Rtf("k01", "10X", Fonts.Verdana9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k01", "9X", Fonts.Verdana9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k01", "53Y", Fonts.Verdana9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k02", "3X", Fonts.Verdana9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k02", "20X", Fonts.Verdana9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k02", "53Y", Fonts.Verdana9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            #endregion

            #region Totali prateceg obrasca
            // w00 opens the totals block with nine Arial8 columns, widths 9+5+30+4+9+9+8+8+14 =
            // 96. Its fourth through eighth columns use Alignment.NONE, the only alignment value
            // in Init besides LEFT, CENTER and RIGHT.
            Rtf("w00", "9X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "5X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "30Y", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "4X", Fonts.Arial8, Alignment.NONE, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "9X", Fonts.Arial8, Alignment.NONE, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "9X", Fonts.Arial8, Alignment.NONE, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "8X", Fonts.Arial8, Alignment.NONE, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "8X", Fonts.Arial8, Alignment.NONE, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "14X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // w21 matches w00's layout except that the seventh and eighth widths are 9X rather
            // than 8X, for a sum of 98. It uses Arial9, centres most columns, and keeps the 4X
            // column at NONE. w22 below is an exact copy of it.
            Rtf("w21", "9X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "5X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "30Y", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "4X", Fonts.Arial9, Alignment.NONE, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "9X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "9X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "9X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "9X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w21", "14X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("w22", "9X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "5X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "30Y", Fonts.Arial9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "4X", Fonts.Arial9, Alignment.NONE, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "9X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "9X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "9X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "9X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w22", "14X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // w01 keeps the 9X/5X/30Y lead in Arial9Bold and the 4X NONE column. Where w21 has its
            // fifth and sixth width specs, w01 has two amount formats. These are followed by two
            // 9X NONE columns and a closing 13X column rather than 14X.
            Rtf("w01", "9X", Fonts.Arial9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "5X", Fonts.Arial9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "30Y", Fonts.Arial9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "4X", Fonts.Arial9, Alignment.NONE, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This uses the same three-section layout with a single-space zero section as the p
            // amounts, but with two fewer leading # places in each section.
            Rtf("w01", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "9X", Fonts.Arial9, Alignment.NONE, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "9X", Fonts.Arial9, Alignment.NONE, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "13X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            #endregion
            #region Totali potpisi

            // W00 is a character-for-character copy of w00 under the upper-case key. The Init
            // region issues a separate separator call for each of the two keys.
            Rtf("W00", "9X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "5X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "30Y", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "4X", Fonts.Arial8, Alignment.NONE, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "9X", Fonts.Arial8, Alignment.NONE, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "9X", Fonts.Arial8, Alignment.NONE, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "8X", Fonts.Arial8, Alignment.NONE, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "8X", Fonts.Arial8, Alignment.NONE, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W00", "14X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // W01 matches w01 except for its final 12X column instead of 13X. Below, it is also
            // formatted with RowStyle.None instead of Row, and its bottom border starts at 1
            // instead of 0.
            Rtf("W01", "9X", Fonts.Arial9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "5X", Fonts.Arial9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "30Y", Fonts.Arial9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "4X", Fonts.Arial9, Alignment.NONE, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "9X", Fonts.Arial9, Alignment.NONE, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "9X", Fonts.Arial9, Alignment.NONE, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W01", "12X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            #endregion

            #region Total sifarik
            // n01 and n02 are single 53X Verdana9 rows, one plain and one bold. Unlike the m, e
            // and k single-text rows, they also get a Header-style FormatRow whose arguments are
            // identical to p21's.
            Rtf("n01", "53X", Fonts.Verdana9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "53X", Fonts.Verdana9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            FormatRow("n01", Txt.RowStyle.Header, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("n02", Txt.RowStyle.Header, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
            SeparatorBeforeFirstColumn("n01", false);
            SeparatorBeforeFirstColumn("n02", false);
            #endregion

            #region Init
            // These page-level calls take no row key: MarginesInit takes four integers and Kopia
            // takes a single 2.
            MarginesInit(1, 5, 5, 2);
            Kopia(2);
            SeparatorBeforeFirstColumn("x04", false);
            // x01 is the only x row given RowStyle.Title. Its top and bottom borders span 0 to 3,
            // matching the three columns each x row declares.
            FormatRow("x01", Txt.RowStyle.Title, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get RowStyle.None, zeros in the third and fourth integer slots, and no
            // borders. x01 and x04 carry non-zero values in those slots and have borders.
            FormatRow("x02", Txt.RowStyle.None, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", Txt.RowStyle.None, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", Txt.RowStyle.Row, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            SeparatorBeforeFirstColumn("p02", false);
            SeparatorBeforeFirstColumn("m01", false);
            SeparatorBeforeFirstColumn("e03", false);
            SeparatorBeforeFirstColumn("k01", false);
            SeparatorBeforeFirstColumn("k02", false);

            // p21 is styled as Header, while p22, p01, p02 and p03 are styled as Row. All p rows
            // use CourierNew12 in Black with 0 and 3 in the first two integer slots. p22 alone has
            // 0 in the third slot.
            FormatRow("p21", Txt.RowStyle.Header, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", Txt.RowStyle.Row, 0, 3, 0, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", Txt.RowStyle.Row, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", Txt.RowStyle.Row, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", Txt.RowStyle.Row, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // The 0-to-8 spans match the eight columns declared for every p row. p21 takes the top
            // border of the header pair and p22 the bottom. p01 gets both a top and a bottom
            // border, and p03 only a bottom.
            TopBorder("p21", 0, 8, 2, 3, KnownColor.Black);
            BottomBorder("p22", 0, 8, 2, 3, 0, KnownColor.Black);
            TopBorder("p01", 0, 8, 0, 3, KnownColor.Black);
            // p01's bottom border passes 15 in the slot where the other p bottom borders pass 0.
            // w01 and W01 also pass 15 there.
            BottomBorder("p01", 0, 8, 1, 3, 15, KnownColor.Black);
            // p02's borders start at 6, so under the same 0-to-8 reading they cover only its last
            // two columns, the two Tahoma10Bold numbers.
            TopBorder("p02", 6, 8, 0, 3, KnownColor.Black);
            BottomBorder("p02", 6, 8, 2, 3, 0, KnownColor.Black);
            BottomBorder("p03", 0, 8, 2, 3, 0, KnownColor.Black);


            // Among the w and W keys, only w00 and W00 get a separator setting.
            SeparatorBeforeFirstColumn("w00", false);
            SeparatorBeforeFirstColumn("W00", false);
            // The w rows use 0, 0, 1, 2 in the integer slots, unlike the 0, 3 start of the p rows.
            // w21 is Header, while w22 and w01 are Row.
            FormatRow("w21", Txt.RowStyle.Header, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("w22", Txt.RowStyle.Row, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("w01", Txt.RowStyle.Row, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            // Every lower-case w row except w00 gets both a top and a bottom border over 0 to 9,
            // matching its nine columns. w01's bottom border is the only one of these that carries
            // 15.
            TopBorder("w01", 0, 9, 1, 2, KnownColor.Black);
            BottomBorder("w01", 0, 9, 1, 2, 15, KnownColor.Black);
            TopBorder("w21", 0, 9, 1, 2, KnownColor.Black);
            BottomBorder("w21", 0, 9, 1, 2, 0, KnownColor.Black);
            TopBorder("w22", 0, 9, 1, 2, KnownColor.Black);
            BottomBorder("w22", 0, 9, 1, 2, 0, KnownColor.Black);
            FormatRow("W01", Txt.RowStyle.None, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("W01", 0, 9, 1, 2, KnownColor.Black);
            // W01's bottom border begins at 1, so it leaves column 0 outside the span that its top
            // border covers.
            BottomBorder("W01", 1, 9, 1, 2, 15, KnownColor.Black);
            #endregion
        }
    }
}
