/*
 * Gives this partial report class, derived from ReportBase, a parameterless constructor.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWal
{
    public partial class WALRNALKONTO : ReportBase
    {
        /// <summary>
        /// The body is empty, so the base ReportBase constructor runs implicitly.
        /// </summary>
        public WALRNALKONTO()
        {

        }
    }
}
