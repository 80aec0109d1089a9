/*
 * Supplies the partial report class with an empty parameterless constructor that only runs
 * ReportBase's default constructor.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public partial class BKR03DRU : ReportBase
    {
        public BKR03DRU()
        {
        }
    }
}
