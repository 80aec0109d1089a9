/*
 * Supplies the ReportBase-derived report's parameterless constructor, which does no setup of its
 * own.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class ZATORYPLAT : ReportBase
    {
        /// <summary>
        /// Empty body; only the implicit base ReportBase constructor runs.
        /// </summary>
        public ZATORYPLAT()
        {
        }
    }
}
