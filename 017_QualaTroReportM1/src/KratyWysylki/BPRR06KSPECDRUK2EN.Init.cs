/*
 * Sets up this report's layout by registering five groups of cell settings through Rtf, keyed p21,
 * p22, p00, p01 and p02. It then applies size, scale, separator, row-format and border settings
 * that reuse the same keys. Each key receives exactly five Rtf entries, so an entry's position
 * within its group follows the order of these calls.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KSPECDRUK2EN : ReportBase
    {
        public override void Init()
        {
            // Rows p21 and p22 get identical entries: all right-aligned Tahoma10, black on white.
            // Within each of them, only the fifth entry passes true for the boolean argument.
            Rtf("p21", "6X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "43X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "43X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row p00 passes true in all five entries, and its first two are left-aligned. Unlike
            // the other keys, it receives no separator, FormatRow or border call further down.
            Rtf("p00", "6X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Rows p01 and p02 use the numeric mask "# ### ##0.00" at Tahoma9 in their last three
            // entries. p02 switches to bold fonts and a shorter second mask, 38X against 43X in
            // p01.
            Rtf("p01", "6X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "43X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "38X", Fonts.Tahoma10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rozmiar(0, 0);
            Skala(100, 100);
            // The separator before the first column is switched off only for p01 and p02. The keys
            // p21, p22 and p00 get no call here.
            SeparatorBeforeFirstColumn("p01", false);
            SeparatorBeforeFirstColumn("p02", false);
            // FormatRow differs between rows only in its second argument: 2 for p21 and p02, 1 for
            // p22, and 0 for p01. All four rows use CourierNew12 in black.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Every TopBorder and BottomBorder pair passes the same values, with one exception:
            // TopBorder for p02 passes 2 as its first argument, where the other rows pass 0.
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
