/*
 * Two report steps: A02 increments lp by one, and A19 draws one "STR" row per linie, advancing p
 * by 5 before each.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class POWYGAS:ReportBase
    {
        public void A02()
        {
            lp = lp + 1;

        }
        public void A19()
        {
            int i;
            for (i = 1; i <= linie; i++)
            {
                // With linie 3 and p 100, rows go at 105, 110 and 115, and none are drawn when
                // linie is below 1.
                p = p + 5;
                Draw("STR", "", "Courier New", 10, 0, 0, 0, 0, 0, p, 0);
            }
        }

    }
}
