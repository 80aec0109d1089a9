/*
 * Gives the ReportBase-derived DOWKSIEG report a parameterless constructor that adds no setup of
 * its own.
 */
using QualaTro.Report.F1;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDzienniki
{
	public partial class DOWKSIEG : ReportBase
	{
		/// <summary>
		/// Only the implicit parameterless ReportBase constructor call runs here.
		/// </summary>
		public DOWKSIEG()
		{
		}

	} // class DOWKSIEG

} // namespace QualaTro.Report.F1.KsDzienniki
