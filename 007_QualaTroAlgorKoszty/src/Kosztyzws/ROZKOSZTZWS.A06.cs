/*
 * Runs one fixed sequence of report steps through inherited ZS methods: setup calls come first,
 * then groups in which ZSO results feed ZSWSP to set wsp ahead of the related ZSN calls.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.Koszty.Kosztyzws
{
    public partial class ROZKOSZTZWS : ReportBase
    {
        public void A06()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", ("92"));
            ZSINIT("opis", ("koszty wspólne"));
            ZSK("mw", "535xx00000", ("8."), "mw", "535xxyyyyy", ("30"), 1, "535xxxxxxx80", 3, "535xx0000089");
            ll = ZSO("sw", "53560.....", ("8."));
            x1 = ZSO("mw", "53565.....", ("30"));
            x2 = ZSO("mw", "53566.....", ("30"));
            x3 = ZSO("mw", "53567.....", ("30"));
            // lm sums the three ZSO results for masks 53565, 53566 and 53567, which matches the
            // three ZSN calls below.
            lm = x1 + x2 + x3;
            wsp = ZSWSP(ll, lm);
            ZSN("mw", "53565xxxxx", ("30"), 1, "53565xxxxx80", 3, "535609000089", true);
            ZSN("mw", "53566xxxxx", ("30"), 1, "53566xxxxx80", 3, "535609000089");
            ZSN("mw", "53567xxxxx", ("30"), 1, "53567xxxxx80", 3, "535609000089", false, true);
            ll = ZSO("mw", "536100", ("5."));
            lm = ZSO("mw", "5361..", ("20"));
            // wsp is reassigned here, which overwrites the value from the earlier group, so the
            // following ZSN call must stay after this line.
            wsp = ZSWSP(ll, lm);
            ZSN("mw", "5361xx", ("20"), 1, "5361xx49", 3, "53610059", true, true);
            ZSK("mw", "532xxxxxxx", ("30"), "mw", "532xxxxxxx", ("8."), 1, "532xxxxxxx80", 3, "532xxxxxxx89");
        }
    }
}
