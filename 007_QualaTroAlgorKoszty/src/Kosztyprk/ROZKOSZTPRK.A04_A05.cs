/*
 * Runs two fixed call sequences, A04 and A05, each bracketed by ProgressStart and ProgressStop and
 * seeded through ZSINIT with the shared fields aaa and o plus an "sdowo" code and an "opis" label.
 * A04 repeats one block four times, once for each combination of the two ZSOBB flags, with the
 * suffixes 951 to 954. Each block sets x and y before ZSWSP reads them.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztyprk
{
    public partial class ROZKOSZTPRK : ReportBase
    {
        public void A04()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);

            ZSINIT("sdowo", "KO4");
            ZSINIT("opis", "PP Koszty ogólne 534");
            // y is the plain sum of three ZSO results over the patterns 535731.., 535732.. and
            // 535733..; for results 10, 20 and 30 it is 60.
            x = ZSOBB("sw", "53473000", "", false, false); y1 = ZSO("mw", "535731..", "3.."); y2 = ZSO("mw", "535732..", "3.."); y3 = ZSO("mw", "535733..", "3.."); y = y1 + y2 + y3;
            // Runs after this block's x and y are set and before its three ZSN calls.
            ZSWSP(x, y);
            // In each group of three ZSN calls, only the first passes true in the second-to-last
            // flag and only the last passes true in the final flag.
            ZSN("mw", "535731xx", "3..", 1, "535731xx951", 2, "534730009951", true, false);
            ZSN("mw", "535732xx", "3..", 1, "535732xx951", 2, "534730009951", false, false);
            ZSN("mw", "535733xx", "3..", 1, "535733xx951", 2, "534730009951", false, true);

            // Differs from the first block only in the fourth ZSOBB argument and the 952 suffix.
            x = ZSOBB("sw", "53473000", "", false, true); y1 = ZSO("mw", "535731..", "3.."); y2 = ZSO("mw", "535732..", "3.."); y3 = ZSO("mw", "535733..", "3.."); y = y1 + y2 + y3;
            ZSWSP(x, y);
            ZSN("mw", "535731xx", "3..", 1, "535731xx952", 2, "534730009952", true, false);
            ZSN("mw", "535732xx", "3..", 1, "535732xx952", 2, "534730009952", false, false);
            ZSN("mw", "535733xx", "3..", 1, "535733xx952", 2, "534730009952", false, true);

            x = ZSOBB("sw", "53473000", "", true, false); y1 = ZSO("mw", "535731..", "3.."); y2 = ZSO("mw", "535732..", "3.."); y3 = ZSO("mw", "535733..", "3.."); y = y1 + y2 + y3;
            ZSWSP(x, y);
            ZSN("mw", "535731xx", "3..", 1, "535731xx953", 2, "534730009953", true, false);
            ZSN("mw", "535732xx", "3..", 1, "535732xx953", 2, "534730009953", false, false);
            ZSN("mw", "535733xx", "3..", 1, "535733xx953", 2, "534730009953", false, true);

            x = ZSOBB("sw", "53473000", "", true, true); y1 = ZSO("mw", "535731..", "3.."); y2 = ZSO("mw", "535732..", "3.."); y3 = ZSO("mw", "535733..", "3.."); y = y1 + y2 + y3;
            ZSWSP(x, y);
            ZSN("mw", "535731xx", "3..", 1, "535731xx954", 2, "534730009954", true, false);
            ZSN("mw", "535732xx", "3..", 1, "535732xx954", 2, "534730009954", false, false);
            ZSN("mw", "535733xx", "3..", 1, "535733xx954", 2, "534730009954", false, true);

            // Uses the same four flag combinations and suffixes, in the same order, as the blocks
            // above.
            ZSPBB("sw", "53473xxx", "", false, false, 1, "53573xxx951", 2, "53473xxx9951");
			ZSPBB("sw", "53473xxx", "", false, true,  1, "53573xxx952", 2, "53473xxx9952");
			ZSPBB("sw", "53473xxx", "", true, false,  1, "53573xxx953", 2, "53473xxx9953");
			ZSPBB("sw", "53473xxx", "", true, true,   1, "53573xxx954", 2, "53473xxx9954");

            ProgressStop();
        }

        public void A05()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);

            ZSINIT("sdowo", "KO5");
            ZSINIT("opis", "PP Koszty zakupu 528");
            // These calls use neither x nor y, so none depends on another's result.
            ZSK("sw", "5287300", "", "nw", "53573yyy", "1..", 1, "53573xxx200", 2, "5287300");
            ZSK("sw", "5286140", "", "nw", "531614yyy", "1..", 1, "531614xxx150", 2, "5286140");
            ZSK("sw", "5286xxx", "", "nw", "5316xxxyy", "1..", 1, "5316xxxxx150", 2, "5286xxx");
            ZSP("sw", "5288xxx", "", 1, "5398xxx600", 2, "5288xxx");

            ProgressStop();
        }
    }
}
