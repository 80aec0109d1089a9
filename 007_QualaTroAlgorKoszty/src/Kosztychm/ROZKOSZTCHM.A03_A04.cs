/*
 * A03 makes two passes over the same sixteen account masks, between ProgressStart and
 * ProgressStop. The first pass reads one "sw" value for "555" and one "mw" or "mm" value per mask,
 * and sums them. It then derives wsp from that sum and the "555" value. The second pass calls ZSN
 * once for each of those same sixteen masks, all with "55599".
 */
using QualaTro.Algor;//niezbędny do wywołania ReportBase

namespace QualaTro.Algor.Koszty.Kosztychm
{
    public partial class ROZKOSZTCHM : ReportBase
    {
        public void A03()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "K82");
            ZSINIT("opis", "Koszty zarządu 555");
            // Only this call uses "sw"; every mask below goes through "mw" or "mm" instead.
            ll = ZSO("sw", "555", "..");
            x1 = ZSO("mw", "500....", "..");
            ZSINIT("pz", 11);
            // In both passes, "cpz" is "66" only around the 701 mask and is set back to "--" right
            // after it.
            ZSINIT("cpz", "66");
            x2 = ZSO("mm", "701.......", "..");
            ZSINIT("pz", 11);
            ZSINIT("cpz", "--");
            x3 = ZSO("mm", "724", "..");
            x4 = ZSO("mm", "703..", "..");
            x5 = ZSO("mm", "704", "..");
            x7 = ZSO("mm", "706...", "..");
            x8 = ZSO("mm", "707...", "..");
            x9 = ZSO("mm", "708", "..");
            x0 = ZSO("mm", "705.", "..");
            y1 = ZSO("mm", "732.", "..");
            y2 = ZSO("mm", "733..", "..");
            y5 = ZSO("mm", "738", "..");
            y6 = ZSO("mm", "722", "..");
            y7 = ZSO("mm", "742..", "..");

            var z1 = ZSO("mm", "720", "..");
            var z2 = ZSO("mm", "709", "..");       
            // This sum includes the locals z1 and z2, so it covers all sixteen masks read above.
            lm = x1 + x2 + x3 + x4 + x5 + x7 + x8 + x9 + x0 +
                                  y1 + y2 + y5 + y6 + y7 + z1 + z2;
            // wsp is derived only after every mask has been read and summed.
            wsp = ZSWSP(ll, lm);
            // Each source mask here is the matching mask from the first pass, with x in place of
            // each dot. Its target copies those x positions and ends in 2; for example, "500xxxx"
            // maps to "710xxxx2".
            ZSN("mw", "500xxxx", "..", 1, "710xxxx2", 2, "55599", true);
            ZSINIT("pz", 11);
            ZSINIT("cpz", "66");
            ZSN("mm", "701xxxxxxx", "..", 1, "711xxxxxxx2", 2, "55599");
            ZSINIT("pz", 11);
            ZSINIT("cpz", "--");
            ZSN("mm", "703xx", "..", 1, "713xx2", 2, "55599");
            ZSN("mm", "704", "..", 1, "7142", 2, "55599");
            ZSN("mm", "705x", "..", 1, "715x2", 2, "55599");
            ZSN("mm", "706xxx", "..", 1, "716xxx2", 2, "55599");
            ZSN("mm", "707xxx", "..", 1, "717xxx2", 2, "55599");
            ZSN("mm", "708", "..", 1, "71612", 2, "55599");
            ZSN("mm", "724", "..", 1, "7252", 2, "55599");
            ZSN("mm", "709", "..", 1, "7182", 2, "55599");
            ZSN("mm", "732x", "..", 1, "734x2", 2, "55599");
            ZSN("mm", "733xx", "..", 1, "737xx2", 2, "55599");
            ZSN("mm", "738", "..", 1, "7392", 2, "55599");
            ZSN("mm", "722", "..", 1, "7272", 2, "55599");
            ZSN("mm", "742xx", "..", 1, "7432", 2, "55599");

            // Of these calls, only the first passes true as its extra flag, and only this last one
            // passes false, true.
            ZSN("mm", "720", "..", 1, "7192", 2, "55599", false, true);
            ProgressStop();
        }
        public void A04()
        { }
    }
}
