/*
 * Report setup that initialises its margins with 1 for all four values.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen {
    public partial class BTR01DRUK : ReportBase {
        public override void Init() {
            MarginesInit(1, 1, 1, 1);
        }
    }
}
