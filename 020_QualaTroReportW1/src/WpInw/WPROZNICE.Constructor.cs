/*
 * Gives the WPROZNICE report, a ReportBase subclass, a parameterless constructor.
 */
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpInw
{
    public partial class WPROZNICE : ReportBase
    {
        /// <summary>
        /// Empty body, so any setup runs in ReportBase's constructor.
        /// </summary>
        public WPROZNICE()
        {

        }
    }
}
