/*
 * Overrides the base report's initialization, calling two setup methods with fixed arguments.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
namespace QualaTro.Report.H1.HrKary
{
	public partial class AUPOMNIE: QualaTro.Algor.ReportBase
	{

	public override void Init()
		{
			Rozmiar(0, 0); Skala(1, 100);

		}
}
}
