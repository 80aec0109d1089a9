/*
 * Uses the same K90 setup as A01 but calls ZSPRT on both the 545 and 505 ranges instead of calling
 * ZSPWAL once per currency.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.Koszty.Kosztymnt
{
    public partial class ROZKOSZTMNT : ReportBase
    {
        public void A04()
        {
            this.ZSINIT(this.aaa);
            this.ZSINIT("id_ks_oddzial", this.o);
            this.ZSINIT("sdowo", "K90");
            this.ZSINIT("opis", "Przen.kosztow");
            this.ZSPRT("sw", "545xxx", "...", 1, "745xxx1", 2, "545xxx999");
            this.ZSPRT("sw", "505xxx", "...", 1, "715xxx1", 2, "505xxx999");
        }
    }
}
