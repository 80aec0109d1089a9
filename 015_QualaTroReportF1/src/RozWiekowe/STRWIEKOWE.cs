/*
 * Adds one runtime-bound dynamic field to this partial report class.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class STRWIEKOWE : ReportBase
    {
        /// <summary>
        /// Member access through this field is checked only at runtime.
        /// </summary>
        dynamic drupozost;
    }
}
