/*
 * A92 has an empty body, so calling it does nothing.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
    public partial class EWIDENCJAST : ReportBase
    {
        public void A92()
        {
        }
    }
}
