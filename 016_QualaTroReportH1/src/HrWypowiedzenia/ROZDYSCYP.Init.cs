/*
 * Overrides the base report's Init, passing zeros to Rozmiar and then 1 and 100 to Skala.
 */
using QualaTro.Algor;
using System.Security.Permissions;

using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
namespace QualaTro.Report.H1.HrWypowiedzenia
{
public partial class ROZDYSCYP : ReportBase
{
public override void Init()
{
Rozmiar(0, 0);
Skala(1, 100);
}
}
}
