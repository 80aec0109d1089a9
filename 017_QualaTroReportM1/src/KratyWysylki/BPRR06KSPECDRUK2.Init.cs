/*
 * Sets up the BPRR06KSPECDRUK2 report layout in its Init override by calling base-class setup
 * methods with fixed arguments. It first makes five Rtf calls for each of the row keys p21, p22,
 * p00, p01 and p02, and each group follows the same order of format strings: 6X, 43X, 13X, 14X,
 * 14X. The exceptions are p02, whose second entry is 38X, and p01 and p02, whose last three
 * entries use a numeric pattern. After all the Rtf calls come Rozmiar, Skala, the separator,
 * FormatRow and border calls, which cover every key except p00.
 */
namespace QualaTro.Report.M1.KratyWysylki
{
    using System.Drawing;
    using QualaTro.Algor;
    
    public partial class BPRR06KSPECDRUK2 : ReportBase
    {
        public override void Init()
        {
            // For p21 and p22, the first four entries pass false in the fifth argument and only
            // the last passes true. Reordering these calls would change which entry carries the
            // true flag.
            Rtf("p21", "6X", Fonts.Tahoma10, Alignment.AlignRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "43X", Fonts.Tahoma10, Alignment.AlignRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "13X", Fonts.Tahoma10, Alignment.AlignRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Tahoma10, Alignment.AlignRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Tahoma10, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Tahoma10, Alignment.AlignRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "43X", Fonts.Tahoma10, Alignment.AlignRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13X", Fonts.Tahoma10, Alignment.AlignRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Tahoma10, Alignment.AlignRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Tahoma10, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Unlike the other keys, p00 passes true for all five entries and left-aligns its
            // first two.
            Rtf("p00", "6X", Fonts.Tahoma10, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "43X", Fonts.Tahoma10, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Tahoma10, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma10, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma10, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Tahoma10, Alignment.AlignCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "43X", Fonts.Tahoma10, Alignment.AlignRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From the third entry on, p01 switches to the numeric pattern with the smaller
            // Tahoma9 font.
            Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.AlignCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.AlignCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.AlignCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Tahoma10, Alignment.AlignCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the only entry that uses 38X rather than 43X in the second position. The p02
            // group uses the bold font variants throughout.
            Rtf("p02", "38X", Fonts.Tahoma10Bold, Alignment.AlignCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.AlignCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.AlignCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.AlignCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Rozmiar and Skala take fixed arguments, (0, 0) and (100, 100), before the per-key
            // settings that follow.
            Rozmiar(0, 0);
            Skala(100, 100);
            // Only p01 and p02 receive a separator setting, and both pass false.
            SeparatorBeforeFirstColumn("p01", false);
            SeparatorBeforeFirstColumn("p02", false);
            // The second FormatRow argument differs per key (2, 1, 0, 2), while the remaining
            // arguments are the same for all four keys.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Each of p21, p22, p01 and p02 gets a TopBorder and BottomBorder pair with matching
            // values. The one exception is p02's TopBorder, whose first argument is 2 instead of
            // 0.
            TopBorder("p21", 0, 5, 1, 2, KnownColor.Black);
            BottomBorder("p21", 0, 5, 1, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 5, 1, 2, KnownColor.Black);
            BottomBorder("p22", 0, 5, 1, 2, 0, KnownColor.Black);
            TopBorder("p01", 0, 5, 1, 2, KnownColor.Black);
            BottomBorder("p01", 0, 5, 1, 2, 0, KnownColor.Black);
            TopBorder("p02", 2, 5, 1, 2, KnownColor.Black);
            BottomBorder("p02", 0, 5, 1, 2, 0, KnownColor.Black);
        }
    }
}
