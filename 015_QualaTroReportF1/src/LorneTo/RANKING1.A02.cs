/*
 * Calls DruP with key "p02", two empty strings, the label "Razem" and t2 elements 2 to 5.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.LorneTo
{
    public partial class RANKING1 : ReportBase
    {
        public void A02()
        {
            this.DruP("p02", "", "", "Razem", t2[2], t2[3], t2[4], t2[5]);
        }
    }
}
