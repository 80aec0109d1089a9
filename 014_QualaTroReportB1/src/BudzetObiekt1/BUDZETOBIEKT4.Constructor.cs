/*
 * Gives this partial report class an empty parameterless constructor that relies on ReportBase's
 * default construction.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt1
{
    public partial class BUDZETOBIEKT4 : ReportBase
    {
        /// <summary>
        /// The body adds no setup beyond the implicit base constructor call.
        /// </summary>
        public BUDZETOBIEKT4()
        {
        }
    }
}
