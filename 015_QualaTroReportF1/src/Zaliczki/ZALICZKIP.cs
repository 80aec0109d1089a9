/*
 * Declares part of ZALICZKIP, a ReportBase report, holding two untyped fields.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zaliczki {
    public partial class ZALICZKIP : ReportBase {
        /// <summary>
        /// Both fields are typed object, so reading code must cast them.
        /// </summary>
        private object pracp;
        private object pract;
    }
}
