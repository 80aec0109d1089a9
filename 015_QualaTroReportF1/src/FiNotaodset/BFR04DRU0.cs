using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodset {
    public partial class BFR04DRU0 : ReportBase {
        /// <summary>
        /// Paired with old_id_sl_bank to detect a bank change between rows.
        /// </summary>
        private object _id_sl_bank;
        private object old_id_sl_bank;
    }
}
