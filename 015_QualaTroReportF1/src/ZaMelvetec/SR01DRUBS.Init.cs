/*
 * Defines three named row styles, then applies sizing, margins, Courier New font and black top and
 * bottom borders to p01 and p02; p00 gets no further formatting.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.ZaMelvetec
{
	public partial class SR01DRUBS : ReportBase
	{
        public override void Init()
        {
        	// Only p00 passes true for the flag; p01 and p02 differ only in bold versus regular
        	// Arial 10.
        	Rtf("p00", "88X", Fonts.Arial9, Alignment.Center, true
        		, KnownColor.Black, KnownColor.Black, KnownColor.White);
        	Rtf("p01", "88X", Fonts.Arial10Bold, Alignment.Center
        		, false, KnownColor.Black, KnownColor.Black
        		, KnownColor.White);
	        Rtf("p02", "88X", Fonts.Arial10, Alignment.Center
        		, false, KnownColor.Black, KnownColor.Black
        		, KnownColor.White);
        	
	        Rozmiar();
            MarginesInit();
            // Later calls address rows by the names registered above.
            SeparatorBeforeFirstColumn("p01");
            SeparatorBeforeFirstColumn("p02");
            FormatRow("p01", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 1, 0, 1, KnownColor.Black);
            BottomBorder("p01", 0, 1, 0, 1, 0, KnownColor.Black);
            FormatRow("p02", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 1, 0, 1, KnownColor.Black);
            BottomBorder("p02", 0, 1, 0, 1, 0, KnownColor.Black);
        }
	}
}
