/*
 * Prints a blank p03 row, then a p02 row with kw_fak and kw_ods, and adds both into running
 * totals.
 */
namespace QualaTro.Report.F1.FiWezwanie
{
	using QualaTro.Algor;

	public partial class BFR05DRU0 : ReportBase
	{
		public void A12()
		{
			LineMove(-1, "p03");
			DruP("p03", "", "", "", "", "", "", "", "");
			DruP("p02", "", "", "", "", "Razem", kw_fak, "", kw_ods);
			// The amounts are added to rkw_fak and rkw_ods only after their p02 row is printed.
			this.rkw_fak = this.rkw_fak + this.kw_fak;
			this.rkw_ods = this.rkw_ods + this.kw_ods;
		}
	}
}
