namespace QualaTro.Report.M1.SprzetTransp
{
    public partial class PKPGODZPR : QualaTro.Algor.ReportBase
    {
        private object im;
        private object sp_doodebr;

        /// <summary>
        /// C# names are case-sensitive, so each SP_ field is separate from its sp_ twin; renaming
        /// either must keep both pairs distinct.
        /// </summary>
        private object SP_doodebr;

        private object sp_odebr;

        private object SP_odebr;

        private object sp_ododebr;

        private object sp_szk_doodebr;

        private object SP_szk_doodebr;


        private object sp_szk_doodebr_sw;

        private object SP_szk_doodebr_sw;

        private object sp_szk_odebr;

        private object SP_szk_odebr;

        private object sp_szk_odebr_sw;

        private object SP_szk_odebr_sw;

    }
}
