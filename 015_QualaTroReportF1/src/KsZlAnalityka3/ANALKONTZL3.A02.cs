/*
 * Prints one group of rows for the account prefix taken from konto_new, read from the DTV table
 * under a key built from "R" and that prefix. The first row prints an opening line (P) and the
 * account header. Each row then prints its amounts (M), the running totals (N) and the running
 * balance (*). When the group has more than one row, a final R line prints the summed row amounts.
 * wn_nar and ma_nar carry the running totals across rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka3
{
    public partial class ANALKONTZL3 : ReportBase
    {
        public void A02()
        {
            // With no rows in t1 there is nothing to print, and t1[0] below would be out of range.
            if ((TablCount(t1) < 1)) { return; }

            // wn_rok and ma_rok sum only the row amounts, while wn_nar and ma_nar also include the
            // first row's opening amounts.
            wn_rok = 0m;
            ma_rok = 0m;
            wn_nar = 0m;
            ma_nar = 0m;
            wn_sal = 0m;
            ma_sal = 0m;
            konto_str = "";
            nazwa_str = "";

            // druk_490 decides whether p01 prints only when the first p32 characters of t1[0] are
            // "490"; any other prefix always prints it.
            drukuj_490 = (Substring(t1[0], 0, p32) == "490") ? druk_490 : true;
            FormatDruk("p01", drukuj_490);
            // An empty druk_syn is treated as enabled.
            if ((IsEmpty(druk_syn)))
            {
                druk_syn = true;
            }
            if ((druk_syn))
            {
                il_syn = (il_syn + 1);
                keyT = ("R" + Substring(konto_new, 0, p32));
                // Rows are read by 1-based index up to r, so an r of 0 prints nothing.
                r = DTVCount(keyT);
                for (var i = 1; i<= r; i++)
                {
                    keyV = DTVReadKeyV(keyT, i);
                    t = DTVTabl(keyT, keyV);
                    // Only the first row supplies the opening amounts t[5] and t[6] and the
                    // account and name for the header.
                    if (((i == 1)))
                    {
                        konto_str = "";
                        nazwa_str = "";
                        DruP("p12", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "P", t[5], t[6]);
                        wn_nar = (wn_nar + t[5]);
                        ma_nar = (ma_nar + t[6]);
                        LineMove(-1, "p02");
                        if ((dru))
                        {
                            DruP("e12", t[2], "", "", "", "", t[3], "", "", "", "", "", "", "", "", "", "", "");
                        }
                        else
                        {
                            DruY("e12", t[2], "", "", "", "", t[3], "", "", "", "", "", "", "", "", "", "", "");
                        }
                        konto_str = t[2];
                        nazwa_str = t[3];
                    }
                    rm_kal = t[4];
                    wn_rok = (wn_rok + t[7]);
                    ma_rok = (ma_rok + t[8]);
                    wn_nar = (wn_nar + t[7]);
                    ma_nar = (ma_nar + t[8]);
                    DruP("p13", "", "", rm_kal, "", "", "", "", "", "", "", "", "", "", "", "M", t[7], t[8]);
                    DruP("p13", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "N", wn_nar, ma_nar);
                    // Only the positive side of the balance prints. For example, wn_nar 100 and
                    // ma_nar 40 give sw 60 in the first column, and equal totals print no "*"
                    // line.
                    sw = (wn_nar - ma_nar);
                    if ((sw > 0))
                    {
                        DruP("p13", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "*", sw, 0);
                    }
                    sm = (ma_nar - wn_nar);
                    if ((sm > 0))
                    {
                        DruP("p13", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "*", 0, sm);
                    }
                }
                // With a single row, an R line would repeat that row's M line.
                if ((r > 1))
                {
                    DruP("p13", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "R", wn_rok, ma_rok);
                }
            }
            konto_str = "";
            nazwa_str = "";
        }
    }
}
