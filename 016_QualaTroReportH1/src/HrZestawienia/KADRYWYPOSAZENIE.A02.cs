/*
 * Part of the report class; A02 only resets the shared member lp to zero.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZestawienia
{
	public partial class KADRYWYPOSAZENIE : ReportBase
	{
		#region Fields
		public void A02()
		{
			// lp is declared outside this method, so the zero persists after A02 returns.
			lp = 0;
		}
		#endregion
	}
}
