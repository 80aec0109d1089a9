/*
 * Gives the partial RNALKONTO report class an empty constructor; only ReportBase's parameterless
 * constructor runs.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozPln
{
    public partial class RNALKONTO : ReportBase
    {
        public RNALKONTO()
        {

        }
    }
}
