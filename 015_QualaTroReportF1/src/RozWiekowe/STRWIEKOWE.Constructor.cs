/*
 * Gives the ReportBase-derived STRWIEKOWE report an empty public parameterless constructor.
 */
using QualaTro.Algor;



namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class STRWIEKOWE : ReportBase
    {
        public STRWIEKOWE()
        {
        }
    }
}
