/*
 * Sets several ZSINIT values, then calls the database function koszt.zwse with _rok, _mc, a fixed
 * 1 and an empty text.
 */
using QualaTro.Algor;


namespace QualaTro.Algor.Koszty.Kosztyzws
{
    public partial class ROZKOSZTZWS : ReportBase
    {
        public void A15()
        {
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", o);
            this.ZSINIT("sdowo", "79");
            this.ZSINIT("opis", "rozliczenie urlopów");
            // The :_rok and :_mc placeholders are cast to int2 in SQL and bound by name below, so
            // both must be added before SqlOpenDml runs the command.
            this.SqlSetCommand("select koszt.zwse(:_rok::int2,:_mc::int2,1::int2,''::text)", 0);
            this.SqlAddParameter("_rok", _rok);
            this.SqlAddParameter("_mc", _mc);
            this.SqlOpenDml();
        }
    }
}
