using QualaTro.Algor;



namespace QualaTro.Report.F1.Rozselect {
///////////////////////////////////
// ROZSELECT
///////////////////////////////////

public partial class ROZSELECT : ReportBase {
#pragma warning disable	  2219
}
}
