/*
 * Prints one block of report lines from the rows held under keyT, then its summary. Each row with
 * a nonzero tab[5] becomes a "p01" line and is added either to the r_wn/r_ma totals or, when
 * tab[6] is set, to the r_wnpb/r_mapb totals. A "p02" summary then carries a status, and the
 * block's totals are added to the rr_ totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpNota
{
    public partial class WPNOTAKS: ReportBase
    {
        public void A10()
        {
            DTVSort(keyT);
            r = DTVCount(keyT);
            // A20 runs only when rows exist and tn is set.
            if (r > 0 && tn)
                A20();

            r_wn = 0m;
            r_ma = 0m;
            r_wnpb = 0m;
            r_mapb = 0m;
            lp = 0;
            for (var d = 1; d <= r; d++)
            {
                keyV = DTVReadKeyV(keyT, d);
                tab = DTVTabl(keyT, keyV);

                // A row whose tab[5] is zero prints nothing and does not advance lp.
                b = tab[5] == 0m ? 1 : 0;
                if (b != 1)
                {
                    kwota_wn = 0m;
                    kwota_ma = 0m;
                    // A tab[2] of "1" or "2" puts tab[5] in kwota_wn or kwota_ma, and "3" or "4"
                    // negates it, so "3" with 50 gives kwota_wn -50. Any other code prints both
                    // amounts as zero.
                    if (tab[2] == "1")
                    {
                        kwota_wn = tab[5];
                        kwota_ma = 0m;
                    }
                    else if (tab[2] == "2")
                    {
                        kwota_wn = 0m;
                        kwota_ma = tab[5];
                    }
                    else if (tab[2] == "3")
                    {
                        kwota_wn = -tab[5];
                        kwota_ma = 0m;
                    }
                    else if (tab[2] == "4")
                    {
                        kwota_wn = 0m;
                        kwota_ma = -tab[5];
                    }

                    lp += 1;
                    DruP("p01", tt[14], ndowo, lp, nr_f, d_data, opis, tab[2], tab[3], kwota_wn, kwota_ma, "T");
                    if (tab[6])
                    {
                        r_wnpb = r_wnpb + kwota_wn;
                        r_mapb = r_mapb + kwota_ma;
                    }
                    else
                    {
                        r_wn = r_wn + kwota_wn;
                        r_ma = r_ma + kwota_ma;
                    }
                }
            }
            if (r > 0)
            {
                // Status "3" when r_wn equals r_ma, otherwise "1".
                status = r_wn == r_ma ? "3" : "1";
                DruP("p02", tt[14], ndowo, lp, nr_f, d_data, opis, "", "", r_wn, r_ma, "T", status);
                if (r_wnpb != 0 || r_mapb != 0)
                {
                    DruP("p02", "", "", "", "", "", "", "", "Pozabilansowe", r_wnpb, r_mapb, "", "");
                }

                // The rr_ totals are not reset here, so they add up across calls.
                rr_wn = rr_wn + r_wn;
                rr_ma = rr_ma + r_ma;
                rr_wnpb = rr_wnpb + r_wnpb;
                rr_mapb = rr_mapb + r_mapb;
                DTVRemove(keyT);
            }
        }

    }
}
