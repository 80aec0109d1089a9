using System.Drawing.Drawing2D;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{	
	public partial class BZAR01DRUBZ : ReportBase
	{
		/// <summary>
		/// Typed as dynamic, bound at run time.
		/// </summary>
		private dynamic ordery;
	}
}
