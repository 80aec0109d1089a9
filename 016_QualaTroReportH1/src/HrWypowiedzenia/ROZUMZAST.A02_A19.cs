/*
 * A02 adds one to lp; A19 raises p by 5 for each of linie lines and calls Draw at each new
 * position.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class ROZUMZAST : ReportBase
    {
        public void A02()
        {
            lp = lp + 1;
        }

        public void A19()
        {
            // If linie is zero or negative, nothing is drawn and p is unchanged.
            for (int n = 1; n <= linie; n++)
            {
                p += 5;
                Draw("STR", "", "Courier New", 10, 0, 0, 0, 0, 0, p, 0);
            }
        }
    }
}
