/*
 * Handles one input row held in t1 per call. When il_rek1 is 1 it captures the row's division,
 * object and P/M/W kind and seeds the matching opening totals, and when il_rek2 is also 1 it
 * prints the heading and adds t1[3] and t1[18] to the plan totals. Rows with a nonzero t1[14] are
 * summed into w_mpk and into the P, M or W totals, and printed when that kind is shown and t1[7]
 * is in zrodl.
 */
namespace QualaTro.Report.B1.BudzetObiekt1 {
	using QualaTro.Algor;

	public partial class BUDZETOBIEKT4 : ReportBase {

		public void A01() {
			suby = t1[17];
			il_rek1 = il_rek1 + 1;
			il_rek2 = il_rek2 + 1;
			if (il_rek1 == 1) {
				dzial = t1[0];
				obiekt = t1[1];
				il = 0;
				PMW = t1[5];
				pop_r = 0m;
				pop_m = 0m;
				pop_p = 0m;
				pop_s = 0m;
				pop_k = 0m;
				pop_o = 0m;
				// With etapRok set, the opening amounts are zeroed in t1 before being copied, so
				// the P/M/W opening totals start at 0.
				if (etapRok == true) {
					t1[6]=0m;
					t1[20]=0m;
				}

				if (PMW == "P") {
					Plan_pm = t1[6];
					Plan_bm = 0m;
					Plan_pm_s = t1[20];
					Plan_bm_s = 0m;
				}
				else {
					if (PMW == "M") {
						Meld_pm = t1[6];
						Meld_bm = 0m;
						Meld_pm_s = t1[20];
						Meld_bm_s = 0m;
					}
					else {
						if (PMW == "W") {
							Wyko_pm = t1[6];
							Wyko_bm = 0m;
							Wyko_pm_s = t1[20];
							Wyko_bm_s = 0m;
						}
					}
				}

				// This is nested under il_rek1 == 1, so the heading and plan totals are taken only
				// when both counters are 1.
				if (il_rek2 == 1) {
					// For PEC one line shows t1[3]; for others, t1[18] goes on the heading line
					// and t1[3] on a second line.
					if (idfirm == "PEC") {
						DruY("p01", t1[0], "", t1[1], t1[2], "", "", "", "K =>", t1[3], "");
					}
					else {
						DruY("p01", t1[0], "", t1[1], t1[2], "", "", "", "S =>", t1[18], "");

						DruY("p01", "", "", "", "", "", "", "", "K =>", t1[3], "");
					}
						dzPlan =
							 dzPlan
							+ t1[3];
						fiPlan =
							fiPlan
							+ t1[3];
						dzPlan_s =
							 dzPlan_s
							+ t1[18];
						fiPlan_s =
							fiPlan_s
							+ t1[18];
				}
			}
			if (t1[14] != 0m) {
				w_mpk=w_mpk
					+ t1[14];
				n_mpk = t1[7];
				// Type E rows print with p11/p12 and keep t1[18] in w_sprz; all other types use
				// p14/p15 with w_sprz set to 0.
				if (n_mpk == "E") {
					pf = "p11";
					pg = "p12";
					w_sprz = t1[18];
					nazwa = t1[10];
					}
				else {
					pf = "p14";
					pg = "p15";
					w_sprz = 0m;
				}
				// Type S rows use t1[19] as the name unless it is empty; all other types use
				// t1[10].
				if (n_mpk == "S") {
					if (IsEmpty(t1[19])) {
						nazwa = t1[10];
					}
					else {
						nazwa = t1[19];
					}
				}
				else {
					nazwa = t1[10];
				}
				il = il + 1;
				if (PMW == "P") {
					if (showPlan == true) {
						if (il_rek1 == 1) {
							// The heading is printed only when il_rek1 is 1, so it comes before
							// the first row's detail line.
							DruP("p01", "", "", "", "Pozycje analityczne planu", "", "", "", "", "", "");
						}
						if (Contains(zrodl, t1[7])) {
							DruY(pf, t1[7], t1[8], t1[9], nazwa, t1[11], t1[12], t1[13], t1[14], t1[15], t1[16]);
						}
					}
					// E amounts go to the _bm_s total and others to _bm, whether or not the line
					// was printed; e.g. 100 on an E row adds 100 to Plan_bm_s.
					if (n_mpk == "E") {
						Plan_bm_s = Plan_bm_s + t1[14];
					}
					else {
						Plan_bm = Plan_bm + t1[14];
					}
				}
				else {
					if (PMW == "M") {
						if (showMeld == true) {
							if (il_rek1 == 1) {
								DruP("p01", "", "", "", "Pozycje analityczne meldunków", "", "", "", "", "", "");
							}
							if (Contains(zrodl, t1[7])) {
								DruY(pf, t1[7], t1[8], t1[9], nazwa, t1[11], t1[12], t1[13], t1[14], t1[15], t1[16]);
							}
						}
						if (n_mpk == "E") {
							Meld_bm_s = Meld_bm_s + t1[14];
						}
						else {
							Meld_bm = Meld_bm + t1[14];
						}
					}
					else {
						if (PMW == "W") {
							if (showWyko == true) {
								if (il_rek1 == 1) {
									DruP("p01", "", "", "", "Pozycje analityczne wykonania", "", "", "", "", "", "");
								}
								if (Contains(zrodl, t1[7])) {
									DruY(pf, t1[7], t1[8], t1[9], nazwa, t1[11], t1[12], t1[13], t1[14], t1[15], t1[16]);
								}
							}
							if (n_mpk == "E") {
								Wyko_bm_s = Wyko_bm_s + t1[14];
							}
							else {
								Wyko_bm = Wyko_bm + t1[14];
							}
						}
					}
				}
			}
		}
	}
}
