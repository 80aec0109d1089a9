/*
 * Registers the report's row layouts: for each row key a sequence of Rtf calls builds an ordered
 * list of cells, each with a picture, font, alignment, a boolean flag and three colours. After the
 * cells come three page-wide settings, then per-key row settings (FormatRow) and top and bottom
 * borders for some keys. Nothing here reads or prints data. The printing steps shown in this
 * class, A02 and A06, pass only the key "p01" to DruY, with 13 values for its 13 cells. The
 * lower-case and upper-case "p" families are built from the same cell lists but get different row
 * and border settings, so a column change has to be repeated in every key that should show it.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.B1.Budzetzad
{
    /// <summary>
    /// Report layout for the task budget. Init only registers formats; it reads no data. Each row
    /// key ("x00".."x04", "p00".."p03", "p21", "p22" and their upper-case "P" twins) gets its own
    /// ordered list of cell formats from the Rtf calls below.
    /// </summary>
    public partial class BUDZETZADW1 : ReportBase
    {
        /// <summary>
        /// Inicjalizacja obiektu raportu.
        /// </summary>
        public override void Init()
        {
            // The "x" keys form a three-column block with picture widths 37 + 5 + 43 = 85
            // characters. All five keys use the same widths; only alignment and the boolean flag
            // change between them.
            this.Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // The x00 cells keep their registration order, so the 37X, 5X and 43X calls here form
            // the row's cell list in that sequence; swapping two of these calls swaps their places
            // in that list.
            this.Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // "x01" uses the same widths and colours as "x00" but centres all three cells, whereas
            // "x00" left-aligns all three.
            this.Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // From "x02" on, the middle 5-character cell is centred. The outer cells alternate
            // between right and left alignment.
            this.Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // The middle 5X cell of "x02" passes true like its outer cells; within the "x" block
            // only "x04" sets this flag to false.
            this.Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // "x03" copies "x02" except for its last cell, which is right-aligned here and
            // left-aligned in "x02"; both keep the centred middle cell.
            this.Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // "x04" is the only "x" key whose cells pass false as the fifth argument. It is also
            // the key named in SeparatorBeforeFirstColumn and given its own FormatRow and
            // BottomBorder further down.
            this.Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // In "x04" the middle 5X cell is left-aligned rather than centred as in "x02" and
            // "x03", while the outer cells are right then left, as in "x02".
            this.Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // "p21" and "p22" carry 13 cells with text pictures only ("X"/"Y" widths). The fifth
            // argument here follows the same true/false pattern as the matching columns of
            // "p00".."p03". Keep the two in step when a column changes.
            this.Rtf("p21", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Widths for "p21": 18+38+3+4+4+3+5+4+10+19+27+12+2 = 149 characters.
            this.Rtf("p21", "38Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Cells 3, 4, 6 and 7 (3X, 4X, 3X and 5X) are the only ones in this row that pass
            // false; the other nine pass true. "p00" to "p03" switch the flag to false at the same
            // four positions.
            this.Rtf("p21", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fourth and fifth cells are both 4X and differ only in the boolean flag; the
            // matching data cells in "p00" to "p03" are both "9999" and differ in the same way.
            this.Rtf("p21", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Cells 9 to 11 (10X, 19X and 27Y) have the same widths as the text cells at the same
            // positions in "p00" to "p03", so header and data keys agree there; changing the width
            // on one side alone breaks that agreement.
            this.Rtf("p21", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "19X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "27Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The thirteenth and last cell is 2X; every "p" and "P" key ends with this same 2X
            // cell, centred in all of them.
            this.Rtf("p21", "2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "p22" repeats "p21" exactly except for the first cell, which is left-aligned rather
            // than centred.
            this.Rtf("p22", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From the second cell on, "p22" is identical to "p21": same widths, flags, font,
            // colours and centring.
            this.Rtf("p22", "38Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "19X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "27Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "p00" uses Arial8; "p01".."p03" use Arial9 with an identical column list. Numeric
            // columns use "9" pictures and are right-aligned; text columns are left-aligned.
            this.Rtf("p00", "18X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The first three cells of "p00" keep the header widths 18X, 38Y and 3X but are
            // left-aligned, where "p21" centres them.
            this.Rtf("p00", "38Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Columns 4, 5, 7 and 8 are digit pictures of 4, 4, 5 and 4 characters. They sit where
            // "p21" has the text widths 4X, 4X, 5X and 4X.
            this.Rtf("p00", "9999", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Both "9999" cells hold four digits, and like the 4X header cells at the same
            // positions the first passes false and the second true.
            this.Rtf("p00", "9999", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the only five-digit picture in the row, at position seven, under the 5X
            // header cell; cell eight returns to four digits.
            this.Rtf("p00", "99999", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "9999", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The text cells at positions 9 to 11 are left-aligned but keep the header widths
            // unchanged.
            this.Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "19X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The 27Y cell is one of only two "Y" pictures in each "p" and "P" list, the other
            // being the 38Y cell in second place; every other text cell uses an "X" picture.
            this.Rtf("p00", "27Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The amount picture "###### ##0.00" is 13 characters wide and shows two decimals.
            // Summing the row gives 18+38+3+4+4+3+5+4+10+19+27+13+2 = 150, one more than the 12X
            // header cell above it.
            this.Rtf("p00", "###### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The closing 2X cell is centred, unlike the other text cells in this row, which are
            // left-aligned.
            this.Rtf("p00", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "p01" is the key the shown printing steps pass to DruY. A02 sends t7[24], t7[25] and
            // then t7[0] to t7[10], and A06 the same slots of t3 with 16 and 17 in place of 24 and
            // 25: 13 values for the 13 cells registered here.
            this.Rtf("p01", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // As in "p00", cells 3, 4, 6 and 7 pass false and the rest pass true; the cell lists
            // differ only in the font, Arial9 instead of Arial8.
            this.Rtf("p01", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "9999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "99999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "27Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This amount cell is the twelfth in the list. A02 prints the full row when n0 is 2
            // and otherwise a short row when lp_7 is above 1; in the short row the twelfth value,
            // t7[9], is the only one filled besides the first two. A06 does the same with t3 for
            // n0 6 and lp_3.
            this.Rtf("p01", "###### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This last cell receives t7[10] or t3[10] in a full row. In the short row it gets an
            // empty string, as do cells 3 to 11.
            this.Rtf("p01", "2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "p02" repeats the "p01" cell list exactly; its FormatRow values and border calls
            // below are what set it apart.
            this.Rtf("p02", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "9999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "99999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "27Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "###### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "p03" also repeats "p01" cell for cell, and its FormatRow values equal those of
            // "p02". The two keys differ only in the third number of the top border: 1 for "p02"
            // and 2 for "p03".
            this.Rtf("p03", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "9999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "99999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "27Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "###### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The upper-case keys duplicate the lower-case set. Key names are therefore
            // case-sensitive: "P21" and "p21" are registered separately. A change to one family is
            // not picked up by the other.
            this.Rtf("P21", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "P21" repeats "p21" cell for cell, centred throughout with the same false flags at
            // cells 3, 4, 6 and 7. No FormatRow or border call names "P21" or "P22".
            this.Rtf("P21", "38Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P21", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P21", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P21", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P21", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P21", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P21", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P21", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P21", "19X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P21", "27Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P21", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P21", "2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Unlike "p22", the first cell of "P22" is centred.
            this.Rtf("P22", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // With its first cell centred, "P22" is identical to "P21" in every cell.
            this.Rtf("P22", "38Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P22", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P22", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P22", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P22", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P22", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P22", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P22", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P22", "19X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P22", "27Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P22", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P22", "2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "P00".."P03" match "p00".."p03" cell for cell. They differ only in the FormatRow
            // values given below and in having no TopBorder or BottomBorder calls.
            this.Rtf("P00", "18X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "P00" shares the Arial8 font of "p00". Neither "p00" nor "P00" is named in any
            // FormatRow, TopBorder or BottomBorder call, so these two keys get cell formats only.
            this.Rtf("P00", "38Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "9999", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "9999", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "99999", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "9999", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "19X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "27Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "P00" keeps the same 13-character, two-decimal amount picture as "p00", so the
            // twelfth cell has the same shape in both families.
            this.Rtf("P00", "###### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P00", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "P01" to "P03" use Arial9, like their lower-case twins, and the same flag pattern at
            // cells 3, 4, 6 and 7.
            this.Rtf("P01", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "9999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "99999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "27Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "###### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "9999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "99999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "27Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "###### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P03", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P03", "38Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P03", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P03", "9999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P03", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P03", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P03", "99999", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P03", "9999", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P03", "10X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P03", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P03", "27Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P03", "###### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P03", "2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Page setup runs after all cells are registered. Rozmiar gets (0, 0), Orientacja gets
            // true and Skala gets (1, 93).
            this.Rozmiar(0, 0);
            this.Orientacja(true);
            this.Skala(1, 93);
            // Passes false for the separator before the first column, for "x04" only.
            this.SeparatorBeforeFirstColumn("x04", false);
            // "x01" is the only "x" key given non-zero first, fourth and fifth FormatRow values
            // (4, 4 and 2). It also has both a top and a bottom border.
            this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The 3 in the second numeric position equals the number of cells registered for
            // "x01", just as the 13 in the "p" border calls equals the 13 cells of those keys.
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // Compared with its own top border (0, 3, 1, 4), this bottom border changes the fourth
            // number to 2 and adds a trailing 0, the extra argument that every BottomBorder call
            // here takes.
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // "x02" and "x03" share identical settings, with zeros everywhere except the third
            // value.
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // "x04" closes the "x" block with a bottom border that matches the one on "x01".
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // With this call, "x01" and "x04" are the only "x" keys with a bottom border, and
            // "x01" is the only one with a top border.
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // The "p" rows switch the FormatRow font to CourierNew12, while their cells above were
            // registered with Arial8/9.
            this.FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // "p02" and "p03" share identical row settings (1, 0, 0, 3, 5). They differ from "p01"
            // (0, 0, 0, 2, 2).
            this.FormatRow("p02", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p03", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            // "p21" and "p22" differ in their row settings only in the first value, 2 against 1.
            // Their last four values (0, 0, 2, 2) equal those of "p01".
            this.FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Border calls for "p" rows come in top/bottom pairs. The second argument is 0 and the
            // third 13 for all of them except "p01"'s top border, which passes 0 there.
            this.TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            // Besides the 13, the bottom border of "p01" differs from its top border in the third
            // number, 1 instead of 0; both end their border values with 2.
            this.BottomBorder("p01", 0, 13, 1, 2, 0, KnownColor.Black);
            // "p02" and "p03" use 2 and 4 for the two border values, except "p02"'s top border,
            // which uses 1. "p21" and "p22" use 2 and 2 throughout.
            this.TopBorder("p02", 0, 13, 1, 4, KnownColor.Black);
            this.BottomBorder("p02", 0, 13, 2, 4, 0, KnownColor.Black);
            // The top and bottom borders of "p03" carry the same four leading numbers, 0, 13, 2
            // and 4, as the bottom border of "p02".
            this.TopBorder("p03", 0, 13, 2, 4, KnownColor.Black);
            this.BottomBorder("p03", 0, 13, 2, 4, 0, KnownColor.Black);
            // "p21" and "p22" get identical border calls with 0, 13, 2 and 2 in both. The two
            // header keys therefore differ only in first-cell alignment and in the first FormatRow
            // value.
            this.TopBorder("p21", 0, 13, 2, 2, KnownColor.Black);
            this.BottomBorder("p21", 0, 13, 2, 2, 0, KnownColor.Black);
            this.TopBorder("p22", 0, 13, 2, 2, KnownColor.Black);
            this.BottomBorder("p22", 0, 13, 2, 2, 0, KnownColor.Black);
            // The "P" rows get row settings only: zero in every position except the first, which
            // is 1 for "P02" and "P03". No borders are declared for them.
            this.FormatRow("P01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // "P02" and "P03" have equal row settings, as "p02" and "p03" do. None of the "P" keys
            // passes the non-zero fourth and fifth values that "p01" to "p03" use.
            this.FormatRow("P02", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("P03", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
        }
    }
}
