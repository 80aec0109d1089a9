using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan
{
	public partial class FASF01 : ReportBase
	{
		#region Private fields
		/// <summary>
		/// Untyped fields; this part of the class never reads or writes them.
		/// </summary>
		object nw;
		object r_b;
		object r_bw;
		object r_n;
		object r_nw;
		object r_v;
		object r_vw;
		object vw;

		#endregion // Private fields
	}
}
