/*
 * Registers the cell layout of this report by listing formatted entries under short row keys, then
 * sets the page, then adds row-level formatting, separators and borders for some of those keys.
 * Init takes no input and holds only literal values, so the report's look changes only by editing
 * these calls. Every key later passed to SeparatorBeforeFirstColumn, FormatRow, TopBorder or
 * BottomBorder is first registered with Rtf. The keys x00 and p00 receive entries but no row-level
 * call.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.H1.HrRcpBz
{
    public partial class RCPBZA : ReportBase
    {

        /// <summary>
        /// Runs in three stages: all Rtf registrations, then the four page calls, then the per-key
        /// row formatting and borders. Each Rtf call passes a key, a pattern string, a font, an
        /// alignment, a boolean and three KnownColor values, always in that argument order.
        /// </summary>
        public override void Init()
        {
            // Wiersze nagłówka
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // The keys x00 to x03 use the same three pattern strings in the same order, "37X",
            // "5X" and "43X", with the boolean set to true. They differ only in alignment. Under
            // x00 all three entries are centered.
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // Under x01 all three entries are aligned left. Otherwise they match x00.
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x04 keeps the three patterns and colors of x00 to x03 but passes false as the
            // boolean for all of its entries. Its alignments are right, center, center.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.MiddleCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p21 registers sixteen Arial8 entries in black and white. Its pattern order is 3X,
            // 2X, 5X, 22X, 5X, 10X, 10X, 1X, 1X, 3X, 3X, 3X, 2X, 3X, 3X, 15X, and p22 and p00
            // repeat the same order.
            Rtf("p21", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "22X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "1X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "1X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The tenth to twelfth entries of p21 are center, right, center. In p22 these three
            // positions are all aligned left, and that is the main difference between the two
            // keys.
            Rtf("p21", "3X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "15X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "22X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "1X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "1X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "15X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 keeps the p21 pattern order but changes the alignments: most entries are
            // centered, with right alignment at the first, third, tenth and eleventh entries. The
            // booleans also follow their own true and false sequence.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "22X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "1X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "1X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p01 also has sixteen entries, but its patterns differ from p21. It starts with 5X
            // and has 21Z in fourth place and 14X in seventh. It uses runs of '#' at the eighth to
            // eleventh and thirteenth places. These strings are passed to Rtf exactly as written.
            Rtf("p01", "5X", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "21Z", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "####", Fonts.Arial8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "####", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "##", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // w01 registers three Arial9 entries. The first two use X patterns and are centered.
            // The third uses the longest '#' run in this method and is aligned right.
            Rtf("w01", "10X", Fonts.Arial9, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "22X", Fonts.Arial9, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w01", "#########", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Page-level settings for the report: Rozmiar gets two zeros, Orientacja gets false,
            // Podajnik gets 1, and Skala gets 100 for both of its arguments.
            Rozmiar(0, 0);
            Orientacja(false);
            Podajnik(1);
            Skala(100, 100);


            // SeparatorBeforeFirstColumn is called for only two keys in this method, x04 and w01,
            // and both calls pass false.
            SeparatorBeforeFirstColumn("x04", false);

            // x01 is the only header key given both a top and a bottom border. The 3 in both
            // border calls equals the number of entries registered for x01.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // x02 and x03 get identical FormatRow arguments, with 0 in the first, fourth and fifth
            // positions where x01 passes 4, 4 and 2. No border calls are made for these two keys.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            // x04 uses 1 and 2 where x01 uses 4 and 2. Its bottom border repeats x01's
            // bottom-border arguments exactly (0, 3, 1, 2, 0).
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);


            SeparatorBeforeFirstColumn("w01", false);

            // p21 and p22 differ only in FormatRow's first argument (2 versus 1). The font here is
            // CourierNew12, which is passed separately from the Arial8 font given with each of
            // their Rtf entries.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // The border calls for p21 and p22 are identical. The 16 in each call equals the
            // number of Rtf entries registered under both keys.
            TopBorder("p21", 0, 16, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 16, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 16, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 16, 2, 2, 0, KnownColor.Black);

            // p01 passes 3 in the fourth and fifth FormatRow positions, where p21 and p22 pass 2.
            FormatRow("p01", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // p01's top border passes 0 as its third argument, where p21 and p22 pass 2. Its
            // bottom border ends with 15, and every other BottomBorder call in this method ends
            // with 0.
            TopBorder("p01", 0, 16, 0, 3, KnownColor.Black);
            BottomBorder("p01", 0, 16, 1, 3, 15, KnownColor.Black);
        }
    }
}
