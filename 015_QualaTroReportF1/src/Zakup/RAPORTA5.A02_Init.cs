/*
 * Sets up a report's layout. Init registers entries under row keys, and each entry has a pattern
 * string, a font, an alignment, a flag and three colors. It then adjusts separators, row
 * formatting and borders for some of those keys. Keys x00 to x04 get three entries each, p00 and
 * p01 get five each, and m10 and m11 get one each. A02 only clears p2.
 */
namespace QualaTro.Report.F1.Zakup
{
    using System.Drawing;
    using QualaTro.Algor;
    
    public partial class RAPORTA5: ReportBase
    {
        /// <summary>
        /// Resetting p2 to zero is the whole effect of this method.
        /// </summary>
        public void A02()
        {
            this.p2 = 0;
        }
        
        /// <summary>
        /// The later calls name rows by the same key literals that the Rtf calls use, so renaming a
        /// key means changing every call that repeats it.
        /// </summary>
        public override void Init()
        {
            // All x keys use CourierNew10, with DarkSlateGray for the first two colors and White
            // for the third. Within each key, the patterns run 37X, 5X, 43X in that order.
            Rtf("x00", "37X", Fonts.CourierNew10, Algor.Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Algor.Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Algor.Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Algor.Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Algor.Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Algor.Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // From x02 on, DATE alignment replaces CENTER or LEFT in some entries: the first entry
            // of x02, the first and third of x03, and the first of x04.
            Rtf("x02", "37X", Fonts.CourierNew10, Algor.Alignment.DATE, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Algor.Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Algor.Alignment.CENTER, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Algor.Alignment.DATE, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Algor.Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Algor.Alignment.DATE, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key whose entries pass false for the flag; x00 to x03 pass true.
            Rtf("x04", "37X", Fonts.CourierNew10, Algor.Alignment.DATE, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Algor.Alignment.CENTER, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Algor.Alignment.CENTER, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p00 and p01 share Arial11 and the leading patterns 3X, 17X, 17X. However, p00 is all
            // Red and centered, while p01 is Black with mixed alignment.
            Rtf("p00", "3X", Fonts.Arial11, Algor.Alignment.CENTER, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "17X", Fonts.Arial11, Algor.Alignment.CENTER, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "17X", Fonts.Arial11, Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // This p00 entry uses a digit-group pattern instead of an nX width; p01 has 14X in the
            // same position.
            Rtf("p00", "###### ### ###.##", Fonts.Arial11, Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial11, Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial11, Algor.Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "17X", Fonts.Arial11, Algor.Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "17X", Fonts.Arial11, Algor.Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial11, Algor.Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial11, Algor.Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // m10 and m11 are identical single entries.
            Rtf("m10", "90X", Fonts.Verdana8_5, Algor.Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m11", "90X", Fonts.Verdana8_5, Algor.Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The false separator setting is applied to x04, p00, p01, m10 and m11, but not to x00
            // through x03.
            this.SeparatorBeforeFirstColumn("x04", false);
            // Only x01 gets both a top and a bottom border. x04 gets the same bottom-border
            // arguments.
            this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 receive identical FormatRow arguments.
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            this.SeparatorBeforeFirstColumn("p00", false);
            this.SeparatorBeforeFirstColumn("p01", false);
            this.SeparatorBeforeFirstColumn("m10", false);
            this.SeparatorBeforeFirstColumn("m11", false);
            // p01 is formatted with CourierNew12, although its entries use Arial11. p00 gets no
            // FormatRow or border call.
            this.FormatRow("p01", 0, 1, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p01", 3, 5, 3, 0, KnownColor.Black);
            this.BottomBorder("p01", 3, 5, 3, 0, 0, KnownColor.Black);
            // Only m10 gets FormatRow, using CourierNew11 against the Verdana8_5 of its entry; m11
            // keeps just its entry and separator setting.
            this.FormatRow("m10", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
        }
    }
}
