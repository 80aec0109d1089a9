namespace QualaTro.Algor.Koszty.Kosztydom
{
	/// <summary>
	/// Algorytm "ROZKOSZTDOM.DLL"
	/// </summary>
	public class ROZKOSZTDOM : QualaTro.Algor.ReportBase
	{ 
	
		#region //// 1 ////
		#endregion



	
		#region //// 2 ////

		#region ///// metoda -  1 //////

		
		public void A00(/*param u*/)
		{	//Rozlczenie SD
			
				_rok=ToInt(rokKal);
				_mc =ToInt(mcKal);
				_r	=ToInt(rok);
				_m	=ToInt(mc);
                        
				TN = RMArchiw("F1",_r,_m);
				// The archive check uses the settlement year and month, not the calendar ones, and
				// returns before any document is opened, so nothing is posted for an archived
				// month.
				if ( TN ) {ShowM("W miesiącu archiwalnym nie można rozliczać kosztów","Komunikat",0);return;}
			
				// The user and month identifier is kept in aaa because A01, A02 and A40 pass it to
				// ZSINIT; A00 has to run before them, or they start from an unset value.
				aaa = id_users_mc;
				// The current date becomes the document date for every document created in this
				// run.
				d_ksi=Data();
				ZSINIT("d_dowodu",d_ksi);	
				// The remaining steps run only through RunAlgor, which is reached only when the
				// month is not archived.
				RunAlgor(ToInt(r));
			
		}

		#endregion

		#region ///// metoda -  2 //////
		public void A01(/*param u*/)
		{	//Tworzenie SD
			
			ProgressStart();
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial",o);
			
			// Every posting below goes into one document with the symbol KO1, and A40 deletes
			// documents by that symbol. Each pair of calls covers one cost group: accounts ending
			// in 1 go to 7081, accounts ending in 2 go to 7082.
			ZSINIT("sdowo","KO1");						//otwarcie dok.kosztowego
			ZSINIT("opis","Rozliczenie kosztów");
			
			
			// koszt bezpośredni - mater 
			// konto WN - koszty,konto MA - mater.zewn
			ZSP("mw",		"4011xx",		"",		1,		"7081",	2,		"490"	);
			
			// koszt bezpośredni - mater 
			// konto WN - koszty,konto MA - roboczogodziny
			ZSP("mw",		"4012xx",		"",		1,		"7082",	2,		"490"	);
			
			// koszt bezpośredni - wyn - pozostałe usługi
			// konto WN - koszty,konto MA - pkgo
			ZSP("mw",		"4111xxxxx",		"",		1,		"7081",	2,		"490"	);
			
			// koszt bezpośredni - wyn - pozostałe usługi
			// konto WN - koszty,konto MA - roboczogodz
			ZSP("mw",		"4112xxxxx",		"",		1,		"7082",	2,		"490"	);		
			
			// koszt bezpośredni - wyn - TBS
			// konto WN - koszty,konto MA - pkgo
			ZSP("mw",		"4191xxxx",		"",		1,		"7081",	2,		"490"	);
			
			// koszt bezpośredni - wyn - TBS
			// konto WN - koszty,konto MA - roboczogodz
			ZSP("mw",		"4192xxxx",		"",		1,		"7082",	2,		"490"	);
			
			// koszt bezpośredni - miesz - sieciowa
			// konto WN - koszty,konto MA - pkgo
			ZSP("mw",		"4261x",		"",		1,		"7081",	2,		"490"	);
			
			// koszt bezpośredni - miesz - sieciowa
			// konto WN - koszty, konto MA - roboczogodziny
			ZSP("mw",		"4262x",		"",		1,		"7082",	2,		"490"	);
			
			// koszt bezpośredni - miesz - pozostałe usługi , fg/kanalizacja
			// koszt bezpośredni - miesz - pozostałe usługi 
			// konto WN - koszty,konto MA - pkgo
			ZSP("mw",		"4271xxx",		"",		1,		"7081",	2,		"490"	);
			
			
			// koszt bezpośredni - miesz - pozostałe uslugi , fg
			// konto WN - koszty, konto MA - roboczogodziny
			ZSP("mw",		"4272xxx",		"",		1,		"7082",	2,		"490"	);
			
			// koszt bezpośredni - miesz - TBS , fg
			// konto WN - koszty,konto MA - pkgo
			ZSP("mw",		"4291xxx",		"",		1,		"7081",	2,		"490"	);
			
			// koszt bezpośredni - miesz - TBS , fg
			// konto WN - koszty, konto MA - roboczogodziny
			ZSP("mw",		"4292xxx",		"",		1,		"7082",	2,		"490"	);
			
			
			// koszt bezpośredni - mieszk - gar.ssn
			// konto WN - koszty,konto MA - pkgo
			ZSP("mw",		"4311xxx",		"",		1,		"7081",	2,		"490"	);
			
			// koszt bezpośredni - mieszk - gar.ssn
			// konto WN - koszty,konto MA - roboczogodziny
			ZSP("mw",		"4312xxx",		"",		1,		"7082",	2,		"490"	);
			
			// koszt bezpośredni - miesz - gar.tbs
			// konto WN - koszty,konto MA - pkgo
			ZSP("mw",		"4321x",		"",		1,		"7081",	2,		"490"	);
			
			// koszt bezpośredni - miesz - gar.tbs
			// konto WN - koszty,konto MA - roboczogodziny
			ZSP("mw",		"4322x",		"",		1,		"7082",	2,		"490"	);
			
			// koszt bezpośredni - miesz - centralna ciepła woda
			// konto WN - koszty,konto MA - pkgo
			ZSP("mw",		"4351x",		"",		1,		"7081",	2,		"490"	);
			
			// koszt bezpośredni - miesz - centralna ciepła woda
			// konto WN - koszty,konto MA - roboczogodziny
			ZSP("mw",		"4352x",		"",		1,		"7082",	2,		"490"	);
			
			
			// koszt bezpośredni - miesz - sprzedaz podlicznikow
			// konto WN - koszty,konto MA - pkgo
			ZSP("mw",		"4361xxx",		"",		1,		"7081",	2,		"490"	);
			
			// koszt - bezpośredni - miesz - sprzedaz podlicznikow
			// konto WN - koszty,konto MA - roboczogodziny
			ZSP("mw",		"4362xxx",		"",		1,		"7082",	2,		"490"	);
			
			
			// koszt - bezpośredni - spel.wyk - gaz 
			// konto WN - koszty,konto MA - pkgo
			ZSP("mw",		"4611xxx",		"",		1,		"7081",	2,		"490"	);			
			
			
			// koszt - bezpośredni - spel.wyk - gaz
			// konto WN - koszty,konto MA - roboczogodziny
			ZSP("mw",		"4612xxx",		"",		1,		"7082",	2,		"490"	);
			
			
			// koszt - bezpośredni - spel.wyk - woda/kan 
			// konto WN - koszty,konto MA - pkgo
			ZSP("mw",		"4621xx",		"",		1,		"7081",	2,		"490"	);
			
			// koszt - bezpośredni - spel.wyk - woda/kan 
			// konto WN - koszty,konto MA - roboczogodziny
			ZSP("mw",		"4622xx",		"",		1,		"7082",	2,		"490"	);
			
			
			// koszt - bezpośredni - spel.wyk - zie/śmieci 
			// konto WN - koszty,konto MA - pkgo
			ZSP("mw",		"4631x",		"",		1,		"7081",	2,		"490"	);
			
			// koszt - bezpośredni - spel.wyk - zie/śmieci 
			// konto WN - koszty,konto MA - roboczogodziny
			ZSP("mw",		"4632x",		"",		1,		"7082",	2,		"490"	);
			
			
			// k.sw - wyk - wyn - uslugi obce
			// konto WN - koszty,konto MA - pkgo
			ZSP("mw",		"4641xxx",		"",		1,		"7081",	2,		"490"	);
			
			// k.sw - wyk - wyn - uslugi obce
			// konto WN - koszty,konto MA - roboczogodziny
			ZSP("mw",		"4642xxx",		"",		1,		"7082",	2,		"490"	);
			
			
			// koszt - bezpośredni - spel.wyk - tbs/calosc 
			// konto WN - koszty,konto MA - pkgo
			ZSP("mw",		"4691xxx",		"",		1,		"7081",	2,		"490"	);
			
			// koszt - bezpośredni - spel.wyk - tbs/calosc 
			// konto WN - koszty,konto MA - roboczogodziny
			ZSP("mw",		"4692xxx",		"",		1,		"7082",	2,		"490"	);
			
			
		
			ProgressStop();	
		}

		#endregion

		#region ///// metoda -  3 //////
		public void A02(/*param u*/)
		{	//Tworzenie SD
			
			
			// ProgressStart and ProgressStop bracket the work here, as they do in A01.
			ProgressStart();
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial",o);
			
			// The closing procedure writes under the symbol KOZ, kept apart from KO1, so A40 can
			// delete either set on its own.
			ZSINIT("sdowo","KOZ");				
			// The year and ledger are passed as parameters and cast to int2 on the database side.
			SqlSetCommand(
									@" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)"
				     	,0);
			SqlOpenDml();

			
			ProgressStop();

		}

		#endregion

		#region ///// metoda -  4 //////

		public void A40(/*param u*/)
		{	//Rozlczenie SD
			
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial",o);
			
			x=MyInputBox("TextBox","Wprowadź symbol dowodu:(pusty-kasowanie wsystkich SD kosztowych) ","","");
			// The else binds to the inner IsEmpty test, so Cancel falls through every branch and
			// changes nothing.
			if(x!="Cancel")
			if(IsEmpty(x)){				//kasow.SD=
							ProgressStart();
							// KOZ is deleted before KO1, the reverse of the order in which they
							// were created.
							ZSDELSD(aaa,"KOZ");
							ZSDELSD(aaa,"KO1");
							ProgressStop();
							sm="Wszystkie dowody kosztowe zostały skasowane";
							ShowM(sm,"Komunikat",0);}
			else
			    if(IsEmpty(x)==false&&x!="Cancel"){
			    	// The trim lets input padded with spaces still match a document symbol.
			    	y = Trim(x);
				// The trimmed input must equal KO1 or KOZ exactly. Deletion is
				// limited to those symbols, so documents with other symbols are never
				// removed here.
				g = (y=="KO1" || y=="KOZ");
				if(g){
							
							ProgressStart();
							ZSDELSD(aaa,y);
							ProgressStop();
						   	sm="Dowody sd= "+y+" zostały skasowane";
						   	ShowM(sm,"Komunikat",0);}
				else ShowM("Kasować można tylko dokumenty kosztowe","Komunikat",0,2);
			    }
		
		}

		#endregion

		#region ///// metoda -  5 //////
		public override void Init(/*param u*/)
		{
		}


		#endregion

		#endregion 	




	}

	
}
