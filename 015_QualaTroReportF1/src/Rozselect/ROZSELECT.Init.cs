/*
 * Gives ROZSELECT an Init override that does nothing when called.
 */
#region [Reference]

using System.Drawing.Printing;

using QualaTro.Algor;

#endregion

namespace QualaTro.Report.F1.Rozselect
{
    #region 類別：ROZSELECT
    public partial class ROZSELECT : ReportBase
    {
        /// <summary>
        /// No base call, so any ReportBase Init logic is skipped.
        /// </summary>
        public override void Init()
        {
        }
    }
    #endregion
}
