using QualaTro.Algor;
using QualaTro.Algor.EdenRepor;
using QualaTro.Algor.EdenUtils;
using QualaTro.Data.Cat001;
using QualaTro.Data.Zest;
using QualaTro.Algor.ToDelete;
using QualaTro.Algor.EdenData;
using QualaTro.Data.M1.BRNONE;

namespace QualaTro.Report.M1.MgZestfakt
	{
	public partial class FASF03 : ReportBase
		{
		/// <summary>
		/// Untyped working object; other parts of this partial class set and read it, casting as
		/// needed.
		/// </summary>
		private object br;
		private object r_br;
		}
	}
