using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaSql
{
	public partial class GFAKTURASQL : ReportBase
	{
	}
}
