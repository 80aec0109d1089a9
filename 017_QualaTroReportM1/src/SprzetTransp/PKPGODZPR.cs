/*
 * Holds private state for a report class derived from ReportBase: fourteen fields, two typed
 * object and twelve dynamic.
 */
namespace QualaTro.Report.M1.SprzetTransp
{
    public partial class PKPGODZPR : QualaTro.Algor.ReportBase
    {
        private object im;
        /// <summary>
        /// Members of dynamic fields are bound at run time, so a misspelled member fails with an
        /// exception, not a compile error.
        /// </summary>
        private dynamic sp_doodebr;

        /// <summary>
        /// C# names are case-sensitive, so this is a separate field from sp_doodebr.
        /// </summary>
        private dynamic SP_doodebr;

        private dynamic sp_odebr;

        private dynamic SP_odebr;

        private object sp_ododebr;

        private dynamic sp_szk_doodebr;

        private dynamic SP_szk_doodebr;


        private dynamic sp_szk_doodebr_sw;

        private dynamic SP_szk_doodebr_sw;

        private dynamic sp_szk_odebr;

        private dynamic SP_szk_odebr;

        private dynamic sp_szk_odebr_sw;

        private dynamic SP_szk_odebr_sw;

    }
}
