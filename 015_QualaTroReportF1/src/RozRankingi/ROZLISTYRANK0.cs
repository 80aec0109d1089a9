/*
 * Adds two private object-typed fields to one part of a partial report class.
 */
namespace QualaTro.Report.F1.RozRankingi
{
    public partial class ROZLISTYRANK0 : QualaTro.Algor.ReportBase
    {
        private object krt;
        private object TKumull;

    }
}
