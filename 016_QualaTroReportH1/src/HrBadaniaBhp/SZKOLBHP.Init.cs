/*
 * Sets up cell and row styling for the SZKOLBHP report by overriding Init from ReportBase, using
 * only inherited helpers and literal arguments, with no data involved. It first registers column
 * definitions with Rtf under string row keys: five x-prefixed keys with three columns each in
 * Courier New 9 and dark slate gray, and nine p-prefixed keys with twelve columns each in Arial 8.
 * It then calls Rozmiar and Skala with fixed values. Last, it applies row-level settings through
 * SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder to some of those keys. Keys
 * x00, p00 and P00 get columns here but no row-level call.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.H1.HrBadaniaBhp
{
    public partial class SZKOLBHP : ReportBase
    {
        /// <summary>
        /// Every argument is a literal, so the layout is the same on each run. The key strings are
        /// the only link between the Rtf calls and the later row calls. A key renamed in one place
        /// must be renamed everywhere it appears.
        /// </summary>
        public override void Init()
        {
            // Each Rtf call passes a row key, a format code, a font, an alignment, a boolean flag
            // and three colors. Keys x00 through x04 all repeat the codes 37X, 5X and 43X in that
            // order, with the same font and the same color triple. They differ only in alignment
            // and flag, so lines at the same position can be compared key by key.
            this.Rtf("x00", "37X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "5X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "43X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 centers all three of its columns, where x00 left-aligns them all.
            this.Rtf("x01", "37X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "5X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "43X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 aligns its columns right, center, left. The middle 5X column stays centered in
            // x02 and x03.
            this.Rtf("x02", "37X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "5X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "43X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x03 differs from x02 only in its last column, which is right-aligned instead of
            // left-aligned.
            this.Rtf("x03", "37X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "5X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "43X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key whose flag is false in all three columns; x00 to x03 pass true
            // throughout. Its alignments run right, left, left.
            this.Rtf("x04", "37X", Fonts.CourierNew9, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "5X", Fonts.CourierNew9, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "43X", Fonts.CourierNew9, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p21 and p22 each define twelve columns with the same codes, but in a different
            // order: p21 puts the empty-code, justified column second, and p22 puts it third,
            // after 6X. In p21 the empty-code column and the first 9X column pass false as the
            // flag. The second 9X column is justified rather than right-aligned.
            this.Rtf("p21", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "24X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "9X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "9X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "20X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "36X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "36X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p22's empty-code column keeps Justify but passes true, and its 6X column is
            // left-aligned with the flag false. Both 9X columns are right-aligned with true,
            // unlike p21.
            this.Rtf("p22", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "6X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "24X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "20X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "36X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "36X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 and its capitalised twin P00 use red for all three colors. They pass the same
            // argument lists column for column, so the two keys receive identical column settings.
            // Positions 8, 9 and 12 use 8X here, where the p01 to p03 keys put the Add.MM.yyyy
            // pattern at those positions.
            this.Rtf("p00", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "1X", Fonts.Arial8, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "5X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "24X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "14X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "20X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "35X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // This duplicates the p00 list under the key P00. An edit made to only one of the two
            // blocks makes them diverge.
            this.Rtf("P00", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "1X", Fonts.Arial8, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "5X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "24X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "14X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "20X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "35X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // p01 through p03 share the p00 layout for the first five positions: 3X, 1X with
            // false, justified 5X, then two 7X columns. They replace the 8X codes with the
            // Add.MM.yyyy pattern and use 30 in place of 35 at position 11.
            this.Rtf("p01", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "1X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "5X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 uses the Y suffix here and in the 20Y and 30Y codes below. P01 uses X at those
            // three positions, and these suffixes are the only difference between the two blocks'
            // arguments.
            this.Rtf("p01", "24Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "20Y", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "30Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P01 matches p01 in every font, alignment, flag and color; only the 24X, 20X and 30X
            // codes differ.
            this.Rtf("P01", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "1X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "5X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "24X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "20X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "30X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 differs from p01 only at position 6, which uses 24X instead of 24Y, and at
            // position 11, which uses 30X instead of 30Y. It keeps 20Y at position 10.
            this.Rtf("p02", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "1X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "5X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "24X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This 20Y is the one point where p02 and P02 differ; P02 passes 20X at the same
            // position.
            this.Rtf("p02", "20Y", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "30X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P02 is p02 with every code ending in X, so it matches P01 argument for argument.
            this.Rtf("P02", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "1X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "5X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "24X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "20X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "30X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03 repeats p02's codes, including 20Y. It passes false as the flag in its first ten
            // columns and true only in the last two.
            this.Rtf("p03", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "1X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "5X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This 7X column is left-aligned in p03, while p00 to P02 right-align it; it is p03's
            // only alignment change from p02.
            this.Rtf("p03", "7X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "7X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "24X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "14X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "20Y", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "30X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Both calls take constant arguments and are placed after every Rtf registration and
            // before any row-level call.
            this.Rozmiar(0, 0);
            this.Skala(1, 100);

            // The x block gets this call once, on its last key, x04, with false. The p block gets
            // the same call on p03. No other key receives it in this method.
            this.SeparatorBeforeFirstColumn("x04", false);

            // FormatRow passes a key, five integers, a font and a color. x01 passes 4 as the first
            // and fourth integers and 2 as the fifth. The row font here is Courier New 10, while
            // x01's columns were registered with Courier New 9; the two fonts are set by separate
            // calls.
            this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x01 is the only x key given a top border. The 3 passed as the second integer equals
            // the three columns registered per x key, just as the p rows pass 12 for their twelve
            // columns. Check these values if a column is added or removed.
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // BottomBorder takes one more integer than TopBorder; x01 and x04 pass the same values
            // 0, 3, 1, 2, 0.
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // x02 and x03 pass zeros except for the 5 in the third integer, which every x row
            // uses. They get no borders here.
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 repeats x01's bottom border, but its row settings use 1 where x01 uses 4, and 0
            // where x01 uses 4 in the fourth integer.
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // This is the p-block counterpart of the x04 call above, again passing false for the
            // block's last key.
            this.SeparatorBeforeFirstColumn("p03", false);

            // Every p row is formatted with Courier New 12 and black, though its columns use Arial
            // 8. p01 and P01 differ only in the first integer, 1 against 0.
            this.FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p02, P02 and p03 share the same row settings 4, 0, 0, 3, 5, in contrast to the 2, 2
            // ending used by p01, P01, p21 and p22.
            this.FormatRow("p02", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("P02", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p03", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);

            // p21 and p22 differ only in the first integer, 2 for p21 and 1 for p22.
            this.FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            // p01 and P01 pass 0, 0, 0, 2 to TopBorder, with no 12, unlike the p02 group. Their
            // bottom borders use 1, 2 where the p02 group uses 2, 4.
            this.TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            this.BottomBorder("p01", 0, 12, 1, 2, 0, KnownColor.Black);
            this.TopBorder("P01", 0, 0, 0, 2, KnownColor.Black);
            this.BottomBorder("P01", 0, 12, 1, 2, 0, KnownColor.Black);
            // p02, P02 and p03 share identical top and bottom borders. Their TopBorder arguments
            // 0, 12, 1, 4 match the x01 pattern with 12 in place of 3.
            this.TopBorder("p02", 0, 12, 1, 4, KnownColor.Black);
            this.BottomBorder("p02", 0, 12, 2, 4, 0, KnownColor.Black);
            this.TopBorder("P02", 0, 12, 1, 4, KnownColor.Black);
            this.BottomBorder("P02", 0, 12, 2, 4, 0, KnownColor.Black);
            this.TopBorder("p03", 0, 12, 1, 4, KnownColor.Black);
            this.BottomBorder("p03", 0, 12, 2, 4, 0, KnownColor.Black);

            // p21 and p22 get the same border settings as each other. Both pass 2 for the third
            // and fourth integers of TopBorder and BottomBorder.
            this.TopBorder("p21", 0, 12, 2, 2, KnownColor.Black);
            this.BottomBorder("p21", 0, 12, 2, 2, 0, KnownColor.Black);
            this.TopBorder("p22", 0, 12, 2, 2, KnownColor.Black);
            this.BottomBorder("p22", 0, 12, 2, 2, 0, KnownColor.Black);
        }
    }
}
