/*
 * Builds a sales report: A91 sets the title, two month-year period labels and two column-header
 * rows, while A00 refreshes table statistics, zeroes the running totals, runs steps 90 and 91,
 * then sorts into new order and accumulation tables.
 */
using QualaTro.Algor;
using System;

namespace QualaTro.Report.M1.IxvaVan {
	public partial class FASR01 : ReportBase {
		public void A91() {
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Raport sprzedaży - Zbiorcze rejestry";

			raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
			raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);

			raport_selekcja = true;

			RunAlgor("NAGLOWEK0");
			// A00 sets selekcja back to true.
			selekcja = false;

			DruP("p21", "O","Rejestr","Mg","Dowód","Ilość","Wartość","Ilość","Wartość","Wartość");
			DruP("p22", " ", "       ","  ",     "     ","zakup,prod.","zakup,prod.","rozch,sprzedaż","sprz.bez rabatu","sprzedaży");
		}
		public void A00() {
			// ANALYZE refreshes the PostgreSQL planner statistics for this table before the report
			// queries run.
			SqlSetCommand(" ANALYZE public.mg_velsavik_pozycje");
			SqlOpenDml();

			selekcja = true;
			i_p = 0m;
			i_r = 0m;
			r_1 = 0m;
			r_2 = 0m;
			r_3 = 0m;

			RunAlgor(raportShort, 90);
			Header(raportShort, 91);

			TOrder = Tabl(0);
			TKumul = Tabl(0);
			SqlSorti("t", TOrder, TKumul);

		}
	}
}
