using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStacjaPaliw
{
    public partial class MGSTACJA01 : ReportBase
    {
        /// <summary>
        /// The layouts the report's rows use, written from what A91, A01 and A02 print (its own was lost), as MGSTACJA02's Init
        /// lays out its like columns: the number, index, name, unit, payment, quantity, gross price, discount, price after it
        /// and value (p00 gives the columns' places); p11 the row of an index too long for its column (no rule after it), whose name A01 prints on a p01 row
        /// under it; p02 the total in navy; x00-x04 the selection lines NAGLOWEK1 prints. The page is landscape, as
        /// MGSTACJA02's.
        /// </summary>
        public override void Init()
        {
            string[] x = { "37X", "5X", "43X" };
            Alignment[][] xa = { new[] { Alignment.Center, Alignment.Center, Alignment.Center }, new[] { Alignment.Left, Alignment.Left, Alignment.Left },
                new[] { Alignment.Right, Alignment.Left, Alignment.Center }, new[] { Alignment.Right, Alignment.Left, Alignment.Right }, new[] { Alignment.Right, Alignment.Center, Alignment.Center } };
            for (var r = 0; r < 5; r++)
                for (var c = 0; c < 3; c++)
                    Rtf("x0" + r, x[c], Fonts.Tahoma10, xa[r][c], r < 4, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            string[] widths = { "5X", "16X", "40X", "5X", "6X", "9X", "11X", "5X", "11X", "13X" };
            foreach (var row in new[] { "p00", "p21", "p22" })
                foreach (var w in widths) Rtf(row, w, Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            foreach (var row in new[] { "p01", "p11", "p02" })
            {
                var color = row == "p02" ? KnownColor.Navy : KnownColor.Black;
                Rtf(row, "5X", Fonts.Arial9, Alignment.Center, true, color, color, KnownColor.White);
                Rtf(row, "16X", Fonts.Arial9, Alignment.Left, row != "p11", color, color, KnownColor.White);
                Rtf(row, "40Y", Fonts.Arial9, Alignment.Left, true, color, color, KnownColor.White);
                Rtf(row, "5X", Fonts.Arial9, Alignment.Center, true, color, color, KnownColor.White);
                Rtf(row, "6X", Fonts.Arial9, Alignment.Center, true, color, color, KnownColor.White);
                Rtf(row, "{######## ##0.###;-######## ##0.###; }", Fonts.Arial9, Alignment.Right, true, color, color, KnownColor.White);
                Rtf(row, "{######## ##0.00;-######## ##0.00; }", Fonts.Arial9, Alignment.Right, true, color, color, KnownColor.White);
                Rtf(row, "5X", Fonts.Arial9, Alignment.Right, true, color, color, KnownColor.White);
                Rtf(row, "{######## ##0.00;-######## ##0.00; }", Fonts.Arial9, Alignment.Right, true, color, color, KnownColor.White);
                Rtf(row, "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, color, color, KnownColor.White);
            }
            Rozmiar(0, 0);
            Orientacja(true);
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("p11", 0, 0, 0, 2, 2, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 4, 4, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p21", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p22", 0, 10, 2, 2, 0, KnownColor.Black);
            TopBorder("p11", 0, 0, 0, 2, KnownColor.Black);
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 10, 0, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 10, 0, 2, 0, KnownColor.Black);
        }
    }
}
