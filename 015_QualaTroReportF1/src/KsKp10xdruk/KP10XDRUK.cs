/*
 * Overrides ReportBase's Init to call four inherited setup methods with fixed arguments.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKp10xdruk
{
    public partial class KP10XDRUK : ReportBase
    {
        public override void Init()
        {
            Rozmiar(0, 0);
            Orientacja(true);
            Podajnik(1);
            Skala(1, 100);

        }
    }
}
