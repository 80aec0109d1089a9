using QualaTro.Algor;
// ReSharper disable PossibleInvalidOperationException

namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZETW3 : ReportBase
    {
        /// <summary>
        /// Every field here is typed object, so each read must cast back to the type that was
        /// stored, and a field never assigned is still null when read.
        /// </summary>
        private object all_mc;
        private object all_narast;
        private object kontrola_nag;
        private object przekr_limit_kw;
        private object sum_all_mc_amo;
        private object sum_all_mc_pal;
        private object sum_all_mc_resz;
        private object sum_all_narast_amo;
        private object sum_all_narast_pal;
        private object sum_all_narast_resz;
        private object sum_auto_mc;
        private object sum_auto_mc_il;
        private object sum_auto_narast;
        private object sum_auto_narast_il;
        private object sum_kzb_mc;
        private object sum_kzb_mc_amo;
        private object sum_kzb_mc_pal;
        private object sum_kzb_mc_resz;
        private object sum_kzb_narast;
        private object sum_kzb_narast_amo;
        private object sum_kzb_narast_pal;
        private object sum_kzb_narast_resz;
        /// <summary>
        /// The t-prefixed fields follow the same object typing as the sum fields above, so the same
        /// casting and null rules apply.
        /// </summary>
        private object tallpal;
        private object tallpoz;
        private object tkzbpal;
        private object tkzbpoz;
        private object tpal;
        private object tpoz;
    }
}
