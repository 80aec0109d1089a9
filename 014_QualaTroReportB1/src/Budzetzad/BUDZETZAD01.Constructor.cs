/*
 * Declares an empty public parameterless constructor for the partial report class BUDZETZAD01.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad {
    public partial class BUDZETZAD01 : ReportBase {
    /// <summary>
    /// Only the implicit parameterless ReportBase constructor runs here.
    /// </summary>
    public BUDZETZAD01() {
        }
    }
}
