using QualaTro.Sbus;
using QualaTro.MonoVM;
using QualaTro.Utility;
using QualaTro.Algor;
using static QualaTro.Utility.U3;
using static QualaTro.DB.DBInterface;



namespace QualaTro.Report.F1.Rozselect {
///////////////////////////////////
// ROZSELECT
///////////////////////////////////

public partial class ROZSELECT : ReportBase {
#pragma warning disable	  2219
}
}
