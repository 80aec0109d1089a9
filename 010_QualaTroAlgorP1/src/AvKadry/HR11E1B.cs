/*
 * Handlers for the HR11E1B form that report refusal by setting result to false. A00 draws a
 * two-column text legend, and A04 refuses to continue when the master record has an
 * end-of-contract date. A05 copies the year chosen in the CBROK combo into the rok field, and A13
 * refreshes the grid when that combo changes. A06, A09 and A11 run the same query against
 * iksys.moduly to block editing, saving or deleting of records from before the P1 module's
 * calendar period. A09 also checks the year and validates the date before saving it.
 */
using io = System.IO;

namespace QualaTro.Algor.P1.AvKadry
{
	public class HR11E1B:AlgorBase
	{
		public void A00()
		{
			 {
				 {
					 {
						 // Colors are semicolon-separated red;green;blue triples; headings use
						 // color1 and entries use color, in columns at x 100 and x 500 with rows
						 // 20 apart from y 10.
						 font = Tabl("Verdana", 10, 0);
					 }
					 {
						 color = "0;0;0";
					 }
					 {
						 color1 = "128;48;16";
					 }
					 {
						 color2 = "48;128;16";
					 }
					 {
						 this.DrawString("Rodzaj nieobecności:", "font", color1, 100, 10);
					 }
					 {
						 this.DrawString("- S - spóźnienie", "font", color, 100, 30);
					 }
					 {
						 this.DrawString("- W - prywatne wyjście", "font", color, 100, 50);
					 }
					 {
						 this.DrawString("- A - dodatkowe godziny", "font", color, 100, 70);
					 }
					  {
						 this.DrawString("- B - wybrane godziny", "font", color, 100, 90);
					 }
					 {
						 this.DrawString("Pora dnia:", "font", color1, 500, 10);
					 }
					 {
						 this.DrawString("- D - dzień", "font", color, 500, 30);
					 }
					 {
						 this.DrawString("- N - noc", "font", color, 500, 50);
					 }
				}
			} ;
		}
		public void A04()
		{
			 {
				 {
					 {
						 // The end date comes from the master record, so any value there stops
						 // work on this employee's entries.
						 DEND = ReadFieldMaster("d_end_umowy");
					 }
					 {
						 if((!IsEmpty(DEND[0])))
						 {
							 {
								 {
									 ShowM("Pracownik zwolniony - nie można  kontynuować (sprawdź datę zwolnienia) ", "Komunikat", 0, 2);
								 }
								 {
									 result = false;
								 }
							}
						}
					}
				}
			} ;
		}
		public void A05()
		{
			 {
				 {
					 {
						 
dynamic _r_tmp_0;
_r_tmp_0 = ReadCombo(@"CBROK");
_r=_r_tmp_0;
					 }
					 {
						 
SaveField(@"rok", _r);
					 }
				}
			} ;
		}
		public void A06()
		{
			 {
				 {
					 {
						 T = ReadField("rok", "mc");
					 }
					 {
						 
// The row comparison is ordered by year first and looks at month only when the years tie. For
// example, (5, 12) against (6, 1) is true, (6, 5) against (6, 6) is true, and (6, 6) against (6,
// 6) is false.
SqlSetCommand(@" SELECT (:r,:m) < (moduly.rok_kal,moduly.mc_kal) FROM iksys.moduly WHERE moduly.modul::text = 'P1'::text ");
					 }
					 {
						 SqlAddParameter(@"r", ToInt(T[0]));
					 }
					 {
						 SqlAddParameter(@"m", ToInt(T[1]));
					 }
					 {
						 
SqlOpenQuery();
					 }
					 {
						 A = ReadSelect();
					 }
					 {
						 if((A[0]))
						 {
							 {
								 {
									 ShowM("Zapis archiwalny - Nie można edytować", "Komunikat", 0, 2);
								 }
								 {
									 result = false;
								 }
								 return;
							}
						}
					}
				}
			} ;
		}
		public void A09()
		{
			 {
				 {
					 {
						 T = ReadField("rok", "mc");
					 }
					 {
						 
SqlSetCommand(@" SELECT (:r,:m) < (moduly.rok_kal,moduly.mc_kal) FROM iksys.moduly WHERE moduly.modul::text = 'P1'::text ");
					 }
					 {
						 SqlAddParameter(@"r", ToInt(T[0]));
					 }
					 {
						 SqlAddParameter(@"m", ToInt(T[1]));
					 }
					 {
						 
SqlOpenQuery();
					 }
					 {
						 A = ReadSelect();
					 }
					 {
						 if((A[0]))
						 {
							 {
								 {
									 ShowM("Zapis archiwalny - Nie można zapisywać", "Komunikat", 0, 2);
								 }
								 {
									 result = false;
								 }
								 // Returning here skips the year and date checks below, so an
								 // archived record shows only this message.
								 return;
							}
						}
					}
					 {
						 
dynamic _r_tmp_1;
_r_tmp_1 = ReadCombo(@"CBROK");
r1=_r_tmp_1;
					 }
					 {
						 TROK = ReadField("rok", "mc", "dzien");
					 }
					 {
						 
dynamic _r_tmp_2;
_r_tmp_2 = ToString(TROK[0]);
r2=_r_tmp_2;
					 }
					 {
						 // r2 is converted to text so that it compares with the combo value. There
						 // is no return, so date validation still runs after this mismatch
						 // message.
						 if((r1 != r2))
						 {
							 {
								 {
									ShowM((((("Rok zakładki (" + r1)+ ") i rok z rekordu (")+ r2)+ ") jest niezgodny"), "Komunikat", 0, 2);
								 }
								 {
									 result = false;
								 }
							}
						}
					}
					 {
						 
// The date text is assembled in SQL as r-m-d from the three fields, with null as the second
// argument to valid_data.
SqlSetCommand(@" SELECT valid_data(((:r||'-'||:m||'-'||:d))::text,null::text) ");
					 }
					 {
						 SqlAddParameter(@"r", TROK[0]);
					 }
					 {
						 SqlAddParameter(@"m", TROK[1]);
					 }
					 {
						 SqlAddParameter(@"d", TROK[2]);
					 }
					 {
						 
SqlOpenQuery();
					 }
					 {
						 TDATA = ReadSelect();
					 }
					 {
						 // An empty result counts as a nonexistent date; otherwise the value
						 // returned by valid_data is what gets saved into data.
						 if((IsEmpty(TDATA[0])))
						 {
							 {
								 {
									 ShowM("Podana data nie istnieje", "Komunikat", 0, 2);
								 }
								 {
									 result = false;
								 }
								 return;
							}
						}
					}
					 {
						 SaveField(@"data", TDATA[0]);
					 }
				}
			} ;
		}
		public void A11()
		{
			 {
				 {
					 {
						 T = ReadField("rok", "mc");
					 }
					 {
						 
SqlSetCommand(@" SELECT (:r,:m) < (moduly.rok_kal,moduly.mc_kal) FROM iksys.moduly WHERE moduly.modul::text = 'P1'::text ");
					 }
					 {
						 SqlAddParameter(@"r", ToInt(T[0]));
					 }
					 {
						 SqlAddParameter(@"m", ToInt(T[1]));
					 }
					 {
						 
SqlOpenQuery();
					 }
					 {
						 A = ReadSelect();
					 }
					 {
						 if((A[0]))
						 {
							 {
								 {
									 ShowM("Zapis archiwalny - Nie można kasować", "Komunikat", 0, 2);
								 }
								 {
									 result = false;
								 }
								 return;
							}
						}
					}
				}
			} ;
		}
		public void A13()
		{
			 {
				 {
					 // Only a change of the year combo triggers the refresh, matching the value
					 // A05 stores.
					 if((Combo == "CBROK"))
					 {
						 {
							 {
								 GridRefresh("HR11E1B");
							}
						}
					}
				}
			} ;
		}
	}
}
