/*
 * Gives the partial report class BUDZETOBIEKT7 an empty parameterless constructor that only runs
 * ReportBase's default constructor.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt2
{
    public partial class BUDZETOBIEKT7 : ReportBase
    {
        public BUDZETOBIEKT7()
            : base()
        {
        }
    }
}
