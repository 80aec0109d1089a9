/*
 * Two report steps: one adds one to lp, and the other calls Draw linie times, raising p by 5
 * before each call.
 */
using QualaTro.Algor;
using System.Drawing.Printing;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class POROZSTR : ReportBase
    {
        public void A02()
        {
            lp = lp + 1;
        }

        public void A19()
        {
            // For example, linie 3 raises p by 15 over three Draw calls, and a linie of zero or
            // less draws nothing.
            for (int i = 1; i <= linie; i++)
            {
                p = p + 5;
                Draw("STR", "", "Courier New", 10, 0, 0, 0, 0, 0, p, 0);
            }
        }
    }
}
