/*
 * Builds and runs a query on karty_drogowe_export for the report's calendar year and month, with a
 * fixed mode 2 and the selection condition, then sorts the result into t1.
 */
namespace QualaTro.Report.M1.SprzetTransp
{
    using QualaTro.Algor;

    /// <summary>
    /// Grupowanie godzin przepracowanych
    /// </summary>
    public partial class SITGODZPR : ReportBase
    {
        public void A33()
        {
            this.s1 = @"
                    select * from karty_drogowe_export(:_rokKal::smallint,:_mcKal::smallint, 2::integer, :warselekt)
                           x( grupa character varying, nazwisko character varying,imie character varying, dni text[], godz interval[],nr_prac_prk character varying,konto_plac character varying,nr_umowy character varying)
                  ";

            // An empty selection is replaced by the literal true before it is bound as the
            // warselekt parameter.
            if (this.WarSelekt == "")
            {
                this.WarSelekt = "true";
            }

            this.SqlSetCommand(this.s1);
            this.SqlAddParameter("_rokKal", this.rokKala);
            this.SqlAddParameter("_mcKal", this.mcKala);
            this.SqlAddParameter("warselekt", this.WarSelekt);

            this.SqlOpenQuery(0, null);
            // Order and accumulation indices refer to positions in the x(...) column list above.
            this.TOrder = this.Tabl(new object[] { 0, 5, 6 });
            this.TKumul = this.Tabl(new object[] { 2 });
            this.SqlSorti("t1", this.TOrder, this.TKumul, 35);
        }
    }
}
