/*
 * Adds an empty, parameterless method A92 to the partial ReportBase-derived class BFR06DRU4.
 */
namespace QualaTro.Report.F1.BsMelvetec {
	using Eden.Algor;

	public partial class BFR06DRU4 : ReportBase	{
		public void A92() { }
	}
}
