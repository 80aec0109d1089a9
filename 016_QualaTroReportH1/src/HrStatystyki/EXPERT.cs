using QualaTro.Algor;
using QualaTro.Admin;
using QualaTro.Admin.Raport;

namespace QualaTro.Report.H1.HrStatystyki {
  public partial class EXPERT : ReportBase {
    /// <summary>
    /// Untyped working values, one per contribution category, shared across this partial class.
    /// </summary>
    object chorob, emer, fgsp, fp, rent, wypad;
  }
}
