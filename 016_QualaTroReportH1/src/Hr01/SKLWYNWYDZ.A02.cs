/*
 * Prints the "average salary per post" row, dividing totals tab[4] to tab[9] from the temporary
 * "SUM" view by tab[3], after returning early when t is empty.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.Hr01 {
	public partial class SKLWYNWYDZ : ReportBase {
		public void A02() {
		 if (TablCount(t) < 1) {
		  return;
		 }
		 tp = Tabl(2, -1, 1, 3, 4, 5, 6, 7, 8, -1, 9);
		 DTVDru("SUM", "p06", "tp");
		 tab = DTVTabl("SUM", keyv);

		 // A zero tab[3] would mean dividing by zero, so zeros are printed instead.
		 if (tab[3] != 0) {
		  DruP("p06", "Średnie wynagrodzenie na etat:", "", "", "",
		  Round(tab[4] / tab[3], 2), Round(tab[5] / tab[3], 2),
		  Round(tab[6] / tab[3], 2), Round(tab[7] / tab[3], 2),
		  Round(tab[8] / tab[3], 2), "", Round(tab[9] / tab[3], 2));
		 } else {
		  DruP("p06", "Średnie wynagrodzenie na etat:", "", "", "", 0,
		  0, 0, 0, 0, "", 0);
		 }
		 // Drops the temporary "SUM" view once the row is printed.
		 DTVRemove("SUM");
		 p = 0;
		}
	}
}
