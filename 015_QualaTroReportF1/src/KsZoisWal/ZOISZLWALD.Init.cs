/*
 * Sets up the layout of one report by filling tables inherited from ReportBase, keyed by short row
 * codes. Init first registers each row's cells. Each cell gets a width or format spec, a font, an
 * alignment, a true/false flag and three colours. It then sets page-wide values, and finally gives
 * most rows a set of five numbers, a fixed-pitch font and top and bottom border calls. Five x rows
 * carry three cells each, and twelve p rows carry fourteen cells each. The calls share nothing but
 * the row code strings and the state kept by the base class.
 */
using QualaTro.Algor;
using System.Drawing;


namespace QualaTro.Report.F1.KsZoisWal
{
    public partial class ZOISZLWALD : ReportBase
    {
        #region Init

        /// <summary>
        /// Overrides the base report's Init, so the base class decides when it runs. Every row code
        /// later passed to FormatRow or a border call has already received its cells earlier in
        /// this method. Within one code the Rtf calls are listed in a fixed order. The cell count
        /// per code, three for x rows and fourteen for p rows, matches the second figure given to
        /// TopBorder and BottomBorder for that code, so changing a row's cell count means checking
        /// those figures too.
        /// </summary>
        public override void Init()
        {
            // Row x00 has three cells with width specs 37X, 5X and 43X, whose numbers add up to
            // 85. All three are left aligned with flag true, in Arial10 and DarkSlateGray, with
            // White as the third colour. Rows x01 to x04 reuse the same three widths, font and
            // colours, and differ only in alignment and flag.
            Rtf("x00", "37X", Fonts.Arial10, Alignment.LEFT_ADJ, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Arial10, Alignment.LEFT_ADJ, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Arial10, Alignment.LEFT_ADJ, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Row x01 centres all three cells, and it is the only x row that also receives a
            // TopBorder call below.
            Rtf("x01", "37X", Fonts.Arial10, Alignment.ALL_CENTERED, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Arial10, Alignment.ALL_CENTERED, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Arial10, Alignment.ALL_CENTERED, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Row x02 right-aligns the first cell, centres the narrow 5X cell and left-aligns the
            // last, so the two wide cells align toward the middle cell.
            Rtf("x02", "37X", Fonts.Arial10, Alignment.RIGHT_ADJ, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Arial10, Alignment.ALL_CENTERED, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Arial10, Alignment.LEFT_ADJ, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Row x03 differs from x02 only in right-aligning its third cell.
            Rtf("x03", "37X", Fonts.Arial10, Alignment.RIGHT_ADJ, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Arial10, Alignment.ALL_CENTERED, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Arial10, Alignment.RIGHT_ADJ, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Row x04 is the only x row whose cells carry flag false. It is also the row given
            // SeparatorBeforeFirstColumn and a BottomBorder call further down.
            Rtf("x04", "37X", Fonts.Arial10, Alignment.RIGHT_ADJ, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Arial10, Alignment.LEFT_ADJ, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Arial10, Alignment.LEFT_ADJ, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Row p21 is the first of the fourteen-cell rows. Its widths are 18, 35, 6 and 4,
            // followed by ten cells of 14, 14, 13, 13, 14, 14, 14, 14, 14 and 14, adding up to
            // 201. Every p row keeps this split of four leading cells and ten trailing ones. Later
            // rows vary the leading widths and replace the trailing width specs with a numeric
            // format. p21 uses Verdana9 in black, with White as the third colour.
            Rtf("p21", "18X", Fonts.Verdana9, Alignment.ALL_CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "35X", Fonts.Verdana9, Alignment.ALL_CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Verdana9, Alignment.ALL_CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Verdana9, Alignment.ALL_CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From the fifth cell on, the p21 cells come in pairs: right aligned with flag false,
            // then left aligned with flag true. There are five such pairs, and each pair shares
            // one width: 14/14, 13/13, then 14/14 three times.
            Rtf("p21", "14X", Fonts.Verdana9, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Verdana9, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "13X", Fonts.Verdana9, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "13X", Fonts.Verdana9, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Verdana9, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Verdana9, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Verdana9, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Verdana9, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Verdana9, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Verdana9, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row p22 repeats p21's widths, font, flags and colours cell for cell. The only change
            // is that its ten trailing cells are all centred instead of alternating right and
            // left.
            Rtf("p22", "18X", Fonts.Verdana9, Alignment.ALL_CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "35X", Fonts.Verdana9, Alignment.ALL_CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Verdana9, Alignment.ALL_CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Verdana9, Alignment.ALL_CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Verdana9, Alignment.ALL_CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Verdana9, Alignment.ALL_CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13X", Fonts.Verdana9, Alignment.ALL_CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13X", Fonts.Verdana9, Alignment.ALL_CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Verdana9, Alignment.ALL_CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Verdana9, Alignment.ALL_CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Verdana9, Alignment.ALL_CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Verdana9, Alignment.ALL_CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Verdana9, Alignment.ALL_CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Verdana9, Alignment.ALL_CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row p00 uses the same widths as p21. It left-aligns every cell except the centred 4X
            // one, and switches to Tahoma9, with Arial8 for the 6X and 4X cells. Its flag is true
            // for every cell but the thirteenth.
            Rtf("p00", "18X", Fonts.Tahoma9, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "35X", Fonts.Tahoma9, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The two narrow cells here use Arial8 while the cells around them use Tahoma9.
            Rtf("p00", "6X", Fonts.Arial8, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.ALL_CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Tahoma9, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Tahoma9, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.LEFT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row p01 leads with 22Z and 35X, then 7X and 3X. Its ten trailing cells take a
            // numeric format instead of a width. Flags on those ten alternate false, true, as in
            // p21, and every p01 cell is black.
            Rtf("p01", "22Z", Fonts.Arial8, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "35X", Fonts.Arial9, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial9, Alignment.ALL_CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Inside the braces, read as a .NET custom numeric format, the three
            // semicolon-separated sections serve positive, negative and zero values. The zero
            // section is a single space, so a zero amount prints blank. Spaces between the digit
            // placeholders are literal, and 0.00 forces two decimals. For example, 1234567.891
            // comes out as 1 234 567.89. The negative value -1234567.891 takes the second section
            // and its own minus sign, giving -1 234 567.89. The decimal mark follows the current
            // culture.
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row p02 mirrors p01's layout in bold fonts: Tahoma8Bold for the text and amount
            // cells, and Arial8Bold for the two narrow cells. Its second cell is 35Y in place of
            // 35X, and its third cell is 6X against 7X in p01.
            Rtf("p02", "22Z", Fonts.Tahoma8Bold, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "35Y", Fonts.Tahoma8Bold, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8Bold, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8Bold, Alignment.ALL_CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row p61 is p01 again, with the same widths, fonts, alignments and flags. The only
            // difference is colour: the first two cells stay black and the other twelve use
            // Maroon.
            Rtf("p61", "22Z", Fonts.Arial8, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p61", "35X", Fonts.Arial9, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p61", "7X", Fonts.Arial8, Alignment.LEFT_ADJ, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "3X", Fonts.Arial9, Alignment.ALL_CENTERED, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT_ADJ, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT_ADJ, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT_ADJ, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT_ADJ, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT_ADJ, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT_ADJ, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT_ADJ, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT_ADJ, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT_ADJ, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p61", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT_ADJ, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            // Row p62 stands to p02 as p61 stands to p01. Its cells are identical to p02's, but
            // Maroon from the third cell on.
            Rtf("p62", "22Z", Fonts.Tahoma8Bold, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p62", "35Y", Fonts.Tahoma8Bold, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p62", "6X", Fonts.Arial8Bold, Alignment.LEFT_ADJ, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "3X", Fonts.Arial8Bold, Alignment.ALL_CENTERED, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT_ADJ, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT_ADJ, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT_ADJ, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT_ADJ, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT_ADJ, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT_ADJ, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT_ADJ, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT_ADJ, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT_ADJ, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p62", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT_ADJ, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            // Row p03 uses Tahoma9 throughout, with leading widths 17X and 36X. Most of its cells
            // have flag false: only the 6X cell and the last amount cell carry true. This differs
            // from the alternating pattern of p01 and p11.
            Rtf("p03", "17X", Fonts.Tahoma9, Alignment.LEFT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "36X", Fonts.Tahoma9, Alignment.LEFT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Tahoma9, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Tahoma9, Alignment.ALL_CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The first amount cell of rows p03, p04 and p05 has seven leading placeholders in its
            // positive section, where every other amount cell has six.
            Rtf("p03", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row p04 opens with a single 121Z cell, then 4X, 7X and 3X, followed by ten amount
            // cells, all in Tahoma8 and MediumBlue. As in p03, only the 7X cell and the last
            // amount cell have flag true.
            Rtf("p04", "121Z", Fonts.Tahoma8, Alignment.LEFT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "4X", Fonts.Tahoma8, Alignment.LEFT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "7X", Fonts.Tahoma8, Alignment.LEFT_ADJ, true, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "3X", Fonts.Tahoma8, Alignment.ALL_CENTERED, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, true, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            // Row p05 repeats p04 cell for cell. The two rows differ only in the FormatRow values
            // and border calls given further down.
            Rtf("p05", "121Z", Fonts.Tahoma8, Alignment.LEFT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "4X", Fonts.Tahoma8, Alignment.LEFT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "7X", Fonts.Tahoma8, Alignment.LEFT_ADJ, true, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "3X", Fonts.Tahoma8, Alignment.ALL_CENTERED, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, true, KnownColor.MediumBlue, KnownColor.MediumBlue, KnownColor.White);
            // Row p11 returns to the 18X and 35X leading widths of p21, followed by 6X and 3X, in
            // Tahoma8 and black. Its ten amount cells alternate flag false and true.
            Rtf("p11", "18X", Fonts.Tahoma8, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "35X", Fonts.Tahoma8, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "6X", Fonts.Tahoma8, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "3X", Fonts.Tahoma8, Alignment.ALL_CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row p12 has exactly the same cells as p11. FormatRow below gives it a first value of
            // 1 where p11 gets 2.
            Rtf("p12", "18X", Fonts.Tahoma8, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "35X", Fonts.Tahoma8, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "6X", Fonts.Tahoma8, Alignment.LEFT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "3X", Fonts.Tahoma8, Alignment.ALL_CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT_ADJ, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Page-wide settings follow once every row has its cells. MarginesInit, Orientacja and
            // Skala receive only constant arguments here.
            MarginesInit(3, 5, 5, 2);
            Orientacja(false);
            Skala(100, 93);
            // Only x04 is passed to SeparatorBeforeFirstColumn, with false; this method gives no
            // other row code to it.
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow takes a row code, five whole numbers, a font and a colour. The x rows get
            // CourierNew10 in DarkSlateGray, the same colour as their cells, even though their
            // cells were registered with Arial10. x01 has the largest first value among the x
            // rows, 4.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The border calls for x01 span 0 to 3, in line with the three cells registered for
            // each x row.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // Rows x02 and x03 get all zeros except the third value, 5, which all four x rows
            // passed to FormatRow share.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The BottomBorder call for x04 passes exactly the same numbers and colour as the one
            // for x01.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // The p rows all get CourierNew12 in black and a third value of 0, unlike the 5 used
            // for x rows. p00 is passed neither to FormatRow nor to any border call in this
            // method.
            FormatRow("p21", 2, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            // Rows p01, p02, p61 and p62 share the values 0, 0, 0, 1, 1. Rows p03, p05, p11 and
            // p12 keep the last two values as 1, 1 but start with 1 or 2.
            FormatRow("p01", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p61", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p62", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            // Row p04 is the only p row whose last four FormatRow values are all zero. Its twin
            // p05 starts at 2 and ends 1, 1.
            FormatRow("p04", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p11", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p12", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            // Every p border call spans 0 to 14, in line with the fourteen cells per p row. p21
            // has 2 as the third figure of its top border, and p22 has it on its bottom border.
            // Every other p row uses 1 in that place on both borders.
            TopBorder("p21", 0, 14, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 14, 1, 0, 0, KnownColor.Black);
            TopBorder("p22", 0, 14, 1, 0, KnownColor.Black);
            BottomBorder("p22", 0, 14, 2, 2, 0, KnownColor.Black);
            // The fourth figure of both border calls is 1 for p01, p61, p03, p05, p11 and p12, but
            // 2 for p02 and p62. So the rows built with bold fonts differ here as well.
            TopBorder("p01", 0, 14, 1, 1, KnownColor.Black);
            BottomBorder("p01", 0, 14, 1, 1, 0, KnownColor.Black);
            TopBorder("p02", 0, 14, 1, 2, KnownColor.Black);
            BottomBorder("p02", 0, 14, 1, 2, 0, KnownColor.Black);
            TopBorder("p61", 0, 14, 1, 1, KnownColor.Black);
            BottomBorder("p61", 0, 14, 1, 1, 0, KnownColor.Black);
            TopBorder("p62", 0, 14, 1, 2, KnownColor.Black);
            BottomBorder("p62", 0, 14, 1, 2, 0, KnownColor.Black);
            TopBorder("p03", 0, 14, 1, 1, KnownColor.Black);
            BottomBorder("p03", 0, 14, 1, 1, 0, KnownColor.Black);
            // Row p04 is the only p row whose two border calls both pass 0 as the fourth figure.
            TopBorder("p04", 0, 14, 1, 0, KnownColor.Black);
            // This is the only BottomBorder call whose fifth figure is not 0: it passes 15, one
            // more than the 14 used as the span.
            BottomBorder("p04", 0, 14, 1, 0, 15, KnownColor.Black);
            // Row p05 gets the same border pair as p03, p11 and p12, not the one given to p04,
            // even though its cells match p04's.
            TopBorder("p05", 0, 14, 1, 1, KnownColor.Black);
            BottomBorder("p05", 0, 14, 1, 1, 0, KnownColor.Black);
            TopBorder("p11", 0, 14, 1, 1, KnownColor.Black);
            BottomBorder("p11", 0, 14, 1, 1, 0, KnownColor.Black);
            // Row p12 ends with the same border pair as p11. The rows x00, x02, x03 and p00 get no
            // border call from this method.
            TopBorder("p12", 0, 14, 1, 1, KnownColor.Black);
            BottomBorder("p12", 0, 14, 1, 1, 0, KnownColor.Black);
        }

        #endregion
    }
}
