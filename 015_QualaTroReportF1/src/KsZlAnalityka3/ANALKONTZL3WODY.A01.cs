/*
 * Prints one account-and-period row of t1 as a report block: a header when the account changes,
 * the stored detail rows for that account and period, then summary lines checked against the
 * detail totals. The running totals wn_b and ma_b carry across calls, and konto_old must persist
 * between calls so the header prints once per account.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.F1.KsZlAnalityka3
{
    public partial class ANALKONTZL3WODY : ReportBase
    {
        public void A01()
        {
            if (TablCount(t1) < 1) return;
            konto_new = t1[0];
            nazwa_kon = t1[1];
            // Columns 3 and 4 are added to wn_b/ma_b only here, once per account, while columns 5
            // and 6 are added on every call.
            if (konto_new != konto_old)
            {
                konto_old = konto_new; konto_str = ""; nazwa_str = "";
                LineMove(-1, "p04"); DruP("p04", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                DruP("p02", t1[11], "", "", "", "", "", "", "", "", "", "", "", "", "", "P", t1[3], t1[4]);
                LineMove(-1, "p02");
                if (dru)
                {
                    DruP("e02", "", "", "", "", "", t1[1], "", "", "", "", "", "", "", "", "", "", "");
                }
                else
                {
                    DruY("e02", "", "", "", "", "", t1[1], "", "", "", "", "", "", "", "", "", "", "");
                }
                wn_b = wn_b + t1[3];
                ma_b = ma_b + t1[4];
                konto_str = konto_new;
                nazwa_str = nazwa_kon;
            }
            o_wn = 0m;
            o_ma = 0m;
            lp_dekr = 0;
            // The period marker prints only when the report range spans more than one month.
            if (!(roka == rokb && mca == mcb))
            {
                LineMove(-1, 1);
                DruP("p08", "", "", "*** " + t1[2] + " ***", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            }
            keyT = "Q" + t1[0] + t1[2];
            if (dru)
            {
                DTVDru(keyT, "p01", "TQ");
            }
            else
            {
                DTVDruY(keyT, "p01", "TQ");
            }
            lp_dekr = DTVCount(keyT);
            // The loop reads detail keys by index, 1 through r inclusive.
            r = DTVCount(keyT);
            for (int i = 1; (i <= r); ++i)
            {
                keyV = DTVReadKeyV(keyT, i);
                t = DTVTabl(keyT, keyV);
                o_wn = o_wn + t[18];
                o_ma = o_ma + t[19];
            }
            // b1 counts how many of columns 5 and 6 differ from the detail sums; e.g. 100 against
            // 90 in column 5 with column 6 matching gives 1, so the O line prints.
            b1 = (t1[5] != o_wn ? 1 : 0) + (t1[6] != o_ma ? 1 : 0);
            if (b1 > 0)
            {
                DruP("p03", t1[11], "", "", "", "", "", "", "", "", "", "", "", "", "", "O", o_wn, o_ma);
                lp_b = lp_b + 1; // ile razy ta rubryka
            }
            if (lp_dekr > 1)
            {
                DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "M", t1[5], t1[6]);
            }
            wn_b = wn_b + t1[5];
            ma_b = ma_b + t1[6];
            if (lp_dekr > 0)
            {
                DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "N", t1[7], t1[8]);
            }
            // The * line prints when either column 9 or column 10 is nonzero.
            b2 = (t1[9] != 0m ? 1 : 0) + (t1[10] != 0m ? 1 : 0);
            if (b2 != 0)
            {
                DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "*", t1[9], t1[10]);
            }
        }
    }
}
