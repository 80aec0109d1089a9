/*
 * Builds a K91 entry context, then collects three ZSO values and passes the 550 value and a
 * combined 705+945 value to ZSWSP before two ZSN calls.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.Koszty.Kosztymnt
{
    public partial class ROZKOSZTMNT : ReportBase
    {
        public void A03()
        {
            this.ZSINIT(this.aaa);
            this.ZSINIT("id_ks_oddzial", this.o);
            this.ZSINIT("sdowo", "K91");
            this.ZSINIT("opis", "Koszty zarządu");
            this.ll = this.ZSO("sw", "550", "...");
            this.x1 = this.ZSO("mm", "705", "");
            this.x2 = this.ZSO("mm", "945", "");
            // lm is the sum of the two mm totals, for example 300 + 200 = 500, and it is passed to
            // ZSWSP together with ll.
            this.lm = this.x1 + this.x2;
            this.ZSWSP(this.ll, this.lm);
            // The two ZSN calls differ in their final flags: true,false here and false,true on the
            // next call.
            this.ZSN("mm", "705xxx", "..", 1, "715xxx2", 2, "550999", true, false);
            this.ZSN("mm", "945xxx", "", 1, "745xxx2", 2, "550999", false, true);
        }
    }
}
