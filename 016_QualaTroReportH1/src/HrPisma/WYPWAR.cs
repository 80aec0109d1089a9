/*
 * Adds one private field to a partial report class.
 */
namespace QualaTro.Report.H1.HrPisma {
  public partial class WYPWAR: QualaTro.Algor.ReportBase {
    /// <summary>
    /// Typed as object, so any use must cast it first.
    /// </summary>
    private object Dni;
  }
}
