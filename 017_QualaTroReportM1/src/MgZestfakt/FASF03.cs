using QualaTro.Algor;

namespace QualaTro.Report.M1.MgZestfakt
	{
	public partial class FASF03 : ReportBase
		{
		/// <summary>
		/// Untyped working object; other parts of this partial class set and read it, casting as
		/// needed.
		/// </summary>
		}
	}
