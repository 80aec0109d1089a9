/*
 * Holds two cost procedures of the partial ROZKOSZTSLA report, each wrapped in ProgressStart and
 * ProgressStop and each opening with the same ZSINIT calls on aaa and o. A02 runs a fixed order of
 * ZSP, ZSO, ZSWSP and ZSN calls over account masks. A10 only calls the database function
 * koszt.zamkniecie. Both methods write the shared field x, which A02 also uses as its loop
 * counter.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztysla
{
    public partial class ROZKOSZTSLA : ReportBase
    {
        public void A02()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO2");
            ZSINIT("opis", "Przeniesienie kosztów");
            ZSP("hw", "501zzyyyyxxxx", "...", 1, "711zzxxxx1", 2, "501zzyyyyxxxx999");
            ZSP("hw", "509zzyyyyxxxx", "...", 1, "711zzxxxx9", 2, "509zzyyyyxxxx999");
            ZSP("hw", "511xxxxxx", "...", 1, "714xxxxxx", 2, "511xxxxxx999");
            ZSP("hw", "505xx", "...", 1, "715xx", 2, "505xx999");
            // Counting from 100 to 199 keeps each number three digits long, so taking two
            // characters from position 1 gives the last two digits, e.g. 107 gives "07" if
            // positions start at zero.
            for (int x = 100; x <= 199; x++)
            {
                sam = Substring(ToString(x, null), 1, 2);
                ll = ZSO("mw", "715" + sam, "");
                lm = ZSO("hw", "901", "");
                ZSWSP(ll, lm);
                ZSN("mw", "901xxxxxx", "", 1, "910xxxxxx1", 2, "910xxxxxx1", true, true);
            }

            // The same ZSO, ZSWSP and ZSN steps repeat for 7254, 7253 and 7255, each with its own
            // 910 suffix.
            ZSP("sw", "504Pxx", "...", 1, "7254", 2, "504Pxx999");
            ll = ZSO("mw", "7254", "");
            lm = ZSO("hw", "901", "");
            ZSWSP(ll, lm);
            ZSN("mw", "901xxxxxx", "", 1, "910xxxxxx4", 2, "910xxxxxx4", true, true);
            ZSP("sw", "503xx", "...", 1, "7253", 2, "503xx999");
            ll = ZSO("mw", "7253", "");
            lm = ZSO("hw", "901", "");
            ZSWSP(ll, lm);
            ZSN("mw", "901xxxxxx", "", 1, "910xxxxxx3", 2, "910xxxxxx3", true, true);
            ZSP("sw", "550", "...", 1, "7255", 2, "550999");
            ll = ZSO("mw", "7255", "");
            lm = ZSO("hw", "901", "");
            ZSWSP(ll, lm);
            ZSN("mw", "901xxxxxx", "", 1, "910xxxxxx2", 2, "910xxxxxx2", true, true);
            ZSPRT("sw", "530xx", "...", 1, "713xx", 2, "530xx999");
            ZSPRT("sw", "531xx", "...", 1, "726xx", 2, "531xx999");
            ProgressStop();
        }

        public void A10()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KOZ");
            // The command text has to be set before SqlOpenDml runs it.
            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)", 0);
            SqlOpenDml();
            ProgressStop();
            x = 4;
        }
    }
}
