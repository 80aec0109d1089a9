/*
 * Prepares and prints one TW23 row as a p03 line: it shortens the account code, looks up the name,
 * maps the row's values into kol0 to kol11, re-evaluates "Round" formulas, and adds the row to the
 * running TW24 total.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKosz1 {
    public partial class RAPKOSZ1 : ReportBase {
        public void A24() {
			// An empty code after cutting to length TI skips the whole row.
			TI = ToInt(TKumul20[2]);
			TW23[iKonto] = Substring(TW23[iKonto],0,TI);
			if (TW23[iKonto]!="") {
				konto = t[9] + TW23[iKonto];
				A19();
				TW23[iNazwa] = TNazwa[0];
				iKol = 0;
				foreach(var nrKol in TKol) {
					// TKol numbers are 1-based; only 1 to 12 set a kol field and advance iKol, so
					// TKol {"3","0","5"} gives kol2 = TW23[dk], kol4 = TW23[dk+1].
					k = ToInt(nrKol)-1;
					if (k>=0 && k<=11) {
						if (k==0) {
							kol0 = TW23[dk + iKol];
						}
						else {
							if (k==1) {
								kol1 = TW23[dk + iKol];
							}
							else {
								if (k==2) {
									kol2 = TW23[dk + iKol];
								}
								else {
									if (k==3) {
										kol3 = TW23[dk + iKol];
									}
									else {
										if (k==4) {
											kol4 = TW23[dk + iKol];
										}
										else {
											if (k==5) {
												kol5 = TW23[dk + iKol];
											}
											else {
												if (k==6) {
													kol6 = TW23[dk + iKol];
												}
												else {
													if (k==7) {
														kol7 = TW23[dk + iKol];
													}
													else {
														if (k==8) {
															kol8 = TW23[dk + iKol];
														}
														else {
															if (k==9) {
																kol9 = TW23[dk + iKol];
															}
															else {
																if (k==10) {
																	kol10 = TW23[dk + iKol];
																}
																else {
																	if (k==11) {
																		kol11 = TW23[dk + iKol];
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
						iKol = iKol + 1;
					}
				}
				iKol = 0;
				// Here iKol advances for every TR20 entry.
				foreach(var u in TR20) {
					if (Contains(u,"Round")) {
						TW23[dk + iKol] = ToDecimal(Alg(u));
					}
					iKol = iKol + 1;
				}
				DruTY("p03",TW23);
				lp_23 = 0;
				// The first row seeds TW24 as a copy; later rows are summed into it.
				if (lp_24==0) {
					TW24 = TablCopy(TW23);
				}
				else {
					TW24 = TablSum(TW24,TW23);
				}
				lp_24 = lp_24 + 1;
			}
        }
    }
}
