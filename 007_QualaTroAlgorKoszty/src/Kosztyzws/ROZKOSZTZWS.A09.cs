/*
 * A09 runs three blocks of the same shape on the class's shared fields, one block for each of the
 * keys 62077, 62011 and 62050. Each block scales a ZSWSP result by a base read with ZSO, subtracts
 * the rounded amount from a ZSO total, then sets ll, lm and wsp before two ZSN calls.
 */
using QualaTro.Algor;


namespace QualaTro.Algor.Koszty.Kosztyzws
{
    public partial class ROZKOSZTZWS : ReportBase
    {

        public void A09()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            {
                ZSINIT("sdowo", "95");
                ZSINIT("opis", "rozlicz.k.620");
                s1 = ZSO("sw", "62077", "");
                s2 = ZSO("sp", "60072", ".");
                s3 = ZSO("mw", "60072", "1");
                z3 = ZSWSP(s1, (s2 + s3));
                // Multiplying by 100 here and dividing by 100 below cancel out. For example, a
                // ZSWSP result of 0.25 and a base of 1000 give z3 = 25 and kwota = 250.00.
                z3 = (z3 * ToDecimal(100));
                decimal podstawa72 = ZSO("sw", "600", "72");
                // Round keeps two decimal places, so y1 below is the total less a two-decimal
                // amount.
                dynamic kwota = Round(((z3 * podstawa72) / ToDecimal(100m)), 2);
                y2 = ZSO("sw", "620", "77");
                y1 = (y2 - kwota);
                // ll, lm and wsp are shared fields that each block overwrites, so they hold the
                // current block's values only until the next block starts.
                ll = y1;
                x1 = ZSO("mw", "501.......", "16");
                x2 = ZSO("mw", "717..7", "");
                lm = (x1 + x2);
                wsp = ZSWSP(ll, lm);
                ZSN("mw", "501xxxxxxx", "16", 1, "501xxxxxxx17", 2, "62077", true, false);
                ZSN("mw", "717xx7", "", 1, "717xx98", 2, "62077", false, true);
                // The second block repeats the first with keys 11, 12 and 62011, using y6, s5 and
                // s6 in place of y2, s2 and s3.
                y6 = ZSO("sw", "620", "11");
                s5 = ZSO("sp", "60012", ".");
                s6 = ZSO("mw", "60012", "1");
                z3 = ZSWSP(y6, (s5 + s6));
                z3 = (z3 * ToDecimal(100));
                decimal podstawa = ZSO("sw", "600", "12");
                kwota = Round(((z3 * podstawa) / ToDecimal(100m)), 2);
                y1 = (y6 - kwota);
                ll = y1;
                x1 = ZSO("mw", "501.......", "12");
                x2 = ZSO("mw", "717..", "11");
                lm = (x1 + x2);
                wsp = ZSWSP(ll, lm);
                ZSN("mw", "501xxxxxxx", "12", 1, "501xxxxxxx18", 2, "62011", true, false);
                ZSN("mw", "717xx", "11", 1, "717xx99", 2, "62011", false, true);
                // The third block repeats the second with keys 50, 52, 21 and 62050, and reuses
                // the 501xxxxxxx18 and 717xx99 targets.
                y6 = ZSO("sw", "620", "50");
                s5 = ZSO("sp", "60052", ".");
                s6 = ZSO("mw", "60052", "1");
                z3 = ZSWSP(y6, (s5 + s6));
                z3 = (z3 * ToDecimal(100));
                podstawa = ZSO("sw", "600", "52");
                kwota = Round(((z3 * podstawa) / ToDecimal(100m)), 2);
                y1 = (y6 - kwota);
                ll = y1;
                x1 = ZSO("mw", "501.......", "52");
                x2 = ZSO("mw", "717..", "21");
                lm = (x1 + x2);
                wsp = ZSWSP(ll, lm);
                ZSN("mw", "501xxxxxxx", "52", 1, "501xxxxxxx18", 2, "62050", true, false);
                ZSN("mw", "717xx", "21", 1, "717xx99", 2, "62050", false, true);
            }
        }
    }
}
