/*
 * Two routines of a partial report class: A02 adds one to lp, and A19 draws "STR" linie times,
 * raising p by five before each draw.
 */
namespace QualaTro.Report.H1.HrWypowiedzenia
{
    using QualaTro.Algor;

    public partial class WYPEMER : ReportBase
    {
        public void A02()
        {
            this.lp += 1;
        }

        public void A19()
        {
            // When linie is zero or negative, nothing is drawn and p stays unchanged.
            for (int i = 1; i <= this.linie; i++)
            {
                this.p += 5;
                this.Draw("STR", "", "Courier New", 10, 0, 0, 0, 0, 0, this.p, 0);
            }
        }
    }
}
