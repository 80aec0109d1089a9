
/*
 * Supplies the report's Init override, whose empty body performs no setup.
 */
namespace QualaTro.Report.H1.HrPisma {
    public partial class INFOURL : QualaTro.Algor.ReportBase {
        public override void Init() { }
    }
}
