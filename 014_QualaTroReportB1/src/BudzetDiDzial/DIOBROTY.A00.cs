/*
 * Sets the period caption, runs step 90, prints header 91 with selection on, then builds order and
 * cumulation tables for SQL sorting.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetDiDzial
{
	public partial class DIOBROTY: ReportBase
	{
		public void A00()
		{
			// Matching year and month at both ends gives a one-month caption; otherwise a from-to
			// range caption.
			if (roka == rokb && mca == mcb)
			{ nazwa_rm1 = "m-c  " + MiesiacRok(mcKala, rokKala); nazwa_rm2 = "";}
			else
			{ nazwa_rm1 = ""; nazwa_rm2 = "Zakres od: " + MiesiacRok(mcKala, rokKala) + "    do: " + MiesiacRok(mcKalb, rokKalb);}

			RunAlgor(raportShort, 90);

			selekcja = true;
			Header(raportShort, 91);
			selekcja = false;
			
			w = 0;

			TOrder = Tabl(14, 12);
			TKumul = Tabl(0);
			// Porządek sortowania

			SqlSorti("t", TOrder, TKumul);
	
		}
	}
}
