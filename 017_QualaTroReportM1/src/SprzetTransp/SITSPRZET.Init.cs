/*
 * Init override that sets the report layout: the same bold, centred Arial 10 format for three
 * "s01" entries, then margins, orientation, a 100/100 scale and no separator before the first
 * "s01" column.
 */
using System.Drawing;
using QualaTro.Algor;
using System.Dynamic;


namespace QualaTro.Report.M1.SprzetTransp
{
    public partial class SITSPRZET : ReportBase
    {
        public override void Init()
        {
            // These three calls differ only in their second argument, so a style change must be
            // applied to all three.
            Rtf("s01", "16X", Fonts.Arial10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "22X", Fonts.Arial10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "23X", Fonts.Arial10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            MarginesInit(1, 5, 5, 2);
            Orientacja(true);
            Skala(100, 100);
            SeparatorBeforeFirstColumn("s01", false);
        }
    }
}
