using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
	public partial class OPLATY1 : ReportBase
	{
		/// <summary>
		/// Typed object, so stored numbers are boxed and need a cast before adding.
		/// </summary>
	};

}
