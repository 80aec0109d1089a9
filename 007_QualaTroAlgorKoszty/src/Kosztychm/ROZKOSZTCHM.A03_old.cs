/*
 * Builds a cost distribution in two passes over the same account groups: ZSO first reads an amount
 * per group, then ZSN is called per group with a ratio derived from those amounts. Values set
 * through ZSINIT act as shared state for later calls, so "pz" and "cpz" are switched to "66"
 * before the 701 group and back to "--" after it, in both passes. The ratio wsp comes from ZSWSP
 * over the 555 amount (ll) and the sum of all group amounts (lm).
 */
namespace QualaTro.Algor.Koszty.Kosztychm
{
    using QualaTro.Algor;
    using System.Linq.Expressions;

    public partial class ROZKOSZTCHM : ReportBase
    {
        public void A03_old()
        {
            base.ProgressStart();
            this.ZSINIT(base.aaa);
            this.ZSINIT("id_ks_oddzial", this.o);
            base.ZSINIT("sdowo", "K82");
            base.ZSINIT("opis", "Koszty zarządu 555");
            base.ll = base.ZSO("sw", "555", "..");
            base.x1 = base.ZSO("mw", "500....", "..");
            base.ZSINIT("pz", 11);
            base.ZSINIT("cpz", "66");
            // Only this 701 read runs with "cpz" set to "66".
            base.x2 = base.ZSO("mm", "701.......", "..");
            base.ZSINIT("pz", 11);
            base.ZSINIT("cpz", "--");
            base.x3 = base.ZSO("mm", "724", "..");
            base.x4 = base.ZSO("mm", "703..", "..");
            base.x5 = base.ZSO("mm", "704", "..");
            base.x7 = base.ZSO("mm", "706.", "..");
            base.x8 = base.ZSO("mm", "707...", "..");
            base.x9 = base.ZSO("mm", "708", "..");
            base.x0 = base.ZSO("mm", "705.", "..");
            base.y1 = base.ZSO("mm", "732.", "..");
            base.y2 = base.ZSO("mm", "733..", "..");
            this.y5 = base.ZSO("mm", "738", "..");
            base.y6 = base.ZSO("mm", "722", "..");
            this.y7 = base.ZSO("mm", "742..", "..");
            // The 720 and 709 amounts are held in locals because they are used only in the sum
            // below.
            decimal koszt720 = base.ZSO("mm", "720", "..");
            decimal koszt709 = base.ZSO("mm", "709", "..");
            // lm is the sum of all sixteen amounts read above, 720 and 709 included.
            base.lm = (((((((((((((((((base.x1 + base.x2) + base.x3) + base.x4) + base.x5) + base.x7) + base.x8) + base.x9) + base.x0) + base.y1) + base.y2) + this.y5) + base.y6) + this.y7) + koszt720) + koszt709)));
            base.wsp = this.ZSWSP(base.ll, base.lm);
            // In the second pass each pattern repeats a ZSO pattern with "x" in place of ".", and
            // the 500 group alone passes true as the eighth argument.
            base.ZSN("mw", "500xxxx", "..", 1, "710xxxx2", 2, "55599", true, false);
            // The 701 group again runs under "66", matching the first pass.
            base.ZSINIT("pz", 11);
            base.ZSINIT("cpz", "66");
            base.ZSN("mm", "701xxxxxxx", "..", 1, "711xxxxxxx2", 2, "55599", false, false);
            base.ZSINIT("pz", 11);
            base.ZSINIT("cpz", "--");
            base.ZSN("mm", "703xx", "..", 1, "713xx2", 2, "55599", false, false);
            base.ZSN("mm", "704", "..", 1, "7142", 2, "55599", false, false);
            base.ZSN("mm", "705x", "..", 1, "715x2", 2, "55599", false, false);
            base.ZSN("mm", "706x", "..", 1, "716x2", 2, "55599", false, false);
            base.ZSN("mm", "707xxx", "..", 1, "717xxx2", 2, "55599", false, false);
            base.ZSN("mm", "708", "..", 1, "71612", 2, "55599", false, false);
            base.ZSN("mm", "724", "..", 1, "7252", 2, "55599", false, false);
            base.ZSN("mm", "709", "..", 1, "7182", 2, "55599", false, false);
            base.ZSN("mm", "732x", "..", 1, "734x2", 2, "55599", false, false);
            base.ZSN("mm", "733xx", "..", 1, "737xx2", 2, "55599", false, false);
            base.ZSN("mm", "738", "..", 1, "7392", 2, "55599", false, false);
            base.ZSN("mm", "722", "..", 1, "7272", 2, "55599", false, false);
            base.ZSN("mm", "742xx", "..", 1, "7432", 2, "55599", false, false);
            // This last call alone passes true as the final argument, after every other group is
            // done.
            base.ZSN("mm", "720", "..", 1, "7192", 2, "55599", false, true);
            base.ProgressStop();
        }
    }
}
