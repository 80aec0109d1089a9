/*
 * Gives the partial report class an empty parameterless constructor.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.RejVatZ {
    public partial class REJVATZAKUP : ReportBase {
        /// <summary>
        /// Body is empty; only the base constructor runs.
        /// </summary>
        public REJVATZAKUP() {}
    }
}
