/*
 * Sets up the layout of one printed report by calling ReportBase helpers in a fixed sequence, with
 * no data of its own. Init first registers thirteen cell definitions for each of twelve row keys,
 * from "p00" to "P08". It then sets margins and scale and turns off the leading separator for some
 * rows. Last, it gives most rows their row formatting and top and bottom borders. The later calls
 * find their rows only by the key strings used in the Rtf calls.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public partial class BKR01DRU : ReportBase
    {
        /// <summary>
        /// Every setting is a call on the base class, so the result is whatever ReportBase keeps
        /// from these calls. The Rtf calls for each key sit together, and within a key they appear
        /// in the order the cells are listed. Keep that grouping when inserting, removing or
        /// reordering a cell. A key that gets a different number of calls than the others would
        /// have a different cell count.
        /// </summary>
        public override void Init()
        {
            // Row "p00" has thirteen cells, all Arial8, centred, with the boolean argument true
            // and a black, black, white colour triple. The leading number of each spec differs
            // from cell to cell, from 2 to 49 here. The upper-case "P00" block further down
            // repeats this row.
            base.Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "16X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "18X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "49X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Rows "p01" and "p02" take identical thirteen-cell definitions, call for call. They
            // still differ later: FormatRow gives "p01" a second argument of 2 and "p02" a second
            // argument of 1. Their spec numbers differ from "p00" in several cells, for example 2X
            // against 4X here and 50X against 49X in the seventh cell.
            base.Rtf("p01", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "16X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "50X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Same spec, font, alignment and colour sequence as "p01". Change both blocks together
            // to keep the two rows alike.
            base.Rtf("p02", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "16X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "50X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row "p03" mixes alignments. Its first cell is the only one with the boolean false,
            // left aligned. The third cell is right aligned, and the last two cells carry numeric
            // format strings instead of width specs.
            base.Rtf("p03", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fourth and sixth cells of "p03" use Courier New 8 where their neighbours use
            // Arial 8. Both have the spec 18Z.
            base.Rtf("p03", "18Z", Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "18Z", Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "49X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The text inside the braces reads as a .NET custom numeric format with three
            // sections: positive, negative with a leading minus, and zero. The zero section is a
            // single space, so a value of exactly zero, after rounding to two decimals, prints as
            // a blank cell instead of 0.00. The same string, paired with Alignment.AutoNumeric,
            // closes rows "p03", "p04", "p10", "p11", "p08" and "P08".
            base.Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.AutoNumeric, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.AutoNumeric, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row "p04" passes the boolean false for its first nine cells and true for the last
            // four.
            base.Rtf("p04", "2X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p04", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p04", "9X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p04", "16X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p04", "7X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p04", "19X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p04", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p04", "50X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p04", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p04", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last three cells of "p04" switch to Arial8Bold, so the two amounts and the cell
            // before them print in bold. The other rows with the same numeric format use plain
            // Arial8.
            base.Rtf("p04", "13X", Fonts.Arial8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.AutoNumeric, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.AutoNumeric, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row "p06" is the only row set in Arial10. All thirteen of its cells are centred with
            // the boolean false. Its eleventh cell has the spec 31X, where rows "p00" through
            // "p02" use 15X or 13X in that position.
            base.Rtf("p06", "2X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p06", "3X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p06", "10X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p06", "15X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p06", "7X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p06", "19X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p06", "50X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p06", "3X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p06", "3X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p06", "8X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p06", "31X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p06", "11X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p06", "11X", Fonts.Arial10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In row "p07" the boolean is true only for the tenth, twelfth and thirteenth cells.
            // Its alignments vary from cell to cell: left, centre, right, left, centre, left,
            // centre, right, centre, left, left, AutoNumeric, centre.
            base.Rtf("p07", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p07", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p07", "9X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Both 19Z cells in "p07" share one spec, but only the second uses Courier New 8; this
            // one stays in Arial8.
            base.Rtf("p07", "19Z", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p07", "7X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p07", "19Z", Fonts.CourierNew8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p07", "50X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p07", "2X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p07", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p07", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p07", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This cell pairs Alignment.AutoNumeric with a plain 15X spec instead of a braced
            // numeric format. Here the AutoNumeric alignment is not tied to a format string.
            base.Rtf("p07", "15X", Fonts.Arial8, Alignment.AutoNumeric, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p07", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Rows "p10" and "p11" are the only rows that pass CadetBlue for the first two colour
            // arguments instead of Black; the third stays White. Neither row gets a FormatRow,
            // border or separator call later in Init, so both keep whatever ReportBase applies by
            // default.
            base.Rtf("p10", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p10", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p10", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p10", "16X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p10", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p10", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p10", "50X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p10", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p10", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p10", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p10", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            // The amount cells of "p10" use the same zero-blanking format as "p03", only in the
            // CadetBlue colour pair.
            base.Rtf("p10", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.AutoNumeric, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p10", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.AutoNumeric, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            // "p11" matches "p10" except for alignment in three places. Its first cell is centred
            // instead of left, and its fifth and sixth cells are left aligned instead of centred.
            base.Rtf("p11", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p11", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p11", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p11", "16X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p11", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p11", "19X", Fonts.Arial8, Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p11", "50X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p11", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p11", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p11", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p11", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.AutoNumeric, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            base.Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.AutoNumeric, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            // Row "p08" follows the "p03" pattern, with the first cell false and left aligned and
            // two amount cells at the end. It differs in three specs: 18Y against 18Z, 19Z against
            // 18Z, and a 51Y text cell against 49X.
            base.Rtf("p08", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p08", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p08", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Two Courier New 8 cells in "p08", specs 18Y and 19Z. The 51Y cell two lines down
            // stays in Arial8 even though its spec also ends in Y.
            base.Rtf("p08", "18Y", Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p08", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p08", "19Z", Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p08", "51Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p08", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p08", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p08", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p08", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.AutoNumeric, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.AutoNumeric, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "P00" is a separate key, in upper case, that copies the "p00" definitions call for
            // call. A change to the "p00" layout has to be repeated here for the two rows to stay
            // identical. Unlike "p00", "P00" gets no FormatRow or border calls later in Init.
            base.Rtf("P00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "16X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "18X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "49X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "P08" copies the "p08" cell definitions exactly. Later calls treat the two keys
            // differently: FormatRow gets 1 for "p08" but 0 for "P08", while both get the same 0
            // to 13 top and bottom borders.
            base.Rtf("P08", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P08", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P08", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P08", "18Y", Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P08", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P08", "19Z", Fonts.CourierNew8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P08", "51Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P08", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P08", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P08", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P08", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.AutoNumeric, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.AutoNumeric, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The four margin values are passed as fixed integers. Init reads nothing from data or
            // settings to choose them.
            base.MarginesInit(1, 4, 4, 2);

            // Scale arguments 1 and 88 are fixed, so every run of this report uses the same scale.
            this.Skala(1, 88);
            // The leading separator is turned off only for "p00", "p04", "p06", "p07" and "P00".
            // The other seven row keys keep the ReportBase default for it.
            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("p06", false);
            SeparatorBeforeFirstColumn("p07", false);
            SeparatorBeforeFirstColumn("P00", false);

            // All eight FormatRow calls pass Courier New 12, black, and the same 0, 0, 2, 2 for
            // the third to sixth arguments. Only the second argument changes from row to row: 2
            // for "p01", 1 for "p02", "p03" and "p08", 4 for "p04" and "p07", and 0 for "p06" and
            // "P08".
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p06", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p07", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // The "p07" borders start at 10, not 0. Together with "p04" further down, these are
            // the only border calls that start past 0; all the others run from 0 to 13.
            TopBorder("p07", 10, 13, 0, 2, KnownColor.Black);
            BottomBorder("p07", 10, 13, 0, 2, 0, KnownColor.Black);
            // "p01" and "p02" are the only rows whose border calls pass 2 as the fourth argument.
            // All other border calls pass 0 there.
            TopBorder("p01", 0, 13, 2, 2, KnownColor.Black);
            BottomBorder("p01", 0, 13, 2, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 13, 2, 2, KnownColor.Black);
            BottomBorder("p02", 0, 13, 2, 2, 0, KnownColor.Black);
            // Each border call here names a row by its key string, so renaming a key in the Rtf
            // block above means renaming it in these calls too. The same holds for the FormatRow
            // and SeparatorBeforeFirstColumn calls.
            TopBorder("p03", 0, 13, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 13, 0, 2, 0, KnownColor.Black);
            // "p04" takes the same 10 to 13 border range as "p07", and like "p07" it also passed 4
            // to FormatRow.
            TopBorder("p04", 10, 13, 0, 2, KnownColor.Black);
            BottomBorder("p04", 10, 13, 0, 2, 0, KnownColor.Black);
            TopBorder("p06", 0, 13, 0, 2, KnownColor.Black);
            BottomBorder("p06", 0, 13, 0, 2, 0, KnownColor.Black);
            // "p08" gets its row format and borders here, after the other lower-case rows, with
            // the same border arguments as "p03" and "p06".
            FormatRow("p08", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p08", 0, 13, 0, 2, KnownColor.Black);
            BottomBorder("p08", 0, 13, 0, 2, 0, KnownColor.Black);
            // "P08" passes 0 to FormatRow where "p08" passes 1, and otherwise repeats the "p08"
            // borders. Init ends here, so any later setting for these rows has to come after this
            // call.
            FormatRow("P08", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("P08", 0, 13, 0, 2, KnownColor.Black);
            BottomBorder("P08", 0, 13, 0, 2, 0, KnownColor.Black);
        }
    }
}
