/*
 * Gives the partial report class a parameterless constructor that only runs ReportBase's own
 * constructor.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokBankowe
{
    public partial class BKR05DRU2A : ReportBase
    {
        public BKR05DRU2A() : base()
        {
        }
    }
}
