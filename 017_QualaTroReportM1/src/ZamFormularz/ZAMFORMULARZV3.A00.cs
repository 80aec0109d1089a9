/*
 * Resets the line counter and totals, reads the id field, calls RunAlgor and Header with codes 90
 * and 91, then passes two new tables to SqlSorti.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZamFormularz
{
	public partial class ZAMFORMULARZV3 : ReportBase
	{
		public void A00()
		{
			lp = 0;
			panelName = PanelName();
			TGr = ReadField("id");
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);
			ilosc = 0;
			wartosc = 0;
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			SqlSorti("t", TOrder, TKumul);
		}
	}
}
