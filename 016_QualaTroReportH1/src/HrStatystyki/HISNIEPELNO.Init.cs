/*
 * Sets up the formatting for one fixed report layout when Init runs. It first registers cell
 * entries for the row keys x00 through x04 and p00 through p04, then applies row-level settings
 * and top and bottom borders to some of those keys. Every call is an unqualified call on the
 * current instance, and the rows are identified only by key strings, so a key renamed in the Rtf
 * calls must be renamed in the later FormatRow, TopBorder and BottomBorder calls too. Init reads
 * no input or state and issues all of these calls in a fixed order.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class HISNIEPELNO : ReportBase
    {
        /// <summary>
        ///     Inicjalizacja parametr
        /// </summary>
        public override void Init()
        {
            // Each x-key gets three Rtf entries with the strings 37X, 5X and 43X in that order.
            // All of them use Courier New 9 and the colours DarkSlateGray, DarkSlateGray and
            // White, so only the alignment and the boolean flag differ between x00 and x04.
            Rtf("x00", "37X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 sets all three of its entries to right alignment, where x00 sets all three to
            // center.
            Rtf("x01", "37X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 and x03 both align their first entry left and their second right, and they
            // differ only in the third entry: center for x02, left for x03.
            Rtf("x02", "37X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew9, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x-key given false for the boolean flag, and it gets false on all
            // three of its entries.
            Rtf("x04", "37X", Fonts.CourierNew9, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew9, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew9, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p00 is the only key using Red. Its ten entries are all Arial 8, right-aligned and
            // flagged true, and the sequence of strings runs 4X, 6X, 39X, 10X, 4X, 9X, 9X, 7X, 4X,
            // 4X.
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "39X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 and p02 register identical ten-entry lists: 4X, 6X, 33X, 9X, 4X, 8X, 9X, 7X, 4X,
            // 4X, all Arial 8, right-aligned, flagged true and Black. An edit to one list leaves
            // the other unchanged unless it is repeated there.
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "33X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "33X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 is drawn in Brown. Its third entry uses 34Z, and its fourth, sixth and seventh
            // entries use the pattern Add.MM.yyyy instead of a number-and-X string. Only its last
            // entry is flagged true.
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p03", "6X", Fonts.Arial8, Alignment.Right, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p03", "34Z", Fonts.Arial8, Alignment.Center, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial8, Alignment.Right, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Brown, KnownColor.Brown, KnownColor.White);
            // p04 keeps p03's alignments, except that its first entry is also flagged true. At the
            // positions where p03 has Add.MM.yyyy, p04 has 9X in Arial 8 Italic at the fourth and
            // seventh entries and 10X at the sixth.
            Rtf("p04", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "6X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "34Z", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "9X", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "10X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "9X", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Called with two zeros before any per-row settings are applied.
            Rozmiar(0, 0);
            // Of all the keys, only x04 is passed to SeparatorBeforeFirstColumn, and it is passed
            // with false.
            SeparatorBeforeFirstColumn("x04", false);

            // Every x-row call passes 5 as the third number, with Courier New 10 and
            // DarkSlateGray. x00 receives no FormatRow or border call, although it has Rtf entries
            // above.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x01 gets both a top and a bottom border. Its bottom border arguments (0, 3, 1, 2, 0)
            // are repeated unchanged for x04.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get identical settings, with every number zero except the 5, and neither
            // gets a border.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 differs from x02 and x03 by a first value of 1 and a fifth value of 2, and it
            // gets only a bottom border.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // The p-row calls all use Courier New 12 and Black, with 0, 0 in the second and third
            // numbers and 4, 4 in the fourth and fifth. Only the first number varies: 2, 1, 0 and
            // 1 for p01 through p04. p00 gets no row call.
            FormatRow("p01", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            // p01 and p02 get the same top and bottom border arguments, with 10 as the second
            // number and 2 as the third.
            TopBorder("p01", 0, 10, 2, 4, KnownColor.Black);
            BottomBorder("p01", 0, 10, 2, 4, 0, KnownColor.Black);
            TopBorder("p02", 0, 10, 2, 4, KnownColor.Black);
            BottomBorder("p02", 0, 10, 2, 4, 0, KnownColor.Black);
            // p03 passes zeros to its top border except for the 4, and a 1 as the third number of
            // its bottom border. p04 uses the same top border but has 10 as the second number of
            // its bottom border, as p01 and p02 do.
            TopBorder("p03", 0, 0, 0, 4, KnownColor.Black);
            BottomBorder("p03", 0, 0, 1, 4, 0, KnownColor.Black);
            TopBorder("p04", 0, 0, 0, 4, KnownColor.Black);
            BottomBorder("p04", 0, 10, 1, 4, 0, KnownColor.Black);
        }

    }
}
