/*
 * Overrides the base report's Init, calling Rozmiar(0, 0) and then Skala(1, 100).
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrOdprawy
{
    public partial class ODEMERYT : ReportBase
    {
        public override void Init()
        {
            Rozmiar(0, 0);
            Skala(1, 100);
        }
    }
}
