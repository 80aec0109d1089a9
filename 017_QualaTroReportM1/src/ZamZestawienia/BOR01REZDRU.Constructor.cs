/*
 * Gives the BOR01REZDRU report class a public parameterless constructor.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.ZamZestawienia
{
 public partial class BOR01REZDRU : ReportBase
 {

 /// <summary>
 /// Does nothing beyond the implicit base ReportBase constructor call.
 /// </summary>
 public BOR01REZDRU ()
 {
}
}} // namespace QualaTro.Report.M1.ZamZestawienia
