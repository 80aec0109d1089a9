using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan
{
	public partial class FASF01 : ReportBase
	{
		#region Private fields
		/// <summary>
		/// Untyped fields; this part of the class never reads or writes them.
		/// </summary>

		#endregion // Private fields
	}
}
