/*
 * Runs a fixed sequence between ProgressStart and ProgressStop. It first sets up ZSINIT with aaa,
 * the branch value o and two named strings. It then makes eleven ZSO lookups, combines them in
 * ZSWSP, and ends with nine ZSN calls.
 */
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztychm
{
    public partial class ROZKOSZTCHM : ReportBase
    {
        public void A06_old()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "K85");
            ZSINIT("opis", "Rozlicz.konta 530");

            ll = ZSO("mw", "530", "..");
            x1 = ZSO("mm", "999..", "..");
            x2 = ZSO("mm", "704", "..");
            x3 = ZSO("mm", "7904", "");
            x4 = ZSO("mm", "7061", "..");
            x5 = ZSO("mm", "708", "..");
            x6 = ZSO("mm", "79061", "");
            y1 = ZSO("mm", "7062", "..");
            y2 = ZSO("mm", "79062", "");
            y6 = ZSO("mm", "707.0.", "..");
            y7 = ZSO("mm", "7907.0.", "");

            // lm sums all ten "mm" values, including x1 for "999..", which gets no ZSN call below.
            lm = x1 + x2 + x3 + x4 + x5 + x6 + y1 + y2 + y6 + y7;
            ZSWSP(ll, lm);

            // Only the first call passes true as the eighth argument, and only the last passes
            // true as the ninth.
            ZSN("mm", "704", "..", 1, "50408", 2, "53088", true, false);
            ZSN("mm", "7904", "", 1, "50408", 2, "53088", false, false);
            ZSN("mm", "7061", "..", 1, "53163", 2, "53088", false, false);
            ZSN("mm", "708", "..", 1, "53163", 2, "53088", false, false);
            ZSN("mm", "79061", "", 1, "53163", 2, "53088", false, false);
            ZSN("mm", "7062", "..", 1, "53263", 2, "53088", false, false);
            ZSN("mm", "79062", "", 1, "53263", 2, "53088", false, false);
            // These patterns use x where the matching ZSO lookups used dots.
            ZSN("mm", "707x0x", "..", 1, "535x0x08", 2, "53088", false, false);
            ZSN("mm", "7907x0x", "", 1, "535x0x08", 2, "53088", false, true);
            ProgressStop();
        }

    }
}
