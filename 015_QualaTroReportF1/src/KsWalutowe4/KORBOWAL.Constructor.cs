/*
 * Gives the partial KORBOWAL report class, derived from ReportBase, an empty parameterless
 * constructor.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsWalutowe4 {
    public partial class KORBOWAL : ReportBase {
        /// <summary>
        /// The body is empty, but ReportBase's parameterless constructor is still called
        /// implicitly.
        /// </summary>
        public KORBOWAL() {
        }
    }
}
