/*
 * Gives BKR03DRU1 a parameterless constructor that leaves all initialization to ReportBase.
 */
using QualaTro.Algor;
using System.Linq.Expressions;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public partial class BKR03DRU1 : ReportBase
    {
        public BKR03DRU1()
            : base()
        {
        }
    }
}
