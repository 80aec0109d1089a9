/*
 * Report initialisation that passes fixed values to three inherited setup calls.
 */
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrBzMc
{
	public partial class BZMCEW : ReportBase
	{
		public override void Init()
		{
			MarginesInit(5, 0, 0, 0);
			Orientacja(true);
			Skala(100, 100);
		}
	}
}
