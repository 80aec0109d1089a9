/*
 * Fills the report's title fields for the month opening, with a subtitle from the calendar month
 * and year, then runs the NAGLOWEK0 algorithm.
 */
namespace QualaTro.Report.F1.KsDokKsiegowe
{
	public partial class OTWARCIEMCF1 : Algor.ReportBase
	{
		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Otwarcie miesiąca";
			raport_selekcja = false;
			raport_nazwa_rm1 = MiesiacRok((int)mcKal, (int)rokKal);
			raport_nazwa_rm2 = "";
			RunAlgor("NAGLOWEK0", 0);
		}

		public void A92()
		{
			p = 1;
		}

	}
}
