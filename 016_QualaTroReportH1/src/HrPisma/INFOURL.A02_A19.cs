/*
 * Partial report methods that advance shared counters: A02 adds one to lp, and A19 draws repeated
 * Courier New text, adding 5 to p before each draw.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPisma
{
    public partial class INFOURL : ReportBase
    {
        public void A02()
        {
            lp = lp + 1;
        }

        public void A19()
        {
            int ide = 1;
            // Runs linie times, so linie 3 raises p by 15; zero or negative linie draws nothing
            // and leaves p unchanged.
            while (ide <= linie)
            {
                p = p + 5;
                Draw("STR", "", "Courier New", 10, 0, 0, 0, 0, 0, p, 0);
                ide++;
            }
        }
    }
}
