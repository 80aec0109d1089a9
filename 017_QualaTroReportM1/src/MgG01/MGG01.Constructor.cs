/*
 * Gives this partial ReportBase-derived report class an empty parameterless constructor.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgG01
{
    using System.Drawing.Drawing2D;

    public partial class MGG01 : ReportBase
    {
        
        /// <summary>
        /// Does nothing itself; the base constructor still runs implicitly first.
        /// </summary>
        public MGG01()
        {

        }
    }
}
