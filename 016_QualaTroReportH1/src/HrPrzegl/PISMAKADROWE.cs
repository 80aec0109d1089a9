/*
 * Part of a report class derived from ReportBase, adding three object-typed fields.
 */
namespace QualaTro.Report.H1.HrPrzegl
{
    public partial class PISMAKADROWE : QualaTro.Algor.ReportBase
    {
        private object myWidok;
        private object paramSelect;
        private object viewSelect;
    }
}
