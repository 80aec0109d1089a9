/*
 * Declares two dynamically typed fields shared across the ZOISZLWAL partial class.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZoisWal
{
    public partial class ZOISZLWAL : ReportBase
    {
        private dynamic maz;
        private dynamic wnz;
    }
}
