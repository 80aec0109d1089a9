/*
 * Supplies this report class's parameterless constructor.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
	public partial class BKR04DRU2B : ReportBase
	{
		/// <summary>
		/// Does no setup of its own and leaves initialization to ReportBase.
		/// </summary>
		public BKR04DRU2B()
			: base()
		{
		}

	}
}
