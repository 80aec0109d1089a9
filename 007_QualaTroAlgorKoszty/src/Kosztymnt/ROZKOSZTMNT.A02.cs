/*
 * Initialises the context with aaa, branch o, sdowo K91 and a description, then makes one
 * ZSNTABWSP call with 550, 999 and an empty string.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.Koszty.Kosztymnt
{
    public partial class ROZKOSZTMNT : ReportBase
    {
        public void A02()
        {
            this.ZSINIT(this.aaa);
            this.ZSINIT("id_ks_oddzial", this.o);
            this.ZSINIT("sdowo", "K91");
            this.ZSINIT("opis", "Koszty zarządu");
            this.ZSNTABWSP("550", "999", "");
        }
    }
}
