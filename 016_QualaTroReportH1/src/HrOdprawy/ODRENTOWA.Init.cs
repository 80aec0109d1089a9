/*
 * Overrides Init so this report calls Rozmiar(0, 0), then Skala(1, 100).
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrOdprawy
{
    public partial class ODRENTOWA : ReportBase
    {
        public override void Init()
        {
            Rozmiar(0, 0);
            Skala(1, 100);
        }
    }
}
