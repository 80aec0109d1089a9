/*
 * Declares two object-typed fields on the partial report class ZOISZLWALD, which derives from
 * ReportBase.
 */
using QualaTro.Algor;
using QualaTro.Report.F1.KsZoisWal;

namespace QualaTro.Report.F1.KsZoisWal
{
    public partial class ZOISZLWALD : ReportBase
    {
        object maz;
        object wnz;
    }
}
