/*
 * Adds A02 to the partial SKIERBAD class; it increments the member lp by one.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class SKIERBAD : ReportBase
    {
        public void A02()
        {
            lp += 1;
        }
    }
}
