/*
 * Builds the cell grid that the report's print calls fill. Each Rtf call appends one cell to the
 * row key it names, and a DruP call on that key, such as those in A54 for w21, w22 and w01, hands
 * its values to the key's cells in order. After the cell lists come the page size and margins,
 * then FormatRow, TopBorder and BottomBorder calls that refer back to the same keys only by their
 * text. Nothing is computed at run time, so every layout change is an edit to a literal, and a
 * misspelt key names a different row rather than the intended one.
 */
namespace QualaTro.Report.M1.TelnoLin
{
    using QualaTro.Algor;
    using System.Drawing;
    
    
    /// <summary>
    /// Layout of one printed register with six sections, keyed by the prefixes m, c, k, w, l and n.
    /// Each section has 21, 22, 00 and 01 keys. The class holds no state of its own; all setup
    /// happens in Init.
    /// </summary>
    public partial class PRR02SDRU4 : ReportBase
    {
        
        /// <summary>
        /// Registers the cells for every key first, then sets the page size and margins, then row
        /// formatting and borders for the 21, 22 and 01 keys. Every argument is a literal, so the
        /// layout is the same on every call.
        /// </summary>
        public override void Init()
        {
            // Rtf takes no column index, so a cell's position in its row can only come from the
            // order of the calls with the same key. Moving a line within a key's block moves that
            // column. Every cell passes the same trailing true and the colours Black, Black,
            // White, so only the key, the format, the font and the alignment vary from line to
            // line. The m header keys get eleven cells each: one 5X followed by ten 7X, whose
            // numbers add up to 75.
            this.Rtf("m21", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the second m21 cell, the first of the ten 7X cells that follow the single 5X
            // cell. Inserting a call anywhere in this run shifts every later cell one place to the
            // right.
            this.Rtf("m21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // 7X is shared with the k headers, which open the same way with 5X and then 7X but
            // carry one 7X fewer.
            this.Rtf("m21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // m21 closes here with eleven cells, the same count that m22, m00 and m01 reach below.
            this.Rtf("m21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // m22 is cell for cell the same as m21. The two keys differ only in the second
            // FormatRow argument below.
            this.Rtf("m22", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Nothing links these lists to each other except their matching text. A width change
            // to an m21 cell needs the same edit here, in m00, and at the matching position in m01
            // wherever that position is a text cell.
            this.Rtf("m22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Eleventh and last m22 cell.
            this.Rtf("m22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // m00 repeats the m21 and m22 cell list exactly. No FormatRow, TopBorder or
            // BottomBorder call below names a 00 key in any section, so 00 rows are set up only by
            // their Rtf entries.
            this.Rtf("m00", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // m00 is built from the same literals as m21 and m22, so it lines up with them cell
            // for cell.
            this.Rtf("m00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // m00 ends with eleven cells, like the two m header keys.
            this.Rtf("m00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Keeps the leading 5X text cell of the headers, then adds ten numeric cells. The
            // count stays at eleven, which lines up with the 0 to 11 border span on m01.
            this.Rtf("m01", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Inside the braces are three .NET custom format sections for positive, negative and
            // zero values. 12.5 prints as " 12.50", -3 as "- 3.00" and 0 as "0.0", so a zero shows
            // one decimal where other values show two. The space in each section is a literal, not
            // a group separator. Numeric cells are centred, while the text cells are
            // right-aligned.
            this.Rtf("m01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The zero section is chosen after rounding by the first or second section. So 0.004
            // rounds to 0.00 and prints as "0.0", and -0.004 also prints "0.0". Integer digits
            // beyond the three placeholders still print, with no grouping, so 12345.5 gives "
            // 12345.50".
            this.Rtf("m01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Numeric cells pass a format in braces where the text cells pass a width code such as
            // 5X. No numeric cell in this method carries a width code.
            this.Rtf("m01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("m01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The tenth numeric cell brings m01 to eleven cells in all.
            this.Rtf("m01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The c keys are the largest set at fifteen cells: 5X, 9X, 25X, 5X, three 6X and eight
            // 4X, whose numbers add up to 94. c21, c22 and c00 each repeat this list, so a width
            // change has to be made in all three.
            this.Rtf("c21", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // 9X is the second c header cell. No other section uses a 9X cell.
            this.Rtf("c21", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // 25X is the widest header cell outside the n section, whose first cell is 34X.
            this.Rtf("c21", "25X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c21", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The three 6X cells of each c key are the only 6X cells in the layout.
            this.Rtf("c21", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c21", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c21", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Eight 4X cells end each c header key. 4X is the narrowest width code used anywhere
            // here.
            this.Rtf("c21", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c21", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c21", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c21", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c21", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c21", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c21", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Fifteenth and last c21 cell.
            this.Rtf("c21", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // c22 starts the second copy of the fifteen-cell c list. Its widths must stay in step
            // with c21 cell by cell.
            this.Rtf("c22", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c22", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c22", "25X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c22", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c22", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c22", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c22", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // c22 ends here with fifteen cells.
            this.Rtf("c22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // c00 starts the third copy of the c list. Like m00, it is not named by any FormatRow
            // or border call.
            this.Rtf("c00", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c00", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c00", "25X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c00", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c00", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c00", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c00", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Fifteenth and last c00 cell.
            this.Rtf("c00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The first three cells repeat the 5X, 9X and 25X of the c headers. The twelve numeric
            // cells that follow take the places of the 5X, 6X and 4X header cells, keeping the
            // count at fifteen.
            this.Rtf("c01", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // c01 keeps three text cells, 5X, 9X and 25X, before its numbers. No other 01 key has
            // more than one text cell.
            this.Rtf("c01", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The 25X text cell sits under the 25X header cells, so both share one width code.
            this.Rtf("c01", "25X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The first numeric c01 cell sits where the headers have their second 5X cell. For
            // example, 1234.5 prints as " 1234.50" in it.
            this.Rtf("c01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The six numeric cells up to here cover the header positions of the second 5X, the
            // three 6X cells and the first two 4X cells.
            this.Rtf("c01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("c01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The twelfth numeric cell brings c01 to fifteen cells, matching the c border span.
            this.Rtf("c01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Each k key has twelve cells: one 5X, nine 7X and two 8X, whose numbers add up to 84.
            this.Rtf("k21", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The k headers open like the m headers, with 5X and then 7X, but carry nine 7X cells
            // instead of ten and end with two 8X cells.
            this.Rtf("k21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Ninth and last 7X cell of k21.
            this.Rtf("k21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The two 8X cells that close each k key are the only 8X cells in the layout.
            this.Rtf("k21", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k21", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // k22 repeats the twelve k21 cells in the same order.
            this.Rtf("k22", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k22", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // k22 ends with its second 8X cell, for twelve cells in all.
            this.Rtf("k22", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // k00 is the third copy of the k list and gets no row formatting or borders of its
            // own.
            this.Rtf("k00", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k00", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Twelfth and last k00 cell.
            this.Rtf("k00", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // One 5X text cell and eleven numeric cells make twelve in all, matching the k headers
            // and the 0 to 12 border span.
            this.Rtf("k01", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The eleven numeric k01 cells take the places of the nine 7X and two 8X header cells.
            // A negative value takes the second section, where the minus and the space are
            // literals and the digits come from the absolute value, so -7.1 prints as "- 7.10".
            this.Rtf("k01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("k01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Eleventh numeric cell. k01 now has twelve cells, matching the k headers.
            this.Rtf("k01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Each w key has nine cells: one 10X and eight 11X, whose numbers add up to 98.
            this.Rtf("w21", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // A54 prints w21 with nine heading strings, one per cell. The 10X cell before this one
            // gets the heading for coefficient A, and this cell gets the one for coefficient N.
            this.Rtf("w21", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w21", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w21", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w21", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w21", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w21", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w21", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Eighth 11X cell. w21 holds nine cells, one for each heading A54 passes.
            this.Rtf("w21", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // A54 prints w22 straight after w21 with nine strings of spaces, so in that method
            // this key gives a row of blank cells under the headings.
            this.Rtf("w22", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w22", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w22", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w22", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w22", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w22", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w22", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w22", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Ninth and last w22 cell.
            this.Rtf("w22", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // w00 repeats the w header list. A54 prints only w21, w22 and w01.
            this.Rtf("w00", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Last w00 cell.
            this.Rtf("w00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Unlike the other 01 keys, w01 has no leading text cell. All nine entries use the
            // number format, including the first position, which is 10X in the w headers.
            this.Rtf("w01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // A54 fills w01 with e704[0] to e704[8], the nine wspolczynnik columns of its SELECT
            // in order, so each numeric cell formats one coefficient. A coefficient of 1.25 prints
            // as " 1.25".
            this.Rtf("w01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The sixth numeric w01 cell receives e704[5], the wspolczynnik_q column.
            this.Rtf("w01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("w01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The ninth numeric cell receives e704[8], the wspolczynnik_w column. A54 also names
            // w01 in its closing LineMove(2, "w01").
            this.Rtf("w01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Each l key has eight cells: one 5X and seven 11X, whose numbers add up to 82.
            this.Rtf("l21", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The seven 11X cells of each l key use the same width code as the eight 11X cells of
            // the w headers.
            this.Rtf("l21", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l21", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l21", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l21", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l21", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l21", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Seventh 11X cell, closing l21 at eight cells.
            this.Rtf("l21", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // l22 repeats the eight l21 cells.
            this.Rtf("l22", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l22", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l22", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l22", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l22", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l22", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l22", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l22", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // l00 repeats the l header list again, with no FormatRow or border call naming it.
            this.Rtf("l00", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Last l00 cell.
            this.Rtf("l00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // One 5X text cell and seven numeric cells make eight in all, matching the l headers.
            this.Rtf("l01", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Seven numeric cells follow the 5X text cell, one under each 11X header cell. For
            // example, 250 prints as " 250.00".
            this.Rtf("l01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Seventh numeric cell. l01 has eight cells in all, matching the l border span.
            this.Rtf("l01", "{ ##0.00;- ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The n keys have only two cells, 34X and 18X. They are the only header cells that use
            // Arial10.
            this.Rtf("n21", "34X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // 34X and 18X appear in no other section. Together they make the smallest header, two
            // cells.
            this.Rtf("n21", "18X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n22", "34X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n22 repeats the two n21 cells.
            this.Rtf("n22", "18X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("n00", "34X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n00 repeats the two cells once more.
            this.Rtf("n00", "18X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n01 opens with a text cell of the same width and font as the n header cells, so its
            // first column lines up with theirs.
            this.Rtf("n01", "34X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Here the integer part has a literal space before the last three digits, so 12345.5
            // prints as "12 345.50". The space is not repeated for larger numbers: 1234567 prints
            // as "1234 567.00". This cell uses Arial8, while the cell before it and the n header
            // cells use Arial10.
            this.Rtf("n01", "{### ##0.00;-### ##0.00;0.0}", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This passes 100 as the first argument. PRR01OFERDRU.Init passes 0 for both, and the
            // second argument is 0 in both methods.
            this.Rozmiar(100, 0);
            // Differs from PRR01OFERDRU.Init, which calls MarginesInit(0, 5, 5, 2), only in the
            // second argument, 0 here. No Skala call follows, so this Init sets no scale of its
            // own.
            this.MarginesInit(0, 0, 5, 2);
            // Every section repeats the same three FormatRow calls with only the key changed. The
            // second argument is 2 for the 21 row, 1 for the 22 row and 4 for the 01 row. Each
            // cell above names an Arial font, while these calls all pass CourierNew12.
            this.FormatRow("m21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // In all eighteen FormatRow calls, six sections times three rows, the third and fourth
            // arguments are 0 and the fifth and sixth are 2.
            this.FormatRow("m22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // 4 is the largest second argument passed to FormatRow. The data rows A54 prints
            // through w01 get the same value from the w01 call below.
            this.FormatRow("m01", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // The third argument of each border call equals the number of cells registered for
            // that section's keys: 11 here, then 15, 12, 9, 8 and 2 for the c, k, w, l and n
            // sections. The code keeps this equal in every section, so a change to a section's
            // cell count needs the same change in its six border calls.
            this.TopBorder("m21", 0, 11, 2, 2, KnownColor.Black);
            // BottomBorder takes one argument more than TopBorder, placed before the colour. Every
            // BottomBorder call here passes 0 for it.
            this.BottomBorder("m21", 0, 11, 2, 2, 0, KnownColor.Black);
            // m22 gets the same top and bottom borders as m21, argument for argument.
            this.TopBorder("m22", 0, 11, 2, 2, KnownColor.Black);
            // Every border span here starts at 0.
            this.BottomBorder("m22", 0, 11, 2, 2, 0, KnownColor.Black);
            // The 01 row's border calls differ from those of the 21 and 22 rows only in the fourth
            // argument, 1 instead of 2. The same pattern holds in every section.
            this.TopBorder("m01", 0, 11, 1, 2, KnownColor.Black);
            // The m block ends here. Each following section repeats the same order: three
            // FormatRow calls for 21, 22 and 01, then top and bottom borders for the same three
            // keys.
            this.BottomBorder("m01", 0, 11, 1, 2, 0, KnownColor.Black);
            // The c section starts the same three-call FormatRow pattern, with only the key
            // changed.
            this.FormatRow("c21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("c22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // c01 mixes three text cells with twelve numeric ones, yet gets the same FormatRow
            // values as every other 01 key.
            this.FormatRow("c01", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // The span of 15 matches the fifteen cells of c21, c22 and c01.
            this.TopBorder("c21", 0, 15, 2, 2, KnownColor.Black);
            this.BottomBorder("c21", 0, 15, 2, 2, 0, KnownColor.Black);
            this.TopBorder("c22", 0, 15, 2, 2, KnownColor.Black);
            this.BottomBorder("c22", 0, 15, 2, 2, 0, KnownColor.Black);
            // As in the m section, the c01 borders pass 1 where the c header borders pass 2.
            this.TopBorder("c01", 0, 15, 1, 2, KnownColor.Black);
            this.BottomBorder("c01", 0, 15, 1, 2, 0, KnownColor.Black);
            // The k section follows the same pattern.
            this.FormatRow("k21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("k22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("k01", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // The span of 12 matches the twelve cells of each k key.
            this.TopBorder("k21", 0, 12, 2, 2, KnownColor.Black);
            this.BottomBorder("k21", 0, 12, 2, 2, 0, KnownColor.Black);
            this.TopBorder("k22", 0, 12, 2, 2, KnownColor.Black);
            this.BottomBorder("k22", 0, 12, 2, 2, 0, KnownColor.Black);
            // k01 top border, with 1 in the fourth argument as in the other data rows.
            this.TopBorder("k01", 0, 12, 1, 2, KnownColor.Black);
            this.BottomBorder("k01", 0, 12, 1, 2, 0, KnownColor.Black);
            // The w section follows the same pattern. Its 01 row is the only one without a text
            // cell, but it gets the same FormatRow values.
            this.FormatRow("w21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("w22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("w01", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // The span of 9 matches the nine cells per w key, and with them the nine columns A54
            // prints.
            this.TopBorder("w21", 0, 9, 2, 2, KnownColor.Black);
            this.BottomBorder("w21", 0, 9, 2, 2, 0, KnownColor.Black);
            this.TopBorder("w22", 0, 9, 2, 2, KnownColor.Black);
            this.BottomBorder("w22", 0, 9, 2, 2, 0, KnownColor.Black);
            // w01 borders frame each coefficient row that A54 prints.
            this.TopBorder("w01", 0, 9, 1, 2, KnownColor.Black);
            this.BottomBorder("w01", 0, 9, 1, 2, 0, KnownColor.Black);
            // The l section follows the same pattern.
            this.FormatRow("l21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("l22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("l01", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // The span of 8 matches the eight cells of each l key.
            this.TopBorder("l21", 0, 8, 2, 2, KnownColor.Black);
            this.BottomBorder("l21", 0, 8, 2, 2, 0, KnownColor.Black);
            this.TopBorder("l22", 0, 8, 2, 2, KnownColor.Black);
            this.BottomBorder("l22", 0, 8, 2, 2, 0, KnownColor.Black);
            this.TopBorder("l01", 0, 8, 1, 2, KnownColor.Black);
            this.BottomBorder("l01", 0, 8, 1, 2, 0, KnownColor.Black);
            // The n section is the last. Its FormatRow calls also pass CourierNew12, while its
            // cells name Arial10 or Arial8.
            this.FormatRow("n21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("n22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("n01", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // The span of 2 is the smallest in the layout, matching the two cells of n21, n22 and
            // n01.
            this.TopBorder("n21", 0, 2, 2, 2, KnownColor.Black);
            this.BottomBorder("n21", 0, 2, 2, 2, 0, KnownColor.Black);
            this.TopBorder("n22", 0, 2, 2, 2, KnownColor.Black);
            this.BottomBorder("n22", 0, 2, 2, 2, 0, KnownColor.Black);
            this.TopBorder("n01", 0, 2, 1, 2, KnownColor.Black);
            // Last call of Init. Nothing after it uses or changes the registered keys.
            this.BottomBorder("n01", 0, 2, 1, 2, 0, KnownColor.Black);
        }
    }
}
