/*
 * Sets up the report's layout as a single run of configuration calls made inside one Init
 * override. First, base.Rtf is called repeatedly for each row key with a format string, a font, an
 * alignment, a boolean flag and three colours: each of the five x keys gets three calls, and each
 * of the seven p/P keys gets fifteen. After that, Rozmiar, SeparatorBeforeFirstColumn, FormatRow,
 * TopBorder and BottomBorder are called with keys already registered above. No state is kept here,
 * and every effect goes through these calls in the order written.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZleceniowka
{
    public partial class UMOBCE : ReportBase
    {
        /// <summary>
        /// Overrides ReportBase.Init and only issues configuration calls, so its effect depends
        /// entirely on how those methods store what they receive. The later row-level calls refer
        /// to keys by the same literal strings as the Rtf calls. Renaming a key therefore means
        /// changing every occurrence, including the case-differing pairs p00/P00 and p01/P01, which
        /// are distinct strings in C#.
        /// </summary>
        public override void Init()
        {
            // Keys x00 to x04 each get exactly three Rtf calls with formats 37X, 5X and 43X in
            // that order. All of them use CourierNew10, DarkSlateGray for the first two colours
            // and White for the third. Only alignment and the flag vary: x00 is centred
            // throughout, x01 is left-aligned throughout, x02 goes Right, Left, Middle and x03
            // goes Right, Left, Right.
            base.Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.DarkSlateGray,
                KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.DarkSlateGray,
                KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.DarkSlateGray,
                KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray,
                KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray,
                KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray,
                KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Middle, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key that passes false for the flag, and it does so on all three
            // calls. It is also the key given to SeparatorBeforeFirstColumn and to a BottomBorder
            // call further down.
            base.Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Middle, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Middle, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p21 begins the fifteen-call groups, all in Arial8 with Black for the first two
            // colours and White for the third. Its first eight formats (4X, 2X, 6X, 26X, 9X, 6X,
            // 3X, 4X) and its last four (8X, 8X, 6X, 3X) are the same as p22's, call for call.
            base.Rtf("p21", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "26X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Positions nine to eleven of p21 are 9X Right with false, 9X Default with false and
            // 9X Default with true. These are the only calls among the p groups that pass Default
            // alignment or a false flag.
            base.Rtf("p21", "9X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "9X", Fonts.Arial8, Alignment.Default, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "9X", Fonts.Arial8, Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 repeats p21 exactly except at positions nine to eleven. There it passes
            // Add.MM.yyyy, centred, with the flag true.
            base.Rtf("p22", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "26X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "Add.MM.yyyy", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "Add.MM.yyyy", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "Add.MM.yyyy", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 and P00 are identical fifteen-call groups in Red that differ only in the case of
            // the key. Neither key receives a FormatRow or border call in this Init, so everything
            // this method sets for them comes from these Rtf calls.
            base.Rtf("p00", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "26X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // The eighth position holds ####0., right-aligned, in p00, P00, p01, P01 and p02.
            // Positions twelve and thirteen are likewise ## ### ##0.00 and ### ##0.00,
            // right-aligned, in all five groups, so the same slot carries the same format across
            // these keys.
            base.Rtf("p00", "####0.", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // At positions nine to eleven, p01, P01 and p02 use three centred Add.MM.yyyy calls,
            // while p00 and P00 use 8X, left-aligned.
            base.Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("P00", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("P00", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("P00", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("P00", "26X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("P00", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("P00", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("P00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("P00", "####0.", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("P00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("P00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("P00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("P00", "## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("P00", "### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("P00", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("P00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 opens with three right-aligned calls, where the p2x and p00 groups are
            // left-aligned, and it centres the fourth. P01 and p02 follow the same alignment
            // pattern, and all three keys use Black with White as the third colour.
            base.Rtf("p01", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "26Y", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "####0.", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P01 matches p01 in font, alignment, flag and colours at every position. Below, it
            // gets TopBorder and BottomBorder calls with the same arguments as p01, but its
            // FormatRow call passes 0 instead of 1 as the first integer.
            base.Rtf("P01", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "26X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "####0.", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 uses the same formats, alignments and colours as P01 at all fifteen positions.
            // The two keys differ only in the integers passed to FormatRow, TopBorder and
            // BottomBorder below.
            base.Rtf("p02", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "26X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "####0.", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Rozmiar is called with two zeros after all the Rtf calls and before any row-level
            // formatting. Every call after it takes a key string that was already passed to Rtf
            // above.
            Rozmiar(0, 0);
            // Only x04 is passed to this method, with false as the second argument.
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow takes a key, five integers, a font and a colour. The x rows pass
            // CourierNew10 and DarkSlateGray, matching their Rtf calls, and 5 as the third
            // integer. Every p row passes 0 there, and all FormatRow calls pass 0 as the second
            // integer.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // For the x rows, the second integer of TopBorder and BottomBorder is 3, which equals
            // the three Rtf calls registered for each x key. The p rows pass 15, which equals
            // their fifteen calls, except for the TopBorder calls of p01 and P01, which pass 0
            // there.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // Every BottomBorder call in this method passes 0 as its last integer, for both x and
            // p keys.
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get FormatRow with zeros apart from the 5 and receive no border calls.
            // x00 receives no FormatRow or border call at all.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 gets a BottomBorder with the same arguments as x01's, but unlike x01 it gets no
            // TopBorder.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // The p rows pass CourierNew12 to FormatRow, while each of their Rtf calls passed
            // Arial8. The two fonts are arguments to separate methods, so changing the font for a
            // row means editing both places.
            FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p02 is the only p row whose last two FormatRow integers are 3 and 5. The other p
            // rows pass 2 and 2.
            FormatRow("p02", 4, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p01 and P01 pass 0 for the first three TopBorder integers and 2 for the fourth. The
            // other p rows pass 0 and 15 as the first two integers.
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 15, 1, 2, 0, KnownColor.Black);
            TopBorder("P01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("P01", 0, 15, 1, 2, 0, KnownColor.Black);
            // p02 passes 4 as the fourth integer of both its TopBorder and BottomBorder, where p21
            // and p22 pass 2. Its TopBorder third integer is 1, against 2 for p21 and p22.
            TopBorder("p02", 0, 15, 1, 4, KnownColor.Black);
            BottomBorder("p02", 0, 15, 2, 4, 0, KnownColor.Black);
            // p21 and p22 receive identical TopBorder and BottomBorder arguments. Within this
            // method, the two rows differ only in their Rtf formats at positions nine to eleven
            // and in their first FormatRow integer (2 versus 1).
            TopBorder("p21", 0, 15, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 15, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 15, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 15, 2, 2, 0, KnownColor.Black);
        }
    }
}
