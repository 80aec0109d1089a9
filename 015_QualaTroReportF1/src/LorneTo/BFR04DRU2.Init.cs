/*
 * Configures one report's layout through a single Init override, with no input and no return
 * value. It first makes a series of Rtf calls grouped by a string key: p00 through p04 get eight
 * each, p07 and p08 five each, and m10 and m11 one each. It then calls Kopia and passes most of
 * those keys to SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder. Every key named
 * in those later calls has already been passed to Rtf above. All state is held by the ReportBase
 * these inherited calls act on.
 */
namespace QualaTro.Report.F1.LorneTo
{
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using QualaTro.Algor;

    public partial class BFR04DRU2 : ReportBase
    {
        /// <summary>
        /// Its whole effect comes through the inherited calls below, made in this fixed sequence.
        /// </summary>
        public override void Init()
        {
            // For key p00, the second arguments run 8X, 14X, 9X, 9X, 10X, 18X, 4X, 15X. The first
            // three entries pass false for the boolean and the last five pass true, and the
            // alignment differs from entry to entry.
            Rtf("p00", "8X", Fonts.Arial9, Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial9, Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Algor.Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "18X", Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Keys p01 and p02 repeat p00's sequence of second arguments but pass Right alignment
            // and true in every entry, so their two blocks differ only by key.
            Rtf("p01", "8X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "18X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "18X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Key p03 keeps the same sequence and passes true throughout, mixing Center, Right and
            // Left alignment.
            Rtf("p03", "8X", Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "14X", Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "18X", Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "15X", Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Key p04 passes false for its first three entries, like p00, and true for the
            // remaining five.
            Rtf("p04", "8X", Fonts.Arial9, Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "14X", Fonts.Arial9, Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "9X", Fonts.Arial9, Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "9X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "10X", Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "18X", Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "15X", Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Keys p07 and p08 use a shorter sequence of 10X, 1X, 18X, 3X, 3X and pass false
            // throughout. They pass CadetBlue instead of Black for the two colour arguments before
            // White, and Alignment.NULL for the third and fourth entries.
            Rtf("p07", "10X", Fonts.Arial9, Algor.Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "1X", Fonts.Arial9, Algor.Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "18X", Fonts.Arial9, Algor.Alignment.NULL, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "3X", Fonts.Arial9, Algor.Alignment.NULL, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "3X", Fonts.Arial9, Algor.Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            // This block is identical to the p07 block apart from its key.
            Rtf("p08", "10X", Fonts.Arial9, Algor.Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "1X", Fonts.Arial9, Algor.Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "18X", Fonts.Arial9, Algor.Alignment.NULL, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "3X", Fonts.Arial9, Algor.Alignment.NULL, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "3X", Fonts.Arial9, Algor.Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            // Keys m10 and m11 get one entry each and are the only ones here using Verdana8_5
            // rather than Arial9.
            Rtf("m10", "90X", Fonts.Verdana8_5, Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m11", "90X", Fonts.Verdana8_5, Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Called once with 2, after every Rtf call and before any of the per-key settings.
            Kopia(2);
            // Every key passed here gets false, and p00 is the only Rtf key left out of this list.
            SeparatorBeforeFirstColumn("p01", false);
            SeparatorBeforeFirstColumn("p02", false);
            SeparatorBeforeFirstColumn("p03", false);
            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("p07", false);
            SeparatorBeforeFirstColumn("p08", false);
            SeparatorBeforeFirstColumn("m10", false);
            SeparatorBeforeFirstColumn("m11", false);
            // FormatRow is called for p01 to p04 and for m10, while p00, p07, p08 and m11 get no
            // FormatRow call. The second argument is 2 for p01, 1 for p02 to p04 and 0 for m10.
            // These calls pass Courier New fonts, whereas the Rtf calls used Arial9 or Verdana8_5.
            FormatRow("p01", 2, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
            // Each of p01 to p04 gets a TopBorder and BottomBorder pair with matching leading
            // arguments, and BottomBorder takes one extra argument, passed here as 0.
            TopBorder("p01", 1, 8, 0, 3, KnownColor.Black);
            BottomBorder("p01", 1, 8, 0, 3, 0, KnownColor.Black);
            // p02 differs from p01 only in passing 1 instead of 2 as the second FormatRow
            // argument.
            FormatRow("p02", 1, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 1, 8, 0, 3, KnownColor.Black);
            BottomBorder("p02", 1, 8, 0, 3, 0, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p03", 1, 8, 0, 3, KnownColor.Black);
            BottomBorder("p03", 1, 8, 0, 3, 0, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
            // p04 passes 4 where p01 to p03 pass 1 as the first numeric argument of both border
            // calls, and its other arguments match theirs.
            TopBorder("p04", 4, 8, 0, 3, KnownColor.Black);
            BottomBorder("p04", 4, 8, 0, 3, 0, KnownColor.Black);
            // m10 passes 0 for every numeric argument and uses Courier New 11 rather than 12, and
            // m11 gets neither FormatRow nor any border call.
            FormatRow("m10", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
        }
    }
}
