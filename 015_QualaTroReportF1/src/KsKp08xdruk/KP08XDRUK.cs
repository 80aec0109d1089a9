/*
 * Overrides Init so the KP08XDRUK report calls Rozmiar, Orientacja, Podajnik and Skala with fixed
 * arguments.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKp08xdruk
{
    public partial class KP08XDRUK : ReportBase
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
