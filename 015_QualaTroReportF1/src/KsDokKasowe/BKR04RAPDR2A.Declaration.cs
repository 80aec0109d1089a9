using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe {

    public partial class BKR04RAPDR2A: ReportBase {
    }
}
