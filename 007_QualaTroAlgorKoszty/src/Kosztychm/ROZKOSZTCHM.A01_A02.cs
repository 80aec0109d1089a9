/*
 * Part of ROZKOSZTCHM: A01 does nothing, and A02 runs one fixed sequence of calls between
 * ProgressStart and ProgressStop, passing ZSO results through shared fields into later calls.
 */
using Microsoft.CSharp;

namespace QualaTro.Algor.Koszty.Kosztychm
{
    public partial class ROZKOSZTCHM : ReportBase
    {
        public void A01()
        {

        }

        public void A02()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "K81");
            ZSINIT("opis", "Odchylenia od cen 320");
            ll = ZSO("sw", "320", "");
            x1 = ZSO("mw", "501.......", "01");
            lm = x1;
            ZSWSP(ll, lm);
            // z1 takes ll after ZSWSP and is passed on to ZSS.
            z1 = ll;
            ZSN("mw", "501xxxxxxx", "01", 1, "501xxxxxxx03", 2, "320", true, true);
            ZSS(1, "4111", 2, "490", z1);

            ProgressStop();
        }
    }
}
