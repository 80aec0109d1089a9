/*
 * Sets up the layout of one report in a single Init override on a partial ReportBase subclass. It
 * only calls inherited helpers with literal arguments and computes nothing. The Rtf calls come
 * first: each one attaches a string, a font, an alignment, a flag and three colours to a short row
 * key, and all calls for one key are written one after another. A few page-level calls with fixed
 * numbers follow. Then FormatRow, TopBorder and BottomBorder calls refer back to keys that already
 * have Rtf entries above.
 */
using System.Drawing;

using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad
{
    public partial class BUDZETZAD01 : ReportBase
    {
        /// <summary>
        /// In every Rtf call below, the sixth and seventh arguments are the same colour and the
        /// eighth is White, so a new entry that follows the existing style should keep that
        /// pattern.
        /// </summary>
        public override void Init()
        {
            // Keys x00 to x04 each get three entries, always with the strings 37X, 5X and 43X in
            // that order and always in CourierNew10 and DarkSlateGray. The x01 and x04 border
            // calls further down pass 3 as their second number, which matches this count of
            // entries per x key. x00 gets no FormatRow or border call later on.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 keeps TopRight on all three entries, where x00 centres all three.
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.TopRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.TopRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.TopRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 gives each of its three entries a different alignment (Right, TopRight, Center),
            // unlike x00 and x01, which use one alignment throughout.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.TopRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x03 matches x02 except that its third entry is Right instead of Center.
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.TopRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key with the flag false on all three entries. It is also the key
            // later passed to SeparatorBeforeFirstColumn.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p21 gets six entries with the strings 18X, 38X, 11X, 14X, 11X and 14X, so the
            // 11X/14X pair appears twice in a row. All six use Arial10, TopRight, Black and a set
            // flag. The p border calls below pass 6 as their second number, which matches this
            // six-entry length.
            Rtf("p21", "18X", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "38X", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 repeats p21 entry for entry, except that its first entry uses Arial8 and Center
            // instead of Arial10 and TopRight.
            Rtf("p22", "18X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "38X", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 through p04 share one shape: an 18X entry, a wider second string, then four
            // entries with the same "#### ### ##0.00" mask. p00 uses Arial8 throughout and 40Y as
            // its second string. Like x00, it has no FormatRow or border call further down.
            Rtf("p00", "18X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "40Y", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p00 to p04 and P00 to P04, the four mask entries are right-aligned while the two
            // string entries before them are centred.
            Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 switches to Arial9 and to 38Y for its second string. Unlike p02 to p04, its
            // first entry stays in regular Arial9 rather than Arial9Bold.
            Rtf("p01", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "38Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 is the first key to put its 18X entry in Arial9Bold. The remaining five entries
            // match p01.
            Rtf("p02", "18X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "38Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 has the same six entries as p02. The two keys differ only in the border calls
            // below, where p03 passes 2 instead of 1 as the third number and 3 instead of 2 as the
            // last bottom-border number.
            Rtf("p03", "18X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "38Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 matches p03 except for its second string, 38X instead of 38Y. It shares p03's
            // FormatRow and border numbers exactly.
            Rtf("p04", "18X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "38X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05 is the only p key coloured Crimson, and it has no mask entries: after 18X and
            // 38X it registers 11X four times. The flag is false on the first four entries and
            // true on the last two. Its last entry uses Right where the three before it use
            // TopRight.
            Rtf("p05", "18X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
            Rtf("p05", "38X", Fonts.Arial9, Alignment.Center, false, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
            Rtf("p05", "11X", Fonts.Arial9, Alignment.TopRight, false, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
            Rtf("p05", "11X", Fonts.Arial9, Alignment.TopRight, false, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
            Rtf("p05", "11X", Fonts.Arial9, Alignment.TopRight, true, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
            Rtf("p05", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Crimson, KnownColor.Crimson, KnownColor.White);
            // P00 to P04 repeat p00 to p04 argument for argument, and their keys differ from those
            // only in letter case. The one argument that differs is P01's second string, 39Y
            // against 38Y in p01. The P keys get different FormatRow numbers and no borders
            // further down.
            Rtf("P00", "18X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "40Y", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This 39Y is the one string where P01 departs from p01's 38Y. Every other P argument
            // list matches its lowercase counterpart.
            Rtf("P01", "39Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "18X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "38Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "18X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "38Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "18X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "38X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P04", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // e00 to e03 each get ten entries in the same order: 1X, 3X, the masks ###### and
            // #####, 11X, a 25X or 26X string, 14X, the two-decimal mask, 2X and 25X. In e00 to
            // e02 the flag is false on 1X, 3X, ######, 11X and 2X and true on the rest. e00 uses
            // Arial8, DarkRed and 25X in the sixth slot, and it gets no FormatRow later.
            Rtf("e00", "1X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "######", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "#####", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "11X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "25X", Fonts.Arial8, Alignment.Center, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "2X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e00", "25X", Fonts.Arial8, Alignment.Center, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            // e01 differs from e00 only in using Arial9 and 26X in the sixth slot. Its colour and
            // flag pattern are the same.
            Rtf("e01", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "######", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "#####", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "26X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "2X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            Rtf("e01", "25X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkRed, KnownColor.DarkRed, KnownColor.White);
            // e02 copies e01 exactly except for the colour, DeepPink in all ten entries.
            Rtf("e02", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "######", Fonts.Arial9, Alignment.Right, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "#####", Fonts.Arial9, Alignment.Right, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "26X", Fonts.Arial9, Alignment.Center, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "2X", Fonts.Arial9, Alignment.Center, false, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            Rtf("e02", "25X", Fonts.Arial9, Alignment.Center, true, KnownColor.DeepPink, KnownColor.DeepPink, KnownColor.White);
            // e03 switches to Arial7 and DarkSlateBlue. It also clears the flag on the sixth
            // through ninth entries, so only the ##### entry and the final 25X keep it set.
            Rtf("e03", "1X", Fonts.Arial7, Alignment.Center, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "3X", Fonts.Arial7, Alignment.Center, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "######", Fonts.Arial7, Alignment.Right, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "#####", Fonts.Arial7, Alignment.Right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "11X", Fonts.Arial7, Alignment.Center, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "26X", Fonts.Arial7, Alignment.Center, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "14X", Fonts.Arial7, Alignment.Center, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "#### ### ##0.00", Fonts.Arial7, Alignment.Right, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "2X", Fonts.Arial7, Alignment.Center, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("e03", "25X", Fonts.Arial7, Alignment.Center, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            // f00 to f02 use the same ten strings as the e keys, but the seventh and eighth
            // entries are swapped: the two-decimal mask comes before 14X. f00 uses Arial8,
            // DarkSlateGray and 25X in the sixth slot, and like e00 it gets no FormatRow.
            Rtf("f00", "1X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "######", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "#####", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "11X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "25X", Fonts.Arial8, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // This mask entry sits in seventh place in every f key, one place earlier than in the
            // e keys, where 14X comes first.
            Rtf("f00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "2X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f00", "25X", Fonts.Arial8, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // f01 relates to f00 the way e01 relates to e00: Arial9 throughout and 26X in the
            // sixth slot.
            Rtf("f01", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "######", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "#####", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "26X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "2X", Fonts.Arial9, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("f01", "25X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // f02 repeats f01 with MediumVioletRed in place of DarkSlateGray. Its flags and
            // alignments are unchanged.
            Rtf("f02", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "######", Fonts.Arial9, Alignment.Right, false, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "#####", Fonts.Arial9, Alignment.Right, true, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "11X", Fonts.Arial9, Alignment.Center, false, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "26X", Fonts.Arial9, Alignment.Center, true, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "#### ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "2X", Fonts.Arial9, Alignment.Center, false, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            Rtf("f02", "25X", Fonts.Arial9, Alignment.Center, true, KnownColor.MediumVioletRed, KnownColor.MediumVioletRed, KnownColor.White);
            // The page-level calls come after every Rtf entry and receive only literal numbers, so
            // nothing in the page setup depends on report data.
            Rozmiar(0, 0);
            MarginesInit(0, 5, 5, 2);
            Skala(1, 93);
            // x04 is named here with a false argument. It is the same key whose three entries all
            // have the flag cleared above.
            SeparatorBeforeFirstColumn("x04", false);
            // The x rows use the same CourierNew10 font and DarkSlateGray colour as their Rtf
            // entries. The first number differs per key: 4 for x01, 0 for x02 and x03, and 1 for
            // x04.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // Of the x keys, only x01 and x04 get borders. Both bottom-border calls pass the same
            // numbers, and the 3 in second place matches the three entries each x key has.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04's bottom border repeats x01's numbers exactly. x02 and x03 get a FormatRow but
            // no top or bottom border.
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // The p rows pass CourierNew12 and Black here even though their Rtf entries use Arial
            // fonts, so the font given to FormatRow is separate from the entry fonts. p02 to p04
            // share the numbers 1,0,0,3,5. p01, p05, p21 and p22 end in 2,2, and p21 alone starts
            // with 2.
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 3, 5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Every p border passes 6 as its second number, the count of entries per p key, except
            // this p01 top border, which passes 0. Its 0,0,0,2 also differs from the other top
            // borders.
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 6, 1, 2, 0, KnownColor.Black);
            // The third number rises from 1 for p01 and p02 to 2 for p03 onward. The last
            // bottom-border number goes 0, 2, 3, 3 across p01 to p04.
            TopBorder("p02", 0, 6, 1, 4, KnownColor.Black);
            BottomBorder("p02", 0, 6, 1, 4, 2, KnownColor.Black);
            // p03 and p04 receive identical top and bottom border numbers, matching their
            // identical FormatRow calls above.
            TopBorder("p03", 0, 6, 2, 4, KnownColor.Black);
            BottomBorder("p03", 0, 6, 2, 4, 3, KnownColor.Black);
            TopBorder("p04", 0, 6, 2, 4, KnownColor.Black);
            BottomBorder("p04", 0, 6, 2, 4, 3, KnownColor.Black);
            // p05 gets only a bottom border, and it starts at 5 where every other p border starts
            // at 0. It passes 2,2 where p02 to p04 pass 4.
            BottomBorder("p05", 5, 6, 2, 2, 0, KnownColor.Black);
            // p21 and p22 get the same numbers for both their top and bottom borders. Their only
            // other difference is the first FormatRow number, 2 against 1.
            TopBorder("p21", 0, 6, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 6, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 6, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 6, 2, 2, 0, KnownColor.Black);
            // P01 to P04 pass zero for every number except the first: 0 for P01 and 1 for the
            // rest. This mirrors the first number of p01 to p04 but not their later 3,5 or 2,2
            // values, and no border call names a P key.
            FormatRow("P01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P02", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P03", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P04", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // The e and f rows get all-zero numbers, CourierNew12 and Black here, even though
            // their Rtf entries carry DarkRed, DeepPink, DarkSlateBlue, DarkSlateGray or
            // MediumVioletRed. e00 and f00 are left out, and these are the last calls in Init.
            FormatRow("e01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("e02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("e03", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("f01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("f02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
        }
    }
}
