/*
 * Increments lp, sets p to 55 after NowaStrona, and draws linie STR rows, adding 5 to p before
 * each.
 */
namespace QualaTro.Report.H1.HrPisma
{
	public partial class WYPWAR : QualaTro.Algor.ReportBase
	{
		public void A02() {
			this.lp += 1;
		}
		
		public void A15() {
			this.NowaStrona();
			this.p = 55;
		}

		public void A19() {
			// Zero or negative linie draws nothing and leaves p unchanged.
			for(int i=1;i<=this.linie;i++) {
				this.p = this.p + 5;
				Draw("STR", "", "Courier New", 10, 0, 0, 0, 0, 10, this.p, 0);
			}
		}
	}
}
