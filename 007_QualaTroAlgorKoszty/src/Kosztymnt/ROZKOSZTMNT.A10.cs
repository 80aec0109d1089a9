/*
 * Sets sdowo to K99 and runs the SQL function koszt.zamkniecie with an empty string and the rok
 * and ksiegi parameters, both cast to int2.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.Koszty.Kosztymnt
{
    public partial class ROZKOSZTMNT : ReportBase
    {
        public void A10()
        {
            this.ProgressStart();
            this.ZSINIT(this.aaa);
            this.ZSINIT("id_ks_oddzial", this.o);
            this.ZSINIT("sdowo", "K99");
            // The second argument to SqlSetCommand is 0. SqlOpenDml then executes the command.
            this.SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)", 0);
            this.SqlOpenDml();
            this.ProgressStop();
        }
    }
}
