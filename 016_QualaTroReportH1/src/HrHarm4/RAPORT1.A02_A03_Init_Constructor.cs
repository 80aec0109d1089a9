/*
 * Configures the RAPORT1 report. Init registers left-aligned Arial entries under keys k01 and k02,
 * then applies Rozmiar, Orientacja and Skala and turns off the separator before the first column
 * for both keys. A02 and A03 clear ods, and A03 also sets ile.
 */
using QualaTro.Algor;
using System.Drawing;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Report.H1.HrHarm4
{
    public partial class RAPORT1 : ReportBase
    {
        public void A02()
        {
            ods = false;
        }

        public void A03()
        {
            // Same as A02, except that ile is also set to 10.
            ods = false;
            ile = 10;
        }

        public override void Init()
        {
            // The k01 entries use bold 11 and 12 point fonts, while the k02 entries use regular
            // Arial 11. All six use the same black, black, white colors.
            Rtf("k01", "10X", Fonts.Arial11Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k01", "50X", Fonts.Arial12Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k01", "4X", Fonts.Arial12Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k02", "25X", Fonts.Arial11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k02", "26X", Fonts.Arial11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k02", "29X", Fonts.Arial11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rozmiar(0, 0);
            Orientacja(true);
            Skala(100, 100);
            // Called once for each key registered above.
            SeparatorBeforeFirstColumn("k01", false);
            SeparatorBeforeFirstColumn("k02", false);
        }

        public RAPORT1()
        {
        }
    }
}
