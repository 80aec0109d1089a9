/*
 * Sets up the report's layout in one overridden Init. Rtf gives each row key a text style for each
 * of the column keys 10X, 20X and 70X. Three calls that take no row key come next. FormatRow and
 * the border calls then finish rows p21, p22, p01 and p02.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR01DEKLARACJA : ReportBase
    {
        public override void Init()
        {
            // Every Rtf call uses Tahoma9 with black on white, and only the alignment and the flag
            // change. The flag is true only for column 70X, except in p00, where every column
            // passes true.
            Rtf("p21", "10X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "20X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "70X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 and p02 repeat the same centered styles, while p21 and p01 both use left, right
            // and right.
            Rtf("p22", "10X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "20X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "70X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 is styled here, but no FormatRow, separator or border call below names it.
            Rtf("p00", "10X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "20X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "70X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "20X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "70X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "20X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "70X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Rozmiar, MarginesInit and Skala take no row key, unlike the calls before and after
            // them.
            Rozmiar(0, 0);
            MarginesInit(2, 2, 2, 2);
            Skala(100, 100);
            SeparatorBeforeFirstColumn("p02", false);
            // The FormatRow calls differ only in their second argument, which is 2 for p21, 1 for
            // p22, 4 for p01 and 2 for p02. All other arguments, including CourierNew12 in black,
            // are the same.
            FormatRow("p21", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // Each formatted row gets the same top and bottom border arguments.
            TopBorder("p21", 0, 3, 1, 3, KnownColor.Black);
            BottomBorder("p21", 0, 3, 1, 3, 0, KnownColor.Black);
            TopBorder("p22", 0, 3, 1, 3, KnownColor.Black);
            BottomBorder("p22", 0, 3, 1, 3, 0, KnownColor.Black);
            TopBorder("p01", 0, 3, 1, 3, KnownColor.Black);
            BottomBorder("p01", 0, 3, 1, 3, 0, KnownColor.Black);
            TopBorder("p02", 0, 3, 1, 3, KnownColor.Black);
            BottomBorder("p02", 0, 3, 1, 3, 0, KnownColor.Black);
        }
    }
}
