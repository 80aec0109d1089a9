/*
 * Processes one input row t per call for a per-vehicle report, starting a new group whenever t[0]
 * changes. It checks that each row's starting counter and fuel values match the previous row's
 * ending values, and it accumulates running totals. State carried between calls in nr_boczny,
 * stan_pop and stan_pal links consecutive rows, so rows must arrive grouped by t[0] and in
 * sequence. When syntet is true, the same checks and totals run but no row is printed.
 */
using ea = QualaTro.Algor;
using System.Drawing.Printing;


namespace QualaTro.Report.M1.SprzetTransport2
{
    public partial class SITLIMITY2 : ea.ReportBase
    {
        public void A01()
        {
            if (syntet == false)
            {
                // A change of t[0] starts a new group, and the baselines are reseeded from this
                // row. Its first counter check therefore compares t[8] with t[7], while its fuel
                // check compares t[15] with itself and cannot fail.
                if (nr_boczny != t[0])
                {
                    if (druk_nstr == true)
                    {
                        NowaStrona(true);
                        PartAdd(true);
                    }
                    stan_pal = t[15];
                    stan_pop = t[7];
                    // On the group's first row, a nonzero t[7] is printed as a warning beside the
                    // header.
                    if (ToDecimal(t[7]) != 0m)
                    {
                        DruP("p01", t[0], t[1] + "  Poprzedni stan licznika nie jest zgodny (!)  " + t[7]);
                    }
                    else
                    {
                        DruP("p01", t[0], t[1]);
                    }
                }
                blad = "";
                // A mismatch counts only when the carried value is nonzero. For example, a carried
                // 1200 against a t[8] of 1250 sets "!!" and adds one to both error counters, while
                // a carried 0 is ignored.
                if (ToDecimal(stan_pop) != ToDecimal(t[8]))
                {
                    if (ToDecimal(stan_pop) != 0m)
                    {
                        blad = "!!";
                        il_blad1 = il_blad1 + 1;
                        il_blad2 = il_blad2 + 1;
                    }
                }
                if (ToDecimal(stan_pal) != ToDecimal(t[15]))
                {
                    if (ToDecimal(stan_pal) != 0m)
                    {
                        blad = "!!";
                        il_blad1 = il_blad1 + 1;
                        il_blad2 = il_blad2 + 1;
                    }
                }
                // druk_paliwo chooses whether the two values after t[10] are t[15] and t[16] or
                // t[11] and t[12].
                if (druk_paliwo)
                {
                    DruP("p01", t[0], t[2], t[3], t[4], t[5], t[6], t[8], t[9], t[10], t[15], t[16], t[13] + t[17], t[14] + t[18], blad);
                }
                else
                {
                    DruP("p01", t[0], t[2], t[3], t[4], t[5], t[6], t[8], t[9], t[10], t[11], t[12], t[13] + t[17], t[14] + t[18], blad);
                }
            }
            else
            {
                if (nr_boczny != t[0])
                {
                    if (druk_nstr == true)
                    {
                        NowaStrona(true);
                        PartAdd(true);
                    }
                    stan_pal = t[15];
                    stan_pop = t[7];
                }
                if (ToDecimal(stan_pop) != ToDecimal(t[8]))
                {
                    if (ToDecimal(stan_pop) != 0m)
                    {
                        il_blad1 = il_blad1 + 1;
                        il_blad2 = il_blad2 + 1;
                    }
                }
                if (ToDecimal(stan_pal) != ToDecimal(t[15]))
                {
                    if (ToDecimal(stan_pal) != 0m)
                    {
                        il_blad1 = il_blad1 + 1;
                        il_blad2 = il_blad2 + 1;
                    }
                }
            }
            // Runs for every row in both modes. t[9] and t[16] become the values that the next
            // row's t[8] and t[15] must match.
            nr_boczny = t[0];
            nr_rejestr = t[1];
            // Each total is kept in a pair of accumulators, suffixed 1 and 2, which are always
            // updated together.
            s_km1 = s_km1 + t[10];
            s_km2 = s_km2 + t[10];
            s_pal1 = s_pal1 + t[13] + t[17];
            s_pal2 = s_pal2 + t[13] + t[17];
            s_prz1 = s_prz1 + t[14] + t[18];
            s_prz2 = s_prz2 + t[14] + t[18];
            stan_pop = t[9];
            stan_pal = t[16];
            s_nzuz1 = s_nzuz1 + t[12];
            s_nzuz2 = s_nzuz2 + t[12];
        }
    }
}
