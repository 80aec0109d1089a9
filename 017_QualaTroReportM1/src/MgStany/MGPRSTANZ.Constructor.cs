/*
 * Gives the report class a parameterless constructor that adds no setup beyond ReportBase's own.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany
{
	public partial class MGPRSTANZ : ReportBase
	{
		public MGPRSTANZ()
		{
		}
	}
}
