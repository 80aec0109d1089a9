/*
 * Builds indirect-cost postings for one branch, year and month. It reads totals for 901, 502, 504
 * and 508. For each 901 account of the year whose oo_wyn result for the month is nonzero, it
 * scales each 502/504/508 total by that account's share of 901 and posts it to a 711 account built
 * from the 901 account's digits. Closing ZSP calls follow, then the 507 total is spread over 5061
 * to 5064.
 */
using System.Linq;
using System.Data.Common;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.Koszty.Kosztysla
{
    public partial class ROZKOSZTSLA : ReportBase
    {
        public void A19()
        {
            _r = ToInt(rok);
            _m = ToInt(mc);

            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO1");
            ZSINIT("opis", "Koszty pośrednie.");
            x = ZSO("mw", "901", "");
            y502 = ZSO("hw", "502", "");
            y504 = ZSO("hw", "504", "");
            y508 = ZSO("hw", "508", "");
            // These defaults reach the closing ZSP calls when no 901 account gives a nonzero
            // value.
            zlec0 = "0000";
            lab0 = "00";
            // For konto 9010212345, lab is "02" and bad is "1234". The third column,
            // "mw9010212345", is passed to oo_wyn.
            SqlSetCommand(" select substring(konto,4,2) as lab,substring(konto,6,4) as bad,'mw'||konto from ks_zsz where konto ~ '^901' and rok=:_rok order by konto");
            SqlAddParameter("_rok", _r);
            SqlOpenQuery();
            dynamic wiersz;
            while (SqlRead(out wiersz))
            {
                SqlSetCommand(" select koszt.oo_wyn(:_lkon::character varying,:_rok::smallint,0::smallint,:_miesiac::smallint);");
                SqlAddParameter("_lkon", wiersz[2]);
                SqlAddParameter("_miesiac", _m);
                SqlAddParameter("_rok", _r);
                // Runs on query slot 2, apart from the loop's own query.
                SqlOpenQuery(2);
                P = ((object[])ReadSelect(2));
                x1 = P[0];
                if (x1 != 0m)
                {
                    lab = wiersz[0];
                    zlec = wiersz[1];
                    zlec0 = zlec;
                    lab0 = lab;
                    // The factor is this account's share of the total. For example, y502 100, x1
                    // 30 and x 120 give 25.
                    ZSWSP((y502 * x1) / x, y502);
                    // With lab "02" and zlec "1234", this gives 7110212342.
                    konto2 = "711" + lab + zlec + "2";
                    ZSN("hw", "502xxxxxx", "", 1, konto2, 2, "5802", true, true);
                    ZSWSP((y504 * x1) / x, y504);
                    konto4 = "711" + lab + zlec + @"4";
                    ZSN("hw", "504xx", "", 1, konto4, 2, "5804", true, true);
                    ZSWSP((y508 * x1) / x, y508);
                    konto5 = "711" + lab + zlec + "5";
                    ZSN("hw", "508", "", 1, konto5, 2, "5805", true, true);
                }
            }

            ZSP("hw", "502xxxxxx", "", 1, "5802", 2, "502xxxxxx999");
            ZSP("hw", "504xx", "", 1, "5804", 2, "504xx999");
            ZSP("hw", "508", "", 1, "5805", 2, "508999");

            // lab0 and zlec0 hold the last account in konto order with a nonzero value.
            ZSP("hw", "5802", "", 1, "711" + lab0 + zlec0 + "2", 2, "5802");
            ZSP("hw", "5804", "", 1, "711" + lab0 + zlec0 + "4", 2, "5804");
            ZSP("hw", "5805", "", 1, "711" + lab0 + zlec0 + "5", 2, "5805");
            ll = ZSO("mw", "507", "");
            x1 = ZSO("mw", "5061", "");
            x2 = ZSO("mw", "5062", "");
            x3 = ZSO("mw", "5063", "");
            x4 = ZSO("mw", "5064", "");
            // x1 is reused here. lm sums the four 506x totals, which go to ZSWSP with the 507
            // total.
            lm = x1 + x2 + x3 + x4;
            ZSWSP(ll, lm);
            ZSN("mw", @"5061xx", "...", 1, @"7161xx2", 2, @"507999", true,
            false);
            ZSN("mw", @"5062xx", "...", 1, @"7162xx2", 2, @"507999", false,
            false);
            ZSN("mw", @"5063xx", "...", 1, @"7163xx2", 2, @"507999", false,
            false);
            ZSN("mw", @"5064xx", "...", 1, @"7164xx2", 2, @"507999", false,
            true);
            ProgressStop();
        }
    }
}
