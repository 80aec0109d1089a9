using QualaTro.Algor;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Report.F1.KsWalutowe4
{
public partial class PORTFEL205 : QualaTro.Algor.ReportBase
{
#region Constructors and Destructors
/// <summary>
/// PORTFEL205 raport1=new PORTFEL205();
/// </summary>
public PORTFEL205()
{
}
#endregion
}
}
