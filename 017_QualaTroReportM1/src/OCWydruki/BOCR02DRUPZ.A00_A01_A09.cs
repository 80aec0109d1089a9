/*
 * A00 reads the OCR02 panel fields into TK and resets t2 through SqlZerujT. A01 passes each row of
 * t to DruY under "p01" and folds t into t2 with TablSum. A09 rebuilds the sort tables.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.OCWydruki
{
	public partial class BOCR02DRUPZ : ReportBase
	{
		public void A00()
		{
			this.TK = this.ReadFieldPanel("OCR02", "id", "id_kontr_perso", "numer", "rok_kal", "data", "kierowca",
				"nr_rejestracyjny", "nr_obcy", "uwagi");
			this.RunAlgor(this.raportShort, 90);
			this.Header(this.raportShort, 91);
			this.PartAdd(true);
			for (int i = 0; i < 1; i++) {
				if (i == 1) {
					this.NowaStrona();
					this.PartAdd(true);
				}
				// t2 is reset here, before A01 starts adding rows into it.
				this.t2 = SqlZerujT(this.t2);
				this.TOrder = Tabl(0);
				this.TKumul = Tabl(0);
				this.SqlSorti("t", this.TOrder, this.TKumul);
			}
		}
		public void A01()
		{
			// The second printed value combines t[1] and t[6].
			this.DruY("p01", this.t[0], this.t[1] + this.t[6], this.t[2], this.t[3], this.t[4], this.t[5]);
			this.t2 = this.TablSum(this.t2, this.t);
		}
		public void A09()
		{
			this.TOrder = Tabl(0);
			this.TKumul = Tabl(0);
			this.SqlSorti("t", this.TOrder, this.TKumul);
		}
	}
}
