/*
 * Prints one "p02" row with a vehicle's accumulated totals, then zeroes those totals so the next
 * group starts from zero.
 */
using QualaTro.Algor;
using QualaTro.Report;


namespace QualaTro.Report.M1.SprzetTransport2
{
    public partial class SITLIMITY2 : ReportBase
    {
        public void A02()
        {
            // When druk_paliwo is set, the s_nzuz1 column prints blank; otherwise its total is
            // shown.
            if (druk_paliwo)
            {
                DruP("p02", nr_boczny, nr_rejestr, "", "", "", "", "", "", s_km1, "", "", s_pal1, s_prz1, il_blad1);
            }
            else
            {
                DruP("p02", nr_boczny, nr_rejestr, "", "", "", "", "", "", s_km1, "", s_nzuz1, s_pal1, s_prz1, il_blad1);
            }
            // Totals reset after printing in both branches, s_nzuz1 included.
            s_km1 = 0m;
            s_pal1 = 0m;
            s_prz1 = 0m;
            il_blad1 = 0;
            s_nzuz1 = 0m;
		}


	}

}
