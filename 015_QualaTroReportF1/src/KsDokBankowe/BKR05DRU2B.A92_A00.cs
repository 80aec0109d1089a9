/*
 * Sets up a bank statement report's counters, totals and labels, then runs a sorted query. A92
 * prints page and running totals.
 */
namespace QualaTro.Report.F1.KsDokBankowe {
	using QualaTro.Algor;

	public partial class BKR05DRU2B : QualaTro.Algor.ReportBase {

		//******************************
		public void A92 ()
		{
			p = 1;
			// Totals are passed in index order 2, 3, 0, 1, not their stored order.
			DruP ("p08", "", "", "", "", "", "", "Strona razem", "", "", "", "", ts [2], ts [3], ts [0], ts [1]);
			DruP ("p08", kon_rap, "", "", "", "", "", "Narastająco razem", "", "", "", "", tr [2], tr [3], tr [0], tr [1]);
			// Only the page totals are cleared, so tr carries over to the next page.
			ts = Tabl(0m, 0m, 0m, 0m);
		}

		//******************************
		public void A00 ()
		{
			sum = 0;
			il_kp = 0;          // ilość kopii
			il_kw = 0;          // ilość kolumn
			il_poz = 0;         // numer pozycji
			pocz_rap = "Poczatek wyciągu";

			kon_rap = "";       // znacznik zakonczenia raportu

			ts = Tabl(0m, 0m, 0m, 0m);
			tr = Tabl(0m, 0m, 0m, 0m);
			tobr = Tabl(0m, 0m, 0m, 0m);

			raport = "BKR05DRU2B";
			A90();

			Header (raport, 91);
			Footer (raport, 92);

			// pobranie danych

			pocz_rap = "";

			TOrder = Tabl(0);
			TKumul = Tabl(0);

			SqlSorti ("t", TOrder, TKumul);

			// The end label is set only after the query, so totals printed before this point get
			// an empty label.
			kon_rap = "Koniec wyciągu";
		}
	}
}
