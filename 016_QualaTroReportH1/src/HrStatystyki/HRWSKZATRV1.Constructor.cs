/*
 * Declares an empty parameterless constructor for this partial report class.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class HRWSKZATRV1 : ReportBase
    {
        /// <summary>
        /// Only the implicit base ReportBase constructor runs here.
        /// </summary>
        public HRWSKZATRV1()
        {
        }
    }
}
