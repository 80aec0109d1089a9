/*
 * Increments lp, and calls Draw "STR" linie times, raising p by 5 before each call.
 */
using QualaTro.Algor;
using QualaTro.Report.H1;
namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class ROZART33 : ReportBase
    {
        public void A02()
        {
            lp = lp + 1;
        }

        public void A19()
        {
            int k;
            for (k = 1;k <=linie ;k ++){{
            // With linie 3 and p starting at 0, Draw receives 5, 10, 15; linie below 1 draws
            // nothing.
            p = p + 5;

            Draw("STR", "", "Courier New", 10, 0, 0, 0, 0, 1, p, 0);
            }}
        }

    }
}
