/*
 * Prepares the report run: clears the page-break flag, defaults blad to true when empty, runs
 * steps 90 and 91, then sorts table t.
 */
namespace QualaTro.Report.F1.KsKontoWalid
{
	using QualaTro.Algor;
	using System.Windows.Forms;

	public partial class SALDABANKIKASA
	{
		public void A00()
		{
			this.ns = false;
			if (this.IsEmpty(this.blad))
			{
				this.blad = true;
			}
			this.RunAlgor(this.raportShort, 90);
			this.Header(this.raportShort, 91);
			this.TOrder = this.Tabl(0);
			this.TKumul = this.Tabl(3);
			this.SqlSorti("t", this.TOrder, this.TKumul);
		}
	}
}
