/*
 * Two report steps of ZASWUP: A02 raises lp by one, and A19 calls Draw linie times, adding five to
 * p before each call.
 */
using QualaTro.Algor;
using System.Drawing.Printing;
using System.Linq.Expressions;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWUP: ReportBase
    {
        public void A02()
        {
            base.lp += 1;

        }
        public void A19()
        {
            int i = 1;
            // If linie is zero or negative, the loop is skipped and p is left unchanged.
            while (i <= linie)
            {
                base.p += 5;
                Draw("STR", "", "Courier New", 10, 0, 0, 0, 0, 0, p, 0);
                i++;
            }
        }
    }
}
