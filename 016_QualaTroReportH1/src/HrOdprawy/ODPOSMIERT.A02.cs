/*
 * Each A02 call increments the lp field by one, changing state shared with the class's other
 * members.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrOdprawy
{
    public partial class ODPOSMIERT : ReportBase
    {
        public void A02()
        {
            lp += 1;
        }
    }
}
