/*
 * Sets up the KARTAODZIEZ report layout in a single Init override. It first registers cell styles
 * for each row key with Rtf, then makes page-level calls, then adds row formatting and borders for
 * some of those keys. Keys starting with x carry three columns in dark slate gray, and keys
 * starting with p carry six columns in black, with p00 in red. Nothing is computed, since every
 * setting is a literal, so changing the layout means editing these argument lists.
 */
using QualaTro.Algor;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.M1.MgOdziez
{
    public partial class KARTAODZIEZ : ReportBase
    {
        /// <summary>
        /// Takes no input and returns nothing. The row key string is the only argument linking the
        /// Rtf, FormatRow and border calls made for one row kind.
        /// </summary>
        public override void Init()
        {
            // Keys x00 through x04 each get three calls with the specs 37X, 5X and 43X in that
            // order, and the numbers add to 85. Only alignment and the boolean change between
            // these keys: x00 is all centered, x01 all left, x02 right/left/center and x03
            // right/left/right.
            Rtf("x00", "37X", Fonts.CourierNew9, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew9, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew9, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew9, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew9, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew9, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew9, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew9, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew9, Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew9, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew9, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew9, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key whose boolean is false in all three of its calls.
            Rtf("x04", "37X", Fonts.CourierNew9, Alignment.RIGHT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew9, Alignment.CENTER, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew9, Alignment.CENTER, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Keys p21, p22, p00 and p01 each get six calls with the specs 3X, 15X, 30X, 20X, 8X,
            // 8X in that order, and the numbers add to 84. Keeping each key's calls in this
            // sequence keeps every spec paired with its own alignment and flag.
            Rtf("p21", "3X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "15X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "30X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "20X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fifth p21 call is the only p21 entry that is right-aligned and the only one
            // passing false.
            Rtf("p21", "8X", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "8X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "15X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "30X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "20X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "8X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "8X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 differs from the other p keys by passing red for all three colour arguments, and
            // it mixes right and center alignment.
            Rtf("p00", "3X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "30X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "20X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "30X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "20X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 uses the Add.MM.yyyy string in place of the two 8X specs, while still making six
            // calls like the other p keys.
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Page-level calls with fixed literal arguments, placed between the column setup above
            // and the row setup below.
            Rozmiar(0, 0);
            MarginesInit(5, 5, 5, 2);
            Skala(1, 100);
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow passes CourierNew10 for x keys and CourierNew12 for p keys, while the Rtf
            // calls above all pass size 9 fonts.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // Border calls for x keys pass 3 as their second argument and those for p keys pass 6,
            // the same as the number of Rtf calls made for each of those keys.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x02 and x03 get FormatRow but no border calls, while x04 gets only a bottom border.
            // x00 and p00 receive no FormatRow or border call in this method.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            SeparatorBeforeFirstColumn("p06", false);
            SeparatorBeforeFirstColumn("n07", false);
            FormatRow("p21", 2, 0, 0, 2, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // The p21 and p22 border calls pass 2 and 4 where the p01 calls pass 1 and 2, with
            // black for every p key.
            TopBorder("p21", 0, 6, 2, 4, KnownColor.Black);
            BottomBorder("p21", 0, 6, 2, 4, 0, KnownColor.Black);
            TopBorder("p22", 0, 6, 2, 4, KnownColor.Black);
            BottomBorder("p22", 0, 6, 2, 4, 0, KnownColor.Black);
            TopBorder("p01", 0, 6, 1, 2, KnownColor.Black);
            BottomBorder("p01", 0, 6, 1, 2, 0, KnownColor.Black);
        }
    }
}
