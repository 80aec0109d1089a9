/*
 * Calls the database function koszt.zamkniecie with an empty string plus the year and books
 * parameters, between progress start and stop.
 */
namespace QualaTro.Algor.Koszty.Kosztysla
{
    using QualaTro.Algor;
    
    public partial class ROZKOSZTSLA : ReportBase
    {
        public void A09()
        {
            this.ProgressStart();
            this.ZSINIT(this.aaa);
            this.ZSINIT("id_ks_oddzial", this.o);
            this.ZSINIT("sdowo", "KOZ");
            // Both bound parameters are cast to int2, so values outside the smallint range make
            // PostgreSQL raise an error.
            this.SqlSetCommand(" SELECT koszt.zamkniecie(\'\'::character varying,:rok::int2,:ksiegi::int2)", 0);
            this.SqlOpenDml();
            this.ProgressStop();
        }
    }
}
