/*
 * Adds a private object-typed field to the partial report class derived from ReportBase.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodsEuro
{
	public partial class BFR04DRU0W : ReportBase
	{
		private object t1C;
	}
}
