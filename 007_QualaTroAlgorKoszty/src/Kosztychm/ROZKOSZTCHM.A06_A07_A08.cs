/*
 * Three steps of a cost-settlement report on the partial class. A06 does nothing, while A07 and
 * A08 each start with ProgressStart, seed shared settings through ZSINIT (aaa, the branch id from
 * o, an sdowo code and an opis text) and end with ProgressStop. A07 runs five similar blocks. Each
 * reads a total into the ll field and its parts into x1–x4, sums the parts into lm, hands ll and
 * lm to ZSWSP, then calls ZSN once per part. A08 instead makes two ZSP calls.
 */
namespace QualaTro.Algor.Koszty.Kosztychm {
    using Algor;
    using Microsoft.CSharp.RuntimeBinder;
    using System.Runtime.CompilerServices;
    
    
    public partial class ROZKOSZTCHM : ReportBase {
        
        /// <summary>
        /// A06 has an empty body, so calling it has no effect.
        /// </summary>
        public void A06() {
        }
        
        public void A07() {
            this.ProgressStart();
            this.ZSINIT(this.aaa);
            this.ZSINIT("id_ks_oddzial", this.o);
            this.ZSINIT("sdowo", "K86");
            this.ZSINIT("opis", "Rozlicz.k-tów 5312");
            this.ll = this.ZSO("mw", "531200", "..");
            this.x1 = this.ZSO("mw", "531201", "04");
            this.x2 = this.ZSO("mw", "531202", "04");
            this.x3 = this.ZSO("mw", "531107", "04");
            this.x4 = this.ZSO("mw", "531208", "04");
            // The ll, lm and x fields are overwritten by each block, so each ZSWSP call gets only
            // its own block's total and sum.
            this.lm = this.x1 + this.x2 + this.x3 + this.x4;
            this.ZSWSP(this.ll, this.lm);
            // The ZSN calls list the parts in the same order as the ZSO reads above, all sharing
            // one target ending in 88. The eighth argument is true only on the first call and the
            // ninth only on the last.
            this.ZSN("mw", "531201", "04", 1, "53120107", 2, "53120088", true, false);
            this.ZSN("mw", "531202", "04", 1, "53120207", 2, "53120088", false, false);
            this.ZSN("mw", "531107", "04", 1, "53110707", 2, "53120088", false, false);
            this.ZSN("mw", "531208", "04", 1, "53120807", 2, "53120088", false, true);
            this.ll = this.ZSO("mw", "531210", "..");
            this.x1 = this.ZSO("mw", "531211", "04");
            this.x2 = this.ZSO("mw", "531212", "04");
            this.lm = this.x1 + this.x2;
            this.ZSWSP(this.ll, this.lm);
            this.ZSN("mw", "531211", "04", 1, "53121107", 2, "53121088", true, false);
            this.ZSN("mw", "531212", "04", 1, "53121207", 2, "53121088", false, true);
            this.ll = this.ZSO("mw", "531250", "..");
            this.x1 = this.ZSO("mw", "531251", "04");
            this.x2 = this.ZSO("mw", "531252", "04");
            this.lm = this.x1 + this.x2;
            this.ZSWSP(this.ll, this.lm);
            this.ZSN("mw", "531251", "04", 1, "53125107", 2, "53125088", true, false);
            this.ZSN("mw", "531252", "04", 1, "53125207", 2, "53125088", false, true);
            this.ZSINIT("opis", "Rozlicz.k-tów 556");
            this.ll = this.ZSO("mw", "556", "..");
            // In the 556 block, pz and cpz are set after ll is read but before the parts are read.
            // In the 557 block, both are set before ll.
            this.ZSINIT("pz", 11);
            this.ZSINIT("cpz", "66");
            // The part patterns here use dots where the ZSN calls below use x, e.g. 7018......
            // here against 7018xxxxxx there.
            this.x1 = this.ZSO("mm", "7018......", "..");
            this.x2 = this.ZSO("mm", "7015......", "..");
            this.x3 = this.ZSO("mm", "7017......", "..");
            this.x4 = this.ZSO("mm", "7019......", "..");
            this.lm = this.x1 + this.x2 + this.x3 + this.x4;
            this.ZSWSP(this.ll, this.lm);
            this.ZSN("mm", "7018xxxxxx", "..", 1, "5018xxxxxx17", 2, "55688", true, false);
            this.ZSN("mm", "7015xxxxxx", "..", 1, "5015xxxxxx17", 2, "55688", false, false);
            this.ZSN("mm", "7017xxxxxx", "..", 1, "5017xxxxxx17", 2, "55688", false, false);
            this.ZSN("mm", "7019xxxxxx", "..", 1, "5019xxxxxx17", 2, "55688", false, true);
            this.ZSINIT("opis", "Rozlicz.k-tów 557");
            this.ZSINIT("pz", 11);
            this.ZSINIT("cpz", "--");
            this.ll = this.ZSO("mw", "557", "..");
            this.x1 = this.ZSO("mm", "703....", "..");
            this.x2 = this.ZSO("mm", "722.", "..");
            this.lm = this.x1 + this.x2;
            this.ZSWSP(this.ll, this.lm);
            this.ZSN("mm", "703xxxx", "..", 1, "503xx17", 2, "55788", true, false);
            this.ZSN("mm", "722x", "..", 1, "52717", 2, "55788", false, true);
            this.ProgressStop();
        }
        
        public void A08() {
            this.ProgressStart();
            this.ZSINIT(this.aaa);
            this.ZSINIT("id_ks_oddzial", this.o);
            this.ZSINIT("sdowo", "K87");
            this.ZSINIT("opis", "Rozliczenie konta 580");
            // The second call's source, 5802xx, is the first call's target under 1. The second
            // call also passes an empty string where the first passes "..".
            this.ZSP("sw", "5312xx", "..", 1, "5802xx", 2, "5312xx88");
            this.ZSP("sw", "5802xx", "", 1, "7162xx1", 2, "5802xx");
            this.ProgressStop();
        }
    }
}
