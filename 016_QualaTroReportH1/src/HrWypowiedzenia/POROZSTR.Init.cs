/*
 * Overrides the base Init to call Rozmiar with zeros, then Skala with 1 and 100.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class POROZSTR : ReportBase
    {
        public override void Init()
        {
            Rozmiar(0, 0);
            Skala(1, 100);
        }
    }
}
