/*
 * Sets up this report's styles and layout in Init. Three styles, p00 to p02, are registered with
 * Arial fonts, size and margins are set to zero, and p01 and p02 get Courier New rows with black
 * top and bottom borders.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.F1.ZaMelvetec
{
    public partial class KS01DRUB : ReportBase
    {
        public override void Init()
        {
            // p00 differs from p01 and p02 in font and the true flag, and gets no row or border
            // setup below.
            Rtf("p00", "88X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "88X", Fonts.Arial10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "88X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
             
            Rozmiar(0,0);
            MarginesInit(0, 0, 0, 0);
            SeparatorBeforeFirstColumn("p01", false);
            SeparatorBeforeFirstColumn("p02", false);
            
            FormatRow("p01", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 1, 0, 1, KnownColor.Black);
            BottomBorder("p01", 0, 1, 0, 1, 0, KnownColor.Black);

            // These are the same calls as for p01, so the two styles differ only in their Arial
            // font.
            FormatRow("p02", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02" ,0 ,1, 0, 1, KnownColor.Black);
            BottomBorder("p02" ,0 ,1, 0, 1, 0, KnownColor.Black);
        }
    }
}
