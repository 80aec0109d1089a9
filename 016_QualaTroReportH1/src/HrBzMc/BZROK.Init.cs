/*
 * Overrides Init to pass fixed values to the inherited MarginesInit, Orientacja and Skala.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrBzMc
{
    public partial class BZROK : ReportBase
    {
        public override void Init()
        {
            MarginesInit(2, 0, 2, 0);
            Orientacja(true);
            Skala(100, 100);
        }
    }
}
