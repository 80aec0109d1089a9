/*
 * Sets up a K90 entry context for branch o through ZSINIT calls, then runs ZSPRT on the 545 range
 * and ZSPWAL on the 505 range three times.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.Koszty.Kosztymnt
{
    public partial class ROZKOSZTMNT : ReportBase
    {
        public void A01()
        {
            this.ZSINIT(this.aaa);
            this.ZSINIT("id_ks_oddzial", this.o);
            this.ZSINIT("sdowo", "K90");
            this.ZSINIT("opis", "Przen.kosztow");
            this.ZSPRT("sw", "545xxx", "...", 1, "745xxx1", 2, "545xxx999");
            // id_ks_waluta is set again before each ZSPWAL call. The three calls pass identical
            // arguments, so the currency value set just before each call is the only thing that
            // differs.
            this.ZSINIT("id_ks_waluta", "EUR");
            this.ZSPWAL("sw", "505xxx", "...", 1, "715xxx1", 2, "505xxx999");
            this.ZSINIT("id_ks_waluta", "USD");
            this.ZSPWAL("sw", "505xxx", "...", 1, "715xxx1", 2, "505xxx999");
            this.ZSINIT("id_ks_waluta", "PLZ");
            this.ZSPWAL("sw", "505xxx", "...", 1, "715xxx1", 2, "505xxx999");
        }
    }
}
