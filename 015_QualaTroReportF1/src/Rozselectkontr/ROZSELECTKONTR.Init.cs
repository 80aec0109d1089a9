/*
 * Gives ROZSELECTKONTR an Init override that performs no setup.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Rozselectkontr
{
    public partial class ROZSELECTKONTR : ReportBase
    {
        #region Override methods
        /// <summary>
        /// Overriding without a base call means ReportBase's Init never runs.
        /// </summary>
        public override void Init() { }
        #endregion
    }
}
