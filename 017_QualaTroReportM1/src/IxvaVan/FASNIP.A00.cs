/*
 * Prepares a report run by defaulting print options, refreshing table statistics, zeroing counters
 * and totals, running steps 90 and 91, then sorting set t with order and cumulation settings.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASNIP : ReportBase
    {
        public void A00()
        {
            // Caller-given values stay; only empty ones take the defaults.
            druk_sumy = !IsEmpty(druk_sumy) ? druk_sumy : false;
            druk_s = !IsEmpty(druk_s) ? druk_s : 2;
            // ANALYZE updates the planner statistics for the later queries.
            SqlSetCommand(" ANALYZE public.mg_velsavik_pozycje");
            SqlOpenDml();
            // Totals restart at zero on each call.
            selekcja = true; lp = 0; n = 0.00M; v = 0.00M; b = 0.00M;
            r_n = 0.00M; r_v = 0.00M; r_b = 0.00M;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            t2 = SqlZerujT(t2);
            t3 = SqlZerujT(t3);
            TOrder = Tabl(17);
            TKumul = Tabl(30, 25, 0);
            TKumul = Tabl(31, 15, 0);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
