/*
 * Sets up this report's layout in Init. It registers four styles under the keys "p00", "p01",
 * "p02" and "p11", makes page-level settings through base-class calls, and then formats rows and
 * borders for three of those styles, looking each one up by its key.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWPRAC : ReportBase
    {
    public override void Init()
    {
		// p00 is the only left-aligned style and uses red for its first two colours; the other
		// three are right-aligned in black and differ only in font.
		Rtf("p00", "121X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("p01", "112X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "112X", Fonts.CourierNew10Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p11", "112X", Fonts.Arial10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

		Rozmiar(0, 0);
		MarginesInit(0, 5, 5, 0);
		Skala(1, 100);

		// These keys repeat the four registered above, and each one gets the same false setting.
		SeparatorBeforeFirstColumn("p00", false);
		SeparatorBeforeFirstColumn("p01", false);
		SeparatorBeforeFirstColumn("p02", false);
        SeparatorBeforeFirstColumn("p11", false);

            // p00 gets no row format or borders below; p01 and p11 take identical row arguments,
            // while p02 differs in its fourth and fifth values.
            FormatRow("p01", 0,0,0, 2,2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 0,0,0, 3,5, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p11", 0,0,0, 2,2, Fonts.CourierNew12, KnownColor.Black);

            TopBorder("p01", 0,0,0, 2, KnownColor.Black);
            BottomBorder("p01", 0,0,1, 2,0, KnownColor.Black);
            
            TopBorder("p02", 0,0,1, 4, KnownColor.Black);
            BottomBorder("p02", 0,0,2, 4,0, KnownColor.Black);

            // p11's top and bottom borders take the same arguments as p02's, not p01's.
            TopBorder("p11", 0, 0, 1, 4, KnownColor.Black);
            BottomBorder("p11", 0, 0, 2, 4, 0, KnownColor.Black);
            
    }
    }
}
