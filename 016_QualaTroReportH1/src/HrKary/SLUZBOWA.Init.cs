/*
 * Overrides the base report's Init to call Rozmiar(0, 0), then Skala(1, 100).
 */
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrKary
{
    public partial class SLUZBOWA : ReportBase
    {
        public override void Init()
        {
            Rozmiar(0, 0);
            Skala(1, 100);

        }

    }
}
