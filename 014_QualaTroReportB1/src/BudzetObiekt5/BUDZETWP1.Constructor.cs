/*
 * Gives BUDZETWP1 a parameterless constructor whose only work is the implicit call to ReportBase's
 * parameterless constructor.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt5 {
    public partial class BUDZETWP1 : ReportBase {

        public BUDZETWP1() {

        }
    }
}
