/*
 * Writes one detail row of a report from the record t, first printing header rows whenever lp_k or
 * lp_m is still zero. n_uklad picks which columns of t go into the p01 row, and every call adds
 * t[3] through t[7] into four parallel sets of running totals. The counters and totals are shared
 * fields, so whatever resets them controls when headers reappear and where each group's sums
 * start.
 */
#pragma warning disable 1591

namespace QualaTro.Report.M1.IxvaVan
{
    using Microsoft.CSharp.RuntimeBinder;
    using System.Drawing.Imaging;
    using System.Data.SqlClient;
    using System.Linq.Expressions;
    using QualaTro.Algor;
    
    
    public partial class FASK01 : ReportBase
    {
        public void A11()
        {
            // The header prints only while lp_k is zero; the increment below suppresses it for
            // later rows.
            if (lp_k == 0)
            {
                nip = t[8];
                naz_kon = t[12];
                this.DruP("p04", ("Kontrahent : " + nip + "  ") + naz_kon);
            }
            if (lp_m == 0)
            {
                dynamic rok = ToString(t[9]);
                mcxx = ToString(t[10]);
                this.DruP("p04", "   Okres " + mcxx + "." + rok);
            }
            lp_k = lp_k + 1;
            lp_m = lp_m + 1;
            naz = t[1];
            if (n_uklad == 1)
            {
                // This guard avoids dividing by zero; for example, t[5]=10 and t[3]=4 give 2.5,
                // while t[3]=0 prints 0.
                if (t[3] != 0m)
                {
                    cena1 = Round((t[5] / t[3]), 2);
                }
                else
                {
                    cena1 = 0m;
                }
                this.DruP("p01", t[0], naz, t[2], t[3], cena1, t[5], t[6]);
            }
            else
            {
                if (n_uklad == 2)
                {
                    // The last column is t[6] minus t[5]; for example, 120 and 100 give 20.
                    this.DruP("p01", t[0], naz, t[2], t[3], t[5], t[6], (t[6] - t[5]));
                }
                else
                {
                    if (n_uklad == 3)
                    {
                        if (t[3] != 0m)
                        {
                            cena2n = Round((t[6] / t[3]), 2);
                        }
                        else
                        {
                            cena2n = 0m;
                        }
                        this.DruP("p01", t[0], naz, t[2], t[3], cena2n, t[5], t[6]);
                    }
                    else
                    {
                        // If n_uklad is outside 1 to 4, no row is printed, but the totals below
                        // still grow.
                        if (n_uklad == 4)
                        {
                            this.DruP("p01", t[0], naz, t[2], t[3], t[4], t[6], (t[6] - t[4]));
                        }
                    }
                }
            }
            r_3 = r_3 + t[3];
            r_4 = r_4 + t[4];
            r_5 = r_5 + t[5];
            r_6 = r_6 + t[6];
            r_7 = r_7 + t[7];
            r_3m = r_3m + t[3];
            r_4m = r_4m + t[4];
            r_5m = r_5m + t[5];
            r_6m = r_6m + t[6];
            r_7m = r_7m + t[7];
            r_3k = r_3k + t[3];
            r_4k = r_4k + t[4];
            r_5k = r_5k + t[5];
            r_6k = r_6k + t[6];
            r_7k = r_7k + t[7];
            // Keeps the first n_indek2 characters of t[0], so after the call ind and jm hold the
            // last row's values.
            ind = Substring(t[0], 0, n_indek2);
            jm = t[2];
            ra_3 = ra_3 + t[3];
            ra_4 = ra_4 + t[4];
            ra_5 = ra_5 + t[5];
            ra_6 = ra_6 + t[6];
            ra_7 = ra_7 + t[7];
            lp_a = lp_a + 1;
        }
    }
}


#pragma warning restore 1591
