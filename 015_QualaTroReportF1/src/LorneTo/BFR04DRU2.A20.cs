/*
 * A20 calls LineMin and LineMinAdd, passes t1[0] through t1[6] to DruP, then t1[4] and t1[6] to
 * DTVAdd.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.LorneTo
{
    public partial class BFR04DRU2 : ReportBase
    {
        public void A20()
        {
            this.LineMin(1, "p04");
            this.LineMinAdd(1, "p03");
            // t1 must hold at least seven elements, or this indexing throws.
            this.DruP("p03", " ", t1[0], t1[1], t1[2], t1[3], t1[4], t1[5], t1[6]);
            this.DTVAdd("SUMA", "Razem:", t1[4], t1[6]);
        }
    }
}
