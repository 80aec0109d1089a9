/*
 * Sets up the SITKALKULACJA report's layout in the Init override, using only constant arguments.
 * First, Rtf registers a sequence of cell entries for each row key, with a width or numeric
 * pattern, font, alignment, flag and three colours. Then margins and scale are set. Last,
 * row-level spacing, fonts, separators and borders are attached to the same keys. The x keys use
 * Courier New 10 in dark slate gray, and the p and e keys use Arial 9 in black, bold for p02 and
 * e01.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.M1.Sit.kalkulacja
{
    public partial class SITKALKULACJA:ReportBase
    {

        /// <summary>
        /// Inicjalizacja wysokości, kolorów i jusyrowania linii
        /// </summary>
        public override void Init()
        {
            /*Reports formats x00*/
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
           
            // Every x key gets three entries with the spec sequence 37X, 5X and 43X, whose numeric
            // parts add up to 85. x00 centres all three and x01 right-aligns them, while x02 and
            // x03 mix alignments by position.
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 repeats the same three specs but passes false for the boolean that x00 to x03
            // set to true.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p00 and p21 each register four entries, with 15X given twice, so the third and
            // fourth positions share one spec. Only their first 3X entry passes false.
            Rtf("p00", "3X", Fonts.Arial9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "37X", Fonts.Arial9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial9, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial9, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "37X", Fonts.Arial9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "15X", Fonts.Arial9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "15X", Fonts.Arial9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial9, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "37X", Fonts.Arial9, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // For p01, p02 and p11, the last two entries use a numeric pattern with three
            // semicolon-separated sections for positive, negative and zero values. The zero
            // section is a single space, so under .NET section rules a zero amount shows as a
            // blank instead of 0.00.
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 starts with 2X where p01 and p11 use 3X, and it uses bold Arial throughout while
            // keeping the same numeric pattern.
            Rtf("p02", "2X", Fonts.Arial9Bold, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "37X", Fonts.Arial9Bold, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "3X", Fonts.Arial9, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "37X", Fonts.Arial9, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // e00 and e01 pass false for every entry. e01 switches to bold and uses the specs 43X,
            // 8X and 14X where e00 uses 50X, 9X and 16X.
            Rtf("e00", "50X", Fonts.Arial9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "9X", Fonts.Arial9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "16X", Fonts.Arial9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            
            Rtf("e01", "43X", Fonts.Arial9Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", "8X", Fonts.Arial9Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", "14X", Fonts.Arial9Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Margins and scale are set once, after all cell entries are registered and before any
            // row-level formatting.
            MarginesInit(3, 5, 5, 2);
            Skala(100, 100);

            // From here on, every call names a row key registered by Rtf above, so renaming a key
            // means changing it in both places.
            SeparatorBeforeFirstColumn("x04", false);
            // Among the x rows, x01 and x04 pass non-zero spacing arguments, while x02 and x03
            // pass zeros in those positions.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            SeparatorBeforeFirstColumn("e00", false);
            SeparatorBeforeFirstColumn("e01", false);
            // For the p and e keys, FormatRow passes Courier New 12, while their Rtf entries above
            // use Arial 9 or Arial 9 Bold.
            FormatRow("p21", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p11", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("e01", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // Each of p21, p01, p02 and p11 gets a top and a bottom border with the same 0, 4, 1,
            // 3 arguments. BottomBorder takes one extra trailing number, passed as 0 throughout.
            TopBorder("p21", 0, 4, 1, 3, KnownColor.Black);
            BottomBorder("p21", 0, 4, 1, 3, 0, KnownColor.Black);
            TopBorder("p01", 0, 4, 1, 3, KnownColor.Black);
            BottomBorder("p01", 0, 4, 1, 3, 0, KnownColor.Black);
            TopBorder("p02", 0, 4, 1, 3, KnownColor.Black);
            BottomBorder("p02", 0, 4, 1, 3, 0, KnownColor.Black);
            TopBorder("p11", 0, 4, 1, 3, KnownColor.Black);
            BottomBorder("p11", 0, 4, 1, 3, 0, KnownColor.Black);
            // e01 is the only e key given borders, and it passes 1 where the p rows pass 4. e00
            // only has its first-column separator set.
            TopBorder("e01", 0, 1, 1, 3, KnownColor.Black);
            BottomBorder("e01", 0, 1, 1, 3, 0, KnownColor.Black);
        }
    }
}
