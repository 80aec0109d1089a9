/*
 * Empty parameterless constructor for the partial SZKOLBHP report; only ReportBase's constructor
 * runs.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrBadaniaBhp
{
    public partial class SZKOLBHP:ReportBase
    {
        public SZKOLBHP()
        {
        }
    }
}
