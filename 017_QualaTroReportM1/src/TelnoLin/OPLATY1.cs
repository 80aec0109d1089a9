using QualaTro.Algor;
using QualaTro.Algor.Common;

namespace QualaTro.Report.M1.TelnoLin
{
	public partial class OPLATY1 : ReportBase
	{
		/// <summary>
		/// Typed object, so stored numbers are boxed and need a cast before adding.
		/// </summary>
		private object suma12;
		private object suma13;
		private object suma14;
		private object suma15;
		private object suma16;
		private object suma17;
		private object suma18;
	};

}
