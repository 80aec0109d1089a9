/*
 * A23 cuts the account in TW22 to a length taken from TKumul20. If any text is left, it builds
 * konto, calls A19, copies chosen TW22 columns into kol0–kol11 and recalculates "Round" formulas.
 * It then prints the row as "p03" and adds it into the TW23 running total, counted by lp_23.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKosz1
{
    public partial class RAPKOSZ1 : ReportBase
    {
		public void A23()
		{
			TI = ToInt(TKumul20[1]);
			TW22[iKonto] = Substring(TW22[iKonto], 0, TI);
			// An empty truncated account skips everything, so nothing is printed or summed.
			if (TW22[iKonto] != "")
			{
				konto = t[9] + TW22[iKonto];
				A19();
				TW22[iNazwa] = TNazwa[0];
				iKol = 0;
				foreach (var kolumna in TKol)
				{
					// TKol holds 1-based column numbers. Out-of-range ones don't advance iKol. For
					// example, TKol "3","15","5" sends TW22[dk] to kol2 and TW22[dk+1] to kol4.
					k = ToInt(kolumna) - 1;
					if (k >= 0 && k <= 11)
					{
						if (k == 0)
						{
							kol0 = TW22[dk + iKol];
						}
						else
						{
							if (k == 1)
							{
								kol1 = TW22[dk + iKol];
							}
							else
							{
								if (k == 2)
								{
									kol2 = TW22[dk + iKol];
								}
								else
								{
									if (k == 3)
									{
										kol3 = TW22[dk + iKol];
									}
									else
									{
										if (k == 4)
										{
											kol4 = TW22[dk + iKol];
										}
										else
										{
											if (k == 5)
											{
												kol5 = TW22[dk + iKol];
											}
											else
											{
												if (k == 6)
												{
													kol6 = TW22[dk + iKol];
												}
												else
												{
													if (k == 7)
													{
														kol7 = TW22[dk + iKol];
													}
													else
													{
														if (k == 8)
														{
															kol8 = TW22[dk + iKol];
														}
														else
														{
															if (k == 9)
															{
																kol9 = TW22[dk + iKol];
															}
															else
															{
																if (k == 10)
																{
																	kol10 = TW22[dk + iKol];
																}
																else
																{
																	if (k == 11)
																	{
																		kol11 = TW22[dk + iKol];
																	};
																};
															};
														};
													};
												};
											};
										};
									};
								};
							};
						};
						iKol = iKol + 1;
					};
				};
				iKol = 0;
				// Here iKol advances for every formula, so TR20 entry i targets TW22[dk+i].
				foreach (var wzor in TR20)
				{
					if (Contains(wzor, "Round"))
					{
						TW22[dk + iKol] = ToDecimal(Alg(wzor));
					}
					iKol = iKol + 1;
				};
				DruTY("p03", TW22);
				lp_22 = 0;
				// The first row seeds TW23 with a copy, and later rows are summed in.
				if (lp_23 == 0)
				{
					TW23 = TablCopy(TW22);
				}
				else
				{
					TW23 = TablSum(TW23, TW22);
				};
				lp_23 = lp_23 + 1;
			};
		}
    }
}
