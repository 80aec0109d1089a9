/*
 * Overrides Init for this report, calling Rozmiar with 0, 0, then Skala with 1, 100.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia {
    public partial class ROZUMCZAS : ReportBase {
        public override void Init() {
            Rozmiar( 0, 0 );
            Skala( 1, 100 );
        }
    }
}
