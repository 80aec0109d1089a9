/*
 * Sets up the layout of the FASA01 report by calling helpers of the class or its ReportBase base
 * with fixed values only; nothing here reads report data. Rtf calls come first and register
 * entries under string row keys: x00 to x04 get three entries each, and p00, p01, p11, p02, p03,
 * p21 and p22 get seven each, added in the order listed. Rozmiar, Skala and
 * SeparatorBeforeFirstColumn follow. FormatRow, TopBorder and BottomBorder then attach further
 * settings to keys already registered above. Keys are plain strings, so a mistyped key in a later
 * call names a different key than the Rtf groups use.
 */
using System.Drawing;

using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASA01: ReportBase
    {
        /// <summary>
        /// Every FormatRow and border call names a key that Rtf registered above. x00 and p00 get
        /// no FormatRow or border call, and p11 gets FormatRow but no border.
        /// </summary>
        public override void Init()
        {
            // All x keys share CourierNew10 and DarkSlateGray, DarkSlateGray, White, each with the
            // specs 37X, 5X and 43X in that order. Only alignment and the boolean vary: x00 is
            // Right throughout and x01 Center throughout.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x02 and x03 set alignment per entry: x02 runs Justify, Center, Right, and x03 runs
            // Justify, Center, Justify.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x04 is the only x key whose boolean is false for all three entries.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Justify, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p21 and p22 register identical Verdana9 groups, so only their FormatRow and border
            // calls below tell them apart.
            Rtf("p21", "20X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "38X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "15X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "15X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "15X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "20X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "38X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "15X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "15X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "15X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 uses Arial8 and opens with 23X and 37X, where p21, p22 and p02 use 20X and 38X.
            // The blank line before 4X is only spacing, and the key still gets seven entries.
            Rtf("p00", "23X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "37X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p01 and p11 open with the Y-suffixed specs 23Y and 37Y, where every other key uses
            // X-suffixed specs.
            Rtf("p01", "23Y", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "37Y", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Read as a .NET custom numeric format, the text inside the braces has three sections:
            // positive, negative and zero. Literal spaces group the digits, and the zero section
            // is a single space, so 0 prints as blank. This first numeric entry uses 0.## for
            // positives, so 1234567.5 gives 1 234 567.5 and 1234567 gives 1 234 567. Negatives
            // keep two decimals, so -1234567.5 gives -1 234 567.50.
            Rtf("p01", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The other three numeric entries use 0.00 in both sections, so 1234567.5 prints as 1
            // 234 567.50 and -1234567.5 as -1 234 567.50.
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p11 repeats p01 entry for entry, except that its first entry passes false instead of
            // true.
            Rtf("p11", "23Y", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "37Y", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 follows the p01 pattern, but with the 20X and 38X specs and Navy for all three
            // colour arguments.
            Rtf("p02", "20X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "38X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Justify, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Justify, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Justify, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Justify, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);

            // Only the first five p03 entries use Arial9Bold; its last two numeric entries use
            // plain Arial9. Its first two entries pass false and use 17X and 33X, which no other
            // key uses.
            Rtf("p03", "17X", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "33X", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.##;-######## ### ##0.00; }", Fonts.Arial9Bold, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9Bold, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rozmiar(0, 0);
            Skala(1, 84);
            SeparatorBeforeFirstColumn("x04", false);// bez separatorow, bezposrednio przed 1. kolomną
            // FormatRow covers ten keys. The x keys pass 5 as the third argument, together with
            // their Rtf font CourierNew10 and DarkSlateGray. Every p key passes 0 there, together
            // with CourierNew12 and Black, a font that none of their Rtf entries use.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x01 is the only x key with a top border, x04 has only a bottom border, and x02 and
            // x03 have none. In x calls the second argument is 3, while p calls pass 7 or 0 there.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // p11 gets 1 and 1 as the fourth and fifth arguments, where p01 gets 2 and 2. This is
            // one more difference between the two otherwise near-identical keys.
            FormatRow("p11", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p03 gets 4 for its first, fourth and fifth arguments, the largest values passed to
            // FormatRow here.
            FormatRow("p03", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            // p01's top call passes 0 as the second argument, where its bottom call passes 7.
            // Every BottomBorder call in this method passes 0 as its last number.
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 7, 0, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 7, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 7, 0, 2, 0, KnownColor.Black);
            // p03 passes 2 and 4 as the third and fourth arguments on both edges, matching the 4
            // it gets as the fourth FormatRow argument.
            TopBorder("p03", 0, 7, 2, 4, KnownColor.Black);
            BottomBorder("p03", 0, 7, 2, 4, 0, KnownColor.Black);
            // p21 and p22 mirror each other. p21 passes 7 on top and 0 on the bottom, p22 passes 0
            // on top and 7 on the bottom, and only p22's bottom call passes 2 as the third
            // argument.
            TopBorder("p21", 0, 7, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p22", 0, 7, 2, 2, 0, KnownColor.Black);
        }
    }
}
