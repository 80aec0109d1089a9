/*
 * Adds six object-typed fields to the partial EXPERT report class.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrStatystyki {
  public partial class EXPERT : ReportBase {
    /// <summary>
    /// Typed as object, so reading them needs a cast.
    /// </summary>
    object chorob, emer, fgsp, fp, rent, wypad;
  }
}
