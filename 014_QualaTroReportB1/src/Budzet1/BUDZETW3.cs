using QualaTro.Algor;
// ReSharper disable PossibleInvalidOperationException

namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZETW3 : ReportBase
    {
        /// <summary>
        /// Every field here is dynamic, so each read binds to the type that was
        /// stored, and a field never assigned is still null when read.
        /// </summary>
        private dynamic all_mc;
        private dynamic all_narast;
        private dynamic przekr_limit_kw;
        private dynamic sum_all_mc_amo;
        private dynamic sum_all_mc_pal;
        private dynamic sum_all_mc_resz;
        private dynamic sum_all_narast_amo;
        private dynamic sum_all_narast_pal;
        private dynamic sum_all_narast_resz;
        private dynamic sum_auto_mc;
        private dynamic sum_auto_mc_il;
        private dynamic sum_auto_narast;
        private dynamic sum_auto_narast_il;
        private dynamic sum_kzb_mc;
        private dynamic sum_kzb_mc_amo;
        private dynamic sum_kzb_mc_pal;
        private dynamic sum_kzb_mc_resz;
        private dynamic sum_kzb_narast;
        private dynamic sum_kzb_narast_amo;
        private dynamic sum_kzb_narast_pal;
        private dynamic sum_kzb_narast_resz;
        /// <summary>
        /// The t-prefixed fields follow the same dynamic typing as the sum fields above, so the same
        /// binding and null rules apply.
        /// </summary>
        private dynamic tallpal;
        private dynamic tallpoz;
        private dynamic tkzbpal;
        private dynamic tkzbpoz;
        private dynamic tpal;
        private dynamic tpoz;
    }
}
