/*
 * Clears the running totals that A11 adds to, then runs two steps and a header on raportShort and
 * sorts t, so each run starts from zero.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany
{
    public partial class MGSTANZ : ReportBase
    {
        public void A00()
        {
            f0 = ToInt(LengthText("XXXXXXXXXXXXXX", "Arial", 8, 0));
            selekcja = true;
            r_i = 0m; r_w = 0m; rz_i = 0m;
            ra_i = 0m; ra_w = 0m; rza_i = 0m;
            RunAlgor(raportShort, 89);
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            TOrder = Tabl(0);
            // Below 14, the second table is built from n_indek2 and SqlSorti also gets 11.
            // Otherwise Tabl(0) is used with no extra argument.
            if (n_indek2 < 14)
            {
                TKumul = Tabl(n_indek2, 0);
                SqlSorti("t", TOrder, TKumul, 11);
                return;
            }
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
