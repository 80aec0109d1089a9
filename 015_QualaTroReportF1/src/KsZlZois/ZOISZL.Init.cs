/*
 * Sets up the cell styles and the page and row layout of this report inside the Init override of
 * ReportBase, using only calls to inherited members and keeping no state of its own. The first
 * block calls Rtf once per cell. Keys x00 to x04 get three cells each, and keys p21, p22, p00 to
 * p05, p11 and p12 get thirteen cells each. Three page-level calls follow. The rest of the method
 * applies FormatRow, TopBorder and BottomBorder per row, reusing the same key strings as the Rtf
 * calls, so those strings tie the two halves together.
 */
namespace QualaTro.Report.F1.KsZlZois
{
    using Algor;
    using System.Drawing;

    public partial class ZOISZL : ReportBase
    {
        /// <inheritdoc />

        public override void Init()
        {
            // In all three x00 cells the alignment is LEFT, the boolean is true and the colours
            // are DarkSlateGray, DarkSlateGray, White. Only the second argument differs. The same
            // three second arguments, in the same order, recur for every x key, so each x row is
            // built from one shared three-cell pattern.
            this.Rtf("x00", "37X", Fonts.Arial10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "5X", Fonts.Arial10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "43X", Fonts.Arial10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x01 keeps the x00 cells and changes only the alignment, to CENTER_H in all three. It
            // is the one x key that later receives FormatRow, TopBorder and BottomBorder calls
            // together.
            this.Rtf("x01", "37X", Fonts.Arial10, Alignment.CENTER_H, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "5X", Fonts.Arial10, Alignment.CENTER_H, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "43X", Fonts.Arial10, Alignment.CENTER_H, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x02 and x03 both right-align the first cell and centre the middle one. They differ
            // only in the third cell: LEFT for x02 and RIGHT for x03. Their later FormatRow calls
            // are also identical, so alignment is the only thing that separates them.
            this.Rtf("x02", "37X", Fonts.Arial10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "5X", Fonts.Arial10, Alignment.CENTER_H, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "43X", Fonts.Arial10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            this.Rtf("x03", "37X", Fonts.Arial10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "5X", Fonts.Arial10, Alignment.CENTER_H, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "43X", Fonts.Arial10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x04 is the only x key registered with false as the boolean argument, in all three
            // cells. Its alignments are RIGHT, LEFT, LEFT. Later it is also the only key passed to
            // SeparatorBeforeFirstColumn.
            this.Rtf("x04", "37X", Fonts.Arial10, Alignment.RIGHT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "5X", Fonts.Arial10, Alignment.LEFT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "43X", Fonts.Arial10, Alignment.LEFT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // Each p key registers thirteen cells in order. p21 opens with three centred cells,
            // all with the boolean set to true, using the same three second arguments as p22, p11
            // and p12.
            this.Rtf("p21", "18X", Fonts.Verdana9, Alignment.CENTER_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "35X", Fonts.Verdana9, Alignment.CENTER_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "6X", Fonts.Verdana9, Alignment.CENTER_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The remaining ten p21 cells come in five pairs. In each pair the first cell is RIGHT
            // with false and the second is LEFT with true. Within a pair the second argument is
            // repeated, as 14X,14X then 13X,13X then 14X,14X three more times. Changing one cell
            // of a pair without its partner breaks this alternation.
            this.Rtf("p21", "14X", Fonts.Verdana9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "14X", Fonts.Verdana9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "13X", Fonts.Verdana9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "13X", Fonts.Verdana9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "14X", Fonts.Verdana9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "14X", Fonts.Verdana9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "14X", Fonts.Verdana9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "14X", Fonts.Verdana9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "14X", Fonts.Verdana9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "14X", Fonts.Verdana9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 repeats p21 call for call in second argument, font, boolean and colours. The one
            // difference is that every cell is CENTER_H. The false/true alternation across the ten
            // trailing cells is therefore kept even though alignment no longer varies.
            this.Rtf("p22", "18X", Fonts.Verdana9, Alignment.CENTER_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "35X", Fonts.Verdana9, Alignment.CENTER_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "6X", Fonts.Verdana9, Alignment.CENTER_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "14X", Fonts.Verdana9, Alignment.CENTER_H, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "14X", Fonts.Verdana9, Alignment.CENTER_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "13X", Fonts.Verdana9, Alignment.CENTER_H, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "13X", Fonts.Verdana9, Alignment.CENTER_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "14X", Fonts.Verdana9, Alignment.CENTER_H, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "14X", Fonts.Verdana9, Alignment.CENTER_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "14X", Fonts.Verdana9, Alignment.CENTER_H, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "14X", Fonts.Verdana9, Alignment.CENTER_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "14X", Fonts.Verdana9, Alignment.CENTER_H, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "14X", Fonts.Verdana9, Alignment.CENTER_H, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 uses Tahoma9 in every cell except the third, which is Arial8. Its second
            // arguments differ from those of the other p keys. Every cell has true except the
            // twelfth. p00 has no FormatRow or border call later in this method.
            this.Rtf("p00", "21X", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "35X", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "6X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "14X", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "14X", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "15X", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "15X", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "16X", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "16X", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "16X", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "16X", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "14X", Fonts.Tahoma9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "14X", Fonts.Tahoma9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 passes a brace-wrapped pattern instead of a short token for its ten numeric
            // cells. Read as .NET custom numeric format syntax, its three semicolon-separated
            // sections apply to positive, negative and zero values. The zero section is a single
            // space, so under that reading a zero amount prints as a space rather than 0.00. The
            // booleans again alternate false/true in five pairs.
            this.Rtf("p01", "22Z", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "35X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "7X", Fonts.Arial8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 mirrors p01 cell for cell, including the numeric pattern and the false/true
            // pairing. It switches to the bold fonts Tahoma8Bold and, in the third cell,
            // Arial8Bold. Its first two second arguments are 22Z and 35Y.
            this.Rtf("p02", "22Z", Fonts.Tahoma8Bold, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "35Y", Fonts.Tahoma8Bold, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "6X", Fonts.Arial8Bold, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 drops the alternation: every cell has false except the last numeric cell, which
            // has true. The first numeric cell's pattern is not the same string as the other nine.
            this.Rtf("p03", "17X", Fonts.Tahoma9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "36X", Fonts.Tahoma9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "6X", Fonts.Tahoma9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 is one of only two keys, with p05, drawn in Maroon instead of Black. All its
            // cells use Tahoma8. As in p03, only the final cell has true and all others have
            // false. Its first three second arguments are 121Z, 4X and 7X.
            this.Rtf("p04", "121Z", Fonts.Tahoma8, Alignment.LEFT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p04", "4X", Fonts.Tahoma8, Alignment.LEFT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p04", "7X", Fonts.Tahoma8, Alignment.LEFT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p04", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            // p05 is a call-for-call copy of p04: same second arguments, fonts, alignments,
            // booleans and Maroon colours. The two rows differ only in their later FormatRow and
            // border arguments.
            this.Rtf("p05", "121Z", Fonts.Tahoma8, Alignment.LEFT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p05", "4X", Fonts.Tahoma8, Alignment.LEFT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p05", "7X", Fonts.Tahoma8, Alignment.LEFT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p05", "{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            this.Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            // p11 starts with the same three cells as p21 and p22 but in Tahoma8 and left-aligned.
            // It follows them with ten right-aligned numeric cells that alternate false/true in
            // five pairs, like p01.
            this.Rtf("p11", "18X", Fonts.Tahoma8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "35X", Fonts.Tahoma8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "6X", Fonts.Tahoma8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p12 repeats p11 exactly in every argument except the key. Any edit to one of the two
            // blocks needs the same edit in the other if both rows are to keep matching.
            this.Rtf("p12", "18X", Fonts.Tahoma8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p12", "35X", Fonts.Tahoma8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p12", "6X", Fonts.Tahoma8, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The page-level calls sit between the cell registrations and the per-row formatting.
            // Their numbers are passed as literals with no derivation in this method. This is the
            // only place in the report where they appear.
            this.MarginesInit(3, 5, 5, 2);
            this.Orientacja(false);
            this.Skala(100, 93);

            // Among all keys, only x04 receives this call, and it receives it with false.
            this.SeparatorBeforeFirstColumn("x04", false);
            // Only x01 to x04 get FormatRow among the x keys; x00 gets none. All x rows use
            // CourierNew10 and DarkSlateGray here, with 5 as the third argument. x01 (4,0,5,4,2)
            // and x04 (1,0,5,0,2) differ from x02 and x03, which both pass 0,0,5,0,0.
            this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // For the x keys, the second and third integers of TopBorder and BottomBorder are 0
            // and 3. Three is the number of Rtf cells registered for each x key.
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // The p rows pass CourierNew12 and Black to FormatRow, independent of the per-cell
            // fonts set through Rtf. In both p21 (2,0,0,2,0) and p22 (1,0,0,0,2) a 2 appears, but
            // in a different position. p00 is absent from this list and from the border calls.
            this.FormatRow("p21", 2, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p22", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p01", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p03", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p04", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p05", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p11", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p12", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            // For every p key the border calls pass 0 and 13. Thirteen equals the number of Rtf
            // cells registered for each p key above, just as 3 matches the x keys.
            this.TopBorder("p21", 0, 13, 2, 2, KnownColor.Black);
            this.BottomBorder("p21", 0, 13, 1, 0, 0, KnownColor.Black);
            // The p21 top edge and the p22 bottom edge both carry 2 as their third integer. The
            // p21 bottom edge and the p22 top edge carry 1.
            this.TopBorder("p22", 0, 13, 1, 0, KnownColor.Black);
            this.BottomBorder("p22", 0, 13, 2, 2, 0, KnownColor.Black);
            this.TopBorder("p01", 0, 13, 1, 1, KnownColor.Black);
            this.BottomBorder("p01", 0, 13, 1, 1, 0, KnownColor.Black);
            this.TopBorder("p02", 0, 13, 1, 2, KnownColor.Black);
            this.BottomBorder("p02", 0, 13, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p03", 0, 13, 1, 1, KnownColor.Black);
            this.BottomBorder("p03", 0, 13, 1, 1, 0, KnownColor.Black);
            this.TopBorder("p04", 0, 13, 1, 0, KnownColor.Black);
            // This is the only BottomBorder call whose sixth argument is not 0. Every other key, x
            // and p alike, passes 0 in that position.
            this.BottomBorder("p04", 0, 13, 1, 0, 15, KnownColor.Black);
            this.TopBorder("p05", 0, 13, 1, 1, KnownColor.Black);
            this.BottomBorder("p05", 0, 13, 1, 1, 0, KnownColor.Black);
            // p11 and p12 take the same border arguments as p01, p03 and p05, with 1 and 1 on both
            // the top and bottom edges. p02 instead uses 1 and 2, and p04 uses 1 and 0.
            this.TopBorder("p11", 0, 13, 1, 1, KnownColor.Black);
            this.BottomBorder("p11", 0, 13, 1, 1, 0, KnownColor.Black);
            this.TopBorder("p12", 0, 13, 1, 1, KnownColor.Black);
            this.BottomBorder("p12", 0, 13, 1, 1, 0, KnownColor.Black);
        }
    }
}
