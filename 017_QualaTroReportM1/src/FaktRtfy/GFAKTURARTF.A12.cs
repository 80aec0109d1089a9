/*
 * Adds to the report class GFAKTURARTF a parameterless method A12 that does nothing when called.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.FaktRtfy
{
    public partial class GFAKTURARTF : ReportBase
    {
        public void A12()
        {
        }
    }
}
