/*
 * Builds two cost statements, A12 and A13, as ordered sequences of initialisation, description and
 * ZSP/ZSPRT calls that pair source and target account patterns. Each method wraps its work in
 * ProgressStart and ProgressStop. A12 also runs a database function after each of its two groups
 * of calls, passing year and month as smallint.
 */
namespace QualaTro.Algor.Koszty.Kosztykra
{
    /// <summary>
    /// Zestawienie kosztów.
    /// </summary>
    public partial class ROZKOSZTKRA : ReportBase
    {
        /// <summary>
        /// Koszty półfabrykatów i wyrobów wraz z odchyleniami.
        /// </summary>
        public void A12()
        {
            this.ProgressStart();

            // These initial values are set before the description and posting calls, which all
            // come after them.
            this.ZSINIT(this.aaa);
            this.ZSINIT("id_ks_oddzial", this.o);

            this.ZSINIT("sdowo", "KO2");
            this.ZSINIT("opis", "Koszty półfabrykatów");

            this.ZSPRT("sw", "504xxxxxxxx", "...", 1, "584xxxxxxxx1", 2, "504xxxxxxxx999");
            this.ZSP("sw", "584xxxxxxxx", ".", 1, "624xxxxxxxx", 2, "584xxxxxxxx2");
            
            // Runs only after the half-product patterns above, with rok and mc cast to smallint on
            // the SQL side.
            this.SqlSetCommand(" SELECT kraty.koszt_rw_odchylenia(:rok::smallint, :mc::smallint) ");
                this.SqlAddParameter("rok", rok);
                this.SqlAddParameter("mc", mc);
                this.SqlOpenDml();

            this.ZSINIT("opis", "Koszty wyrobów odchylenia");

            this.ZSPRT("sw", "501xxxxxxxx", "...", 1, "580xxxxxxxx1", 2, "501xxxxxxxx999");
            this.ZSPRT("sw", "503xxxxxxxx", "...", 1, "583xxxxxxxx1", 2, "503xxxxxxxx999");
            // For a year before 2021, for example 2020, one 580 pattern maps to 621. From 2021 on,
            // four patterns differing in the fifth character (Z, M, R, N) are used, and N maps to
            // 622 instead of 621.
            if (this._rok < 2021)
            {
            this.ZSP("sw", "580xxxxxxxx", ".", 1, "621xxxxxxxx", 2, "580xxxxxxxx2");
            }
            else
            {
            this.ZSP("sw", "580xZxxxxxx", ".", 1, "621xZxxxxxx", 2, "580xZxxxxxx2");
            this.ZSP("sw", "580xMxxxxxx", ".", 1, "621xMxxxxxx", 2, "580xMxxxxxx2");
            this.ZSP("sw", "580xRxxxxxx", ".", 1, "621xRxxxxxx", 2, "580xRxxxxxx2");
            this.ZSP("sw", "580xNxxxxxx", ".", 1, "622xNxxxxxx", 2, "580xNxxxxxx2");
            }
            this.ZSP("sw", "583xxxxxxxx", ".", 1, "623xxxxxxxx", 2, "583xxxxxxxx2");

            // Runs after the product deviation patterns, with the same year and month parameters.
            this.SqlSetCommand(" SELECT kraty.koszt_wz_odchylenia(:rok::smallint, :mc::smallint) ");
                this.SqlAddParameter("rok", rok);
                this.SqlAddParameter("mc", mc);
                this.SqlOpenDml();
            
            this.ProgressStop();
        }

        /// <summary>
        /// Unlike A12, issues no SQL call; it only sets descriptions and patterns under code KO3.
        /// </summary>
        public void A13()
        {
            this.ProgressStart();

            this.ZSINIT(this.aaa);
            this.ZSINIT("id_ks_oddzial", this.o);

            this.ZSINIT("sdowo", "KO3");
            this.ZSINIT("opis", "Koszty sprzedaży");

            this.ZSP("mw", "524xxxxxxxx", "...", 1, "711xxxxxxxx3", 2, "524xxxxxxxx999");
            this.ZSP("mw", "525xxxxxxxx", "...", 1, "713xxxxxxxx3", 2, "525xxxxxxxx999");

            this.ZSINIT("opis", "Koszty sprzedaży tow. i materiałów");
            // These two entries use short prefixes rather than masked patterns.
            this.ZSP("mw", "5261", "...", 1, "7322", 2, "5261999");
            this.ZSP("mw", "5262", "...", 1, "7422", 2, "5262999");
            this.ZSP("mw", "527xxxxxxxx", "...", 1, "733xxxxxxxx3", 2, "527xxxxxxxx999");
            this.ZSP("mw", "528xxxxxxxx", "...", 1, "743xxxxxxxx3", 2, "528xxxxxxxx999");

            this.ZSINIT("opis", "Przeniesienie kosztów");
            // The only "sw" entry in this method; the next one passes an empty third argument.
            this.ZSP("sw", "555", "...", 1, "725", 2, "555999");
            this.ZSP("mw", "509xxx", "", 1, "719xxx", 2, "509999");

            this.ProgressStop();
        }

    } // ROZKOSZTKRA
}
