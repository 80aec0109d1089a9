using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;


namespace QualaTro.Report.F1.WelvoMex
{
  public partial class BKS01RBDRUV2 : ReportBase
  {
  }
}
