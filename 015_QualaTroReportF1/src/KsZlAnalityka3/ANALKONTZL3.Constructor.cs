/*
 * Gives this partial report class, derived from ReportBase, an empty parameterless constructor.
 */
namespace QualaTro.Report.F1.KsZlAnalityka3
{
    public partial class ANALKONTZL3 : QualaTro.Algor.ReportBase
    {
        public ANALKONTZL3()
        {
        }
    }
}
