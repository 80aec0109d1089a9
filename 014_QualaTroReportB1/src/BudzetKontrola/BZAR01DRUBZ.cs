using System.Drawing.Drawing2D;
using QualaTro.Algor.Interfejsy;
using QualaTro.Algor.RB;
using QualaTro.Algor.DB;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{	
	public partial class BZAR01DRUBZ : ReportBase
	{
		/// <summary>
		/// Typed as object, so any reader must cast before use.
		/// </summary>
		private object ordery;
	}
}
