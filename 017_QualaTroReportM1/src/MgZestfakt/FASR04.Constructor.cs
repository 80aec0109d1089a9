/*
 * Adds FASR04 an empty parameterless constructor; ReportBase's parameterless constructor runs
 * implicitly first.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgZestfakt {
    public partial class FASR04 : ReportBase {
        public FASR04() {
        }
    }
}
