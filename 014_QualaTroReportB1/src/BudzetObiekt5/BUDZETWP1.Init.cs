/*
 * Sets up a fixed report layout in two stages. First, Init calls Rtf again and again, giving each
 * row key (x00 to x04, e00 to e03, w01, f00, f01, f02, f21, g00, g01, g02, g21) an ordered run of
 * entries; each entry carries a format string, a font, an alignment, a flag and three colors. Then
 * it calls Rozmiar and Skala once each with fixed numbers. It finishes with
 * SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder calls that name some of the
 * same keys. The key strings are the only link between the two stages, so renaming a key means
 * changing it in both. No data or fields are read, and every argument is a literal.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt5
{
    public partial class BUDZETWP1 : ReportBase
    {
        #region Init

        /// <summary>
        /// Init takes no parameters and reads no fields or locals, so every call receives the same
        /// literal arguments each time it runs. In every Rtf call in this method, the first two
        /// colors are the same KnownColor and the third is White. A new entry that breaks that
        /// pattern would be the first of its kind here.
        /// </summary>
        public override void Init()
        {
            // The five x-rows, x00 to x04, get three entries each, all in CourierNew10 and
            // DarkSlateGray. Their FormatRow calls further down use that same font and color. x00
            // is the only x-row whose first spec is "37X"; x01 to x04 use "36X" in that position.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true,
                                System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            // The middle "5X" entry has its flag set in x00, x01 and x03 and cleared in x02 and
            // x04. Its alignment is left in x00 and x04 and centered in the other three.
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true,
                                System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            // This is the last x00 entry. The key x00 is not named again below, so unlike x01 to
            // x04 it gets no FormatRow, separator or border call in this method.
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left, true,
                                System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);



            // x01 uses the same three specs as x02 and x03 apart from the Z in x02. It is the only
            // x-row that centers all three of its entries, and each of them is flagged.
            Rtf("x01", "36X", Fonts.CourierNew10, Alignment.Center, true,
                                System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true,
                                System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            // The "43X" here matches x00, x03 and x04. x02 is the only x-row whose last spec ends
            // in Z.
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true,
                                System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);



            // x02 gives its three entries three different alignments (right, center, left) and
            // flags only the last one. Below, its FormatRow call takes exactly the same arguments
            // as x03's.
            Rtf("x02", "36X", Fonts.CourierNew10, Alignment.Right, false,
                                System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, false,
                                System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            // This is the only "43Z" among the x-rows. The Z ending appears again only in the f01,
            // f02, g01 and g02 specs; every other spec in this method that ends in a letter ends
            // in X.
            Rtf("x02", "43Z", Fonts.CourierNew10, Alignment.Left, true,
                                System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);



            // x03 has the same specs as x01 and also flags all three entries. It right-aligns the
            // outer two, where x01 centers them.
            Rtf("x03", "36X", Fonts.CourierNew10, Alignment.Right, true,
                                System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            // The middle entry is identical in x01 and x03: "5X", centered, flagged. The two rows
            // differ only in the alignment of the outer entries.
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true,
                                System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            // x03 gets a FormatRow call below but no border or separator, the same treatment as
            // x02.
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true,
                                System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            // x04 is the only x-row with the flag cleared on all three entries. Below, it is also
            // the x-row named by SeparatorBeforeFirstColumn, and it gets a BottomBorder with the
            // same arguments as x01's. A change to one of those border calls does not carry over
            // to the other.
            Rtf("x04", "36X", Fonts.CourierNew10, Alignment.Right, false,
                                System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            // Left alignment for the middle entry is shared only with x00; x01, x02 and x03 center
            // it.
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            // The final x04 entry is left aligned, unlike the right-aligned last entry of x03.
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            //-------------------
            Rtf("e00", "2X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            // e00 and e01 have ten entries each and match in every argument, with Arial8 and
            // DarkRed throughout. A change meant for both has to be made twice. Only e01 is named
            // again below, in a FormatRow call.
            Rtf("e00", "4X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            Rtf("e00", "5X", Fonts.Arial8, Alignment.Right, false,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            // Two "5X" entries in a row differ only in the flag: cleared on the first, set on the
            // second. e01 and e02 repeat this pair; e03 uses "######" and "#####" at these
            // positions instead.
            Rtf("e00", "5X", Fonts.Arial8, Alignment.Right, true,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            Rtf("e00", "11X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            // The "29X" and "12X" entries that follow are both flagged in e00, e01 and e02. e03
            // uses "26X" and "14X" there, unflagged.
            Rtf("e00", "29X", Fonts.Arial8, Alignment.Left, true,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            Rtf("e00", "12X", Fonts.Arial8, Alignment.Left, true,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            // "#### ### ##0.00" is written like a .NET custom numeric pattern: # and 0 are digit
            // placeholders, 0 forces a digit, and ".00" asks for two decimals. Unlike the braced
            // patterns in the f- and g-rows, it has one section, so it has no separate form for
            // negatives or zero. The same pattern appears once in each e-row.
            Rtf("e00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            Rtf("e00", "2X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            // e00 ends with a left-aligned, flagged "21X" after an unflagged "2X". e01 and e02 end
            // the same way, while e03 ends with "25X".
            Rtf("e00", "21X", Fonts.Arial8, Alignment.Left, true,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            //-------------

            Rtf("e01", "2X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            // e01 copies e00 exactly. Below, e01, e02 and e03 get the same FormatRow arguments,
            // CourierNew12 and Black, which differ from the Arial fonts and colors on their
            // entries.
            Rtf("e01", "4X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            Rtf("e01", "5X", Fonts.Arial8, Alignment.Right, false,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            Rtf("e01", "5X", Fonts.Arial8, Alignment.Right, true,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            Rtf("e01", "11X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            Rtf("e01", "29X", Fonts.Arial8, Alignment.Left, true,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            Rtf("e01", "12X", Fonts.Arial8, Alignment.Left, true,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            Rtf("e01", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            Rtf("e01", "2X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            Rtf("e01", "21X", Fonts.Arial8, Alignment.Left, true,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            //------------
            Rtf("e02", "2X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.White);

            // e02 copies the specs, alignments and flags of e01 and changes only the color. It is
            // the only row in DeepPink.
            Rtf("e02", "4X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.White);

            Rtf("e02", "5X", Fonts.Arial8, Alignment.Right, false,
                                System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.White);

            Rtf("e02", "5X", Fonts.Arial8, Alignment.Right, true,
                                System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.White);

            Rtf("e02", "11X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.White);

            Rtf("e02", "29X", Fonts.Arial8, Alignment.Left, true,
                                System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.White);

            Rtf("e02", "12X", Fonts.Arial8, Alignment.Left, true,
                                System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.White);

            Rtf("e02", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true,
                                System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.White);

            Rtf("e02", "2X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.White);

            Rtf("e02", "21X", Fonts.Arial8, Alignment.Left, true,
                                System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.DeepPink, System.Drawing.KnownColor.White);

            //------------

            Rtf("e03", "1X", Fonts.Arial7, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.White);

            // e03 keeps the ten-entry shape but uses Arial7 and DarkSlateBlue, and no other row
            // uses either. Its specs differ from the other e-rows at several positions: "1X" and
            // "3X" instead of "2X" and "4X", hash patterns instead of the two "5X", and "26X",
            // "14X" and "25X" instead of "29X", "12X" and "21X".
            Rtf("e03", "3X", Fonts.Arial7, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.White);

            Rtf("e03", "######", Fonts.Arial7, Alignment.Right, false,
                                System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.White);

            // In e03 only this entry and the last one are flagged. Every other e03 entry,
            // including the numeric one, has the flag cleared.
            Rtf("e03", "#####", Fonts.Arial7, Alignment.Right, true,
                                System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.White);

            Rtf("e03", "11X", Fonts.Arial7, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.White);

            Rtf("e03", "26X", Fonts.Arial7, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.White);

            Rtf("e03", "14X", Fonts.Arial7, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.White);

            // This numeric entry has the flag cleared, unlike the same pattern in e00, e01 and
            // e02.
            Rtf("e03", "#### ### ##0.00", Fonts.Arial7, Alignment.Right, false,
                                System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.White);

            Rtf("e03", "2X", Fonts.Arial7, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.White);

            Rtf("e03", "25X", Fonts.Arial7, Alignment.Left, true,
                                System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.DarkSlateBlue, System.Drawing.KnownColor.White);

            //------------
            Rtf("w01", "7X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            // w01 has nine entries, all left aligned in Arial8 and DarkBlue, and no other row has
            // nine. Like x04 and f21, it has every flag cleared. Below, it is named only by
            // SeparatorBeforeFirstColumn.
            Rtf("w01", "15X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            Rtf("w01", "10X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            // This "10X" repeats the previous entry exactly. Later, "12X" is likewise registered
            // twice in a row at the end of w01.
            Rtf("w01", "10X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            Rtf("w01", "16X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            Rtf("w01", "15X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            Rtf("w01", "14X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            Rtf("w01", "12X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            Rtf("w01", "12X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            //------------
            Rtf("f00", "1X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            // f00 has ten entries in Arial8 and DarkBlue, the same font and color as w01. It flags
            // the sixth, eighth, ninth and tenth entries and ends with a centered "11X". f00 is
            // not named in the row-level calls below.
            Rtf("f00", "4X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            Rtf("f00", "2X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            Rtf("f00", "5X", Fonts.Arial8, Alignment.Right, false,
                                System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            // The fourth to sixth f00 entries are right aligned. f21 centers its entries at these
            // positions.
            Rtf("f00", "4X", Fonts.Arial8, Alignment.Right, false,
                                System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            Rtf("f00", "2X", Fonts.Arial8, Alignment.Right, true,
                                System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            Rtf("f00", "8X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            Rtf("f00", "15X", Fonts.Arial8, Alignment.Left, true,
                                System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            Rtf("f00", "20X", Fonts.Arial8, Alignment.Left, true,
                                System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            Rtf("f00", "11X", Fonts.Arial8, Alignment.Center, true,
                                System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            //------------
            Rtf("f21", "1X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            // f21 uses the same ten specs as f00 in the same order, but in ForestGreen. It centers
            // every entry after the second and clears every flag. Below, it gets the same
            // FormatRow arguments as f01 and f02 and no border.
            Rtf("f21", "4X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f21", "2X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f21", "5X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f21", "4X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f21", "2X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f21", "8X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f21", "15X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f21", "20X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f21", "11X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            //------------
            Rtf("f01", "1X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            // f01 and f02 are identical in every argument, in Arial8 and ForestGreen. Their first
            // seven specs match f00 and f21, but they end with "16Z", "22Z" and a numeric pattern
            // where those rows have "15X", "20X" and "11X".
            Rtf("f01", "4X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f01", "2X", Fonts.Arial8, Alignment.Right, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            // The fourth entry is centered here but right aligned in f00, so rows with the same
            // specs still differ in alignment.
            Rtf("f01", "5X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f01", "4X", Fonts.Arial8, Alignment.Right, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f01", "2X", Fonts.Arial8, Alignment.Right, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f01", "8X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f01", "16Z", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f01", "22Z", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            // This braced pattern has three sections separated by semicolons. Read as a .NET
            // custom format, the first section formats positive values, the second formats
            // negatives with a leading minus, and the third, a single space, formats zero, so a
            // zero amount would show as blank. It is the only flagged entry in f01 and f02.
            Rtf("f01", "{#### ### ##0.00;-#### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            //------------
            Rtf("f02", "1X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            // f02 copies f01 line for line, including color. In the calls below, the only
            // difference between the two keys is that f01 also gets a BottomBorder.
            Rtf("f02", "4X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f02", "2X", Fonts.Arial8, Alignment.Right, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f02", "5X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f02", "4X", Fonts.Arial8, Alignment.Right, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f02", "2X", Fonts.Arial8, Alignment.Right, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f02", "8X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f02", "16Z", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            Rtf("f02", "22Z", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            // f02 ends with the same blank-zero pattern as f01. The pattern appears once in each
            // of these two rows and twice in each of g01 and g02.
            Rtf("f02", "{#### ### ##0.00;-#### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true,
                                System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.ForestGreen, System.Drawing.KnownColor.White);

            //------------------
            Rtf("g00", "1X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            // g00 and g21 share eleven specs in the same order, in Arial8 and SaddleBrown. g00
            // flags its last five entries and centers its last three. g00 is not named in the
            // row-level calls below.
            Rtf("g00", "4X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            Rtf("g00", "2X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            // The "3X" entry here has no counterpart in the f-rows; it is where the g-rows' spec
            // sequence first departs from the f-rows'.
            Rtf("g00", "3X", Fonts.Arial8, Alignment.Right, false,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            Rtf("g00", "5X", Fonts.Arial8, Alignment.Right, false,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            Rtf("g00", "9X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            Rtf("g00", "17X", Fonts.Arial8, Alignment.Left, true,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            Rtf("g00", "20X", Fonts.Arial8, Alignment.Left, true,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            Rtf("g00", "11X", Fonts.Arial8, Alignment.Center, true,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            Rtf("g00", "12X", Fonts.Arial8, Alignment.Center, true,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            Rtf("g00", "12X", Fonts.Arial8, Alignment.Center, true,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            //------------------

            Rtf("g21", "1X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            // g21 centers every entry after the second, as f21 does. Unlike f21, it flags its last
            // two "12X" entries.
            Rtf("g21", "4X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            Rtf("g21", "2X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            Rtf("g21", "3X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            Rtf("g21", "5X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            Rtf("g21", "9X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            Rtf("g21", "17X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            Rtf("g21", "20X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            Rtf("g21", "11X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            // The two trailing "12X" entries are the only flagged ones in g21, and they match the
            // last two g00 entries in every argument.
            Rtf("g21", "12X", Fonts.Arial8, Alignment.Center, true,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            Rtf("g21", "12X", Fonts.Arial8, Alignment.Center, true,
                                System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.SaddleBrown, System.Drawing.KnownColor.White);

            //------------------
            Rtf("g01", "1X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.White);

            // g01 and g02 have the same eleven specs, alignments and flags and differ only in
            // color: Sienna here, DarkRed in g02. In both rows only the last three entries are
            // flagged.
            Rtf("g01", "4X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.White);

            Rtf("g01", "2X", Fonts.Arial8, Alignment.Right, false,
                                System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.White);

            Rtf("g01", "3X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.White);

            Rtf("g01", "5X", Fonts.Arial8, Alignment.Right, false,
                                System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.White);

            Rtf("g01", "9X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.White);

            // From the seventh entry on, g01 departs from g00: "20Z" and "25Z" replace "17X" and
            // "20X", and two numeric entries replace "11X" and the first "12X".
            Rtf("g01", "20Z", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.White);

            Rtf("g01", "25Z", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.White);

            // g01 and g02 are the only rows with two blank-zero numeric entries side by side. Both
            // are right aligned and flagged, and they match each other in every argument.
            Rtf("g01", "{#### ### ##0.00;-#### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true,
                                System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.White);

            Rtf("g01", "{#### ### ##0.00;-#### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true,
                                System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.White);

            // The centered, flagged "12X" that ends g01 matches g00's final entry in every
            // argument except color.
            Rtf("g01", "12X", Fonts.Arial8, Alignment.Center, true,
                                System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.Sienna, System.Drawing.KnownColor.White);

            //-------------------------

            Rtf("g02", "1X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            // g02 repeats g01 entry for entry in DarkRed, the same color e00 and e01 use. Unlike
            // g01, it gets no BottomBorder below.
            Rtf("g02", "4X", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            Rtf("g02", "2X", Fonts.Arial8, Alignment.Right, false,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            Rtf("g02", "3X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            Rtf("g02", "5X", Fonts.Arial8, Alignment.Right, false,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            Rtf("g02", "9X", Fonts.Arial8, Alignment.Center, false,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            Rtf("g02", "20Z", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            Rtf("g02", "25Z", Fonts.Arial8, Alignment.Left, false,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            // Same blank-zero pattern as in g01, so a zero amount in these entries would also show
            // as a single space if the pattern is read as .NET sections.
            Rtf("g02", "{#### ### ##0.00;-#### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);

            Rtf("g02", "{#### ### ##0.00;-#### ### ##0.00; }", Fonts.Arial8, Alignment.Right, true,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);


            // With this final g02 entry, every key named by the row-level calls below has entries
            // registered in this method.
            Rtf("g02", "12X", Fonts.Arial8, Alignment.Center, true,
                                System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.DarkRed, System.Drawing.KnownColor.White);


            // Rozmiar and Skala are each called once with fixed numbers and no row key. Unlike the
            // calls around them, they are not tied to any of the registered rows.
            Rozmiar(0, 0);
            // Skala receives the same value for both of its arguments.
            Skala(100, 100);
            //---------
            SeparatorBeforeFirstColumn("x04", false);
            // x01 gets the only FormatRow whose first and fourth integers are non-zero. Its
            // TopBorder and BottomBorder follow directly, so all of x01's row-level calls sit
            // together.
            FormatRow("x01", 4, 0, 5, 4, 2,
                      Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            // This is the only TopBorder call in Init, so x01 is the only key given both a top and
            // a bottom border here.
            TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
            // x04 gets this same BottomBorder four lines down. The f01 and g01 borders take the
            // same number of integer arguments but different values, and they use Black.
            BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            // x02 and x03 receive identical FormatRow arguments, and neither gets a border or
            // separator.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            // x04's FormatRow differs from those of x02 and x03 only in its first and last
            // integers.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            // Every FormatRow outside the x-rows passes 0, 0, 0, 1, 1 with CourierNew12 and Black.
            // The x-rows instead pass CourierNew10 and DarkSlateGray, matching their own entries.
            FormatRow("e01", 0, 0, 0, 1, 1, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("e02", 0, 0, 0, 1, 1, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("e03", 0, 0, 0, 1, 1, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // w01 gets the same SeparatorBeforeFirstColumn call as x04, with false, and no
            // FormatRow.
            SeparatorBeforeFirstColumn("w01", false);
            // f01, f02 and f21 receive identical FormatRow arguments. f01 also gets a BottomBorder
            // after these three lines.
            FormatRow("f01", 0, 0, 0, 1, 1, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("f02", 0, 0, 0, 1, 1, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("f21", 0, 0, 0, 1, 1, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // Among the f- and g-rows, only f01 and g01 get a bottom border. This call and the g01
            // one differ only in the second integer, 10 here and 11 there.
            BottomBorder("f01", 0, 10, 1, 1, 15, System.Drawing.KnownColor.Black);
            // g01, g02 and g21 receive the same FormatRow arguments as the f-rows and e-rows
            // above.
            FormatRow("g01", 0, 0, 0, 1, 1, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("g02", 0, 0, 0, 1, 1, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("g21", 0, 0, 0, 1, 1, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // This is the last call Init makes. g01's border uses the same Black color and
            // trailing 15 as f01's.
            BottomBorder("g01", 0, 11, 1, 1, 15, System.Drawing.KnownColor.Black);
        }
        #endregion
    }
}
