using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodset {
    public partial class BFR04DRU0 : ReportBase {
        /// <summary>
        /// Paired with old_id_sl_bank to detect a bank change between rows (dynamic: compared by value).
        /// </summary>
        private dynamic _id_sl_bank;
        private dynamic old_id_sl_bank;
    }
}
