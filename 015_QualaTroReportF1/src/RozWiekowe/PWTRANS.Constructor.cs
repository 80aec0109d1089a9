/*
 * Gives the PWTRANS report a parameterless constructor that adds no setup beyond the implicit
 * ReportBase constructor.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class PWTRANS : ReportBase
    {
        public PWTRANS()
        {
        }
    }
}
