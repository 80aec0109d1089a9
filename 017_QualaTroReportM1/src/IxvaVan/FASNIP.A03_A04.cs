/*
 * A03 prints a p03 row, then clears n, v and b; A04 prints a p04 row from the r_ fields.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASNIP : ReportBase
    {
        public void A03()
        {

            DruP("p03", lp, ident, nazwa, "", "", "", "", "", "", "", n, "", v, b);
            n = 0m;
            v = 0m;
            b = 0m;
            // lp restarts at zero only when druk_sumy is set.
            if (druk_sumy)
            {
                lp = 0;
            }

        }

        public void A04()
        {
            DruP("p04", "", "", "Razem", "", "", "", "", "", "", "", r_n, "", r_v, r_b);
        }
    }
}
