/*
 * Two report steps share one pattern: each runs between ProgressStart and ProgressStop and starts
 * with ZSINIT calls that set aaa, the branch id o, an "sdowo" code and an "opis" text. A02 loops
 * over eleven 320-group codes, while A03 makes three fixed ZSK calls.
 */
using QualaTro.Algor;

using QualaTro.Algor.Koszty;

namespace QualaTro.Algor.Koszty.Kosztyprk
{
    public partial class ROZKOSZTPRK : ReportBase
    {
        public void A02()
        {
            ProgressStart();

            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);


            ZSINIT("sdowo", "KO2");
            ZSINIT("opis", "Różnice cen 320");

            // Each code gets one pass; x, y1, y2, y3 and y are fields overwritten on every pass.
            foreach (dynamic cx in Tabl("32001", "32010", "32016", "32020", "32027", "32029", "32040", "32050", "32051", "32061", "32081"))
            {

                x = ZSO("sw", cx, "");
                y1 = ZSO("nw", "501.........", "1..");
                y2 = ZSO("mw", "531......", "1..");
                y3 = ZSO("nw", "535.....", "1..");


                // y adds the three ZSO results for the 501, 531 and 535 patterns, each with "1..".
                y = y1 + y2 + y3;


                ZSWSP(x, y);
                // The flag pairs run true,false then false,false then false,true, marking the
                // first and last of the three calls.
                ZSN("nw", "501xxxxxxxxx", "1..", 1, "501xxxxxxxxx100", 2, cx, true, false);
                ZSN("mw", "531xxxxxx", "1..", 1, "531xxxxxx100", 2, cx, false, false);
                ZSN("nw", "535xxxxx", "1..", 1, "535xxxxx100", 2, cx, false, true);


                ZSS(1, "41111", 2, "490", x);


            }


            ProgressStop();


        }

        public void A03()
        {
            ProgressStart();

            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);


            ZSINIT("sdowo", "KO3");
            ZSINIT("opis", "BM Koszty zakupu 525,526,527");


            // Each call pairs 525, 526 or 527 with 501, 502 or 503, and targets end in 200 where
            // A02 uses 100.
            ZSK("sw", "525xx", "", "nw", "501xxyyyyyyy", "1..", 1, "501xxxxxxxxx200", 2, "525xx");
            ZSK("sw", "526xx", "", "nw", "502xxyyyyyyy", "1..", 1, "502xxxxxxxxx200", 2, "526xx");
            ZSK("sw", "527xx", "", "nw", "503xxyyyyyyy", "1..", 1, "503xxxxxxxxx200", 2, "527xx");



            ProgressStop();
        }

    }

}
