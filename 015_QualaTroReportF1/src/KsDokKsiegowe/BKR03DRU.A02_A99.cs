/*
 * Two methods each set one field, p or x, to 1.
 */
namespace QualaTro.Report.F1.KsDokKsiegowe
{
	using QualaTro.Algor;

	public partial class BKR03DRU : ReportBase
	{
		public void A02() { p = 1; }
		public void A99() { x = 1; }
	}
}
