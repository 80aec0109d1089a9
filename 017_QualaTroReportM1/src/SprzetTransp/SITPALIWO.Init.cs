/*
 * Sets up the SITPALIWO report layout by overriding Init: it styles three keys of section "s01"
 * alike, then sets margins, orientation and scale, and passes false to the separator before the
 * first column.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransp
{
    public partial class SITPALIWO : ReportBase
    {
        public override void Init()
        {
            // These three Rtf calls differ only in their key, so a style change must be made in
            // all three.
            Rtf("s01", "16X", Fonts.Arial10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "22X", Fonts.Arial10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "23X", Fonts.Arial10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            MarginesInit(1, 5, 5, 2);
            Orientacja(true);  //true-portretowa,false-krajobrazowa

            Skala(100, 100);
            SeparatorBeforeFirstColumn("s01", false);
        }

      
    }
}
