/*
 * Increments lp, and draws "STR" once for each of linie lines, adding five to p before each draw.
 */
namespace QualaTro.Report.H1.HrWypowiedzenia
{
    using QualaTro.Algor;

    public partial class ROZCHOR53 : ReportBase
    {
        public void A02()
        {
            lp = lp + 1;
        }

        public void A19()
        {

            int i = 1;

            // Zero or negative linie skips the loop, so nothing is drawn.
            while (i <= linie)

            {
                p = p + 5;
                Draw("STR", "", "Courier New", 10, 0, 0, 0, 0, 0, p, 0);
                i++;
            }
        }
    }
}
