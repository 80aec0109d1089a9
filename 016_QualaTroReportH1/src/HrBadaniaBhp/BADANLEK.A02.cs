/*
 * Adds method A02 to the partial BADANLEK report class; it assigns 1 to x.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrBadaniaBhp
{
    public partial class BADANLEK : ReportBase
    {
        public void A02()
        {
            x = 1;
        }
    }
}
