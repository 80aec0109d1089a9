/*
 * Posts the cost settlement and the year-end close for the chosen period, and deletes the
 * resulting cost documents. A00 checks the period and sets the document date, then hands over to
 * RunAlgor with the value in r. A01 posts the year-close entries, A02 spreads the division-99 cost
 * balances over the divisions, and A10 and A88 run database functions. A40 deletes documents by
 * their symbol. The methods share the fields aaa, o and r: A02 overwrites r with the number of
 * divisions.
 */
using System;
using QualaTro.Algor;


namespace QualaTro.Algor.Koszty.Kosztyxtb
{
	public class ROZKOSZTXTB : ReportBase
	{
		private dynamic t94dzial;

		public void A00()
		{

			_rok=ToInt(rokKal);
			_mc=ToInt(mcKal);
			_r=ToInt(rok);
			_m=ToInt(mc);
			// Both the calendar period (_rok, _mc) and the accounting period (_r, _m) are
			// converted here, but only the accounting period is checked against the archive.
			TN=RMArchiw( "F1",_r,_m);
			if (TN)
			{
				ShowM("W miesiącu archiwalnym nie można rozliczać kosztów");
				return;
			}
			// Every later step opens with ZSINIT(aaa), so each one depends on this assignment
			// having been made first.
			aaa=id_users_mc;


			d_ksi=Data();

			ZSINIT("d_dowodu",d_ksi);
			RunAlgor(ToInt(r));


		}

		 // dział 00 - zamkniecie roku

		public void A01()
		{


			ProgressStart();

			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial",o);

			ZSINIT("sdowo","KOS");
			ZSINIT("opis","Zamkniecie roku");
			// Each pair of lines books one account mask against 860xx. The "sm" rows name the
			// account at position 1 and 860xx at position 2. The "sw" rows from 717 on reverse
			// that order, while the 4xx rows use the account at both positions.
			ZSP("sw","400xxxxxx","",1,"860xx",2,"400xxxxxx");                 //przejecie salda reczne
			ZSP("sw","401xxxxx","",1,"860xx",2,"401xxxxx");
			ZSP("sw","402xxxxx","",1,"860xx",2,"402xxxxx");
			ZSP("sw","403xxxxx","",1,"860xx",2,"403xxxxx");
			ZSP("sw","404xxxxx","",1,"860xx",2,"404xxxxx");
			ZSP("sw","405xxxxx","",1,"860xx",2,"405xxxxx");
			ZSP("sw","406xxxxx","",1,"860xx",2,"406xxxxx");
			ZSP("sw","407xxxxx","",1,"860xx",2,"407xxxxx");
			ZSP("sw","408xxxxx","",1,"860xx",2,"408xxxxx");
			ZSP("sw","409xxxxx","",1,"860xx",2,"409xxxxx");
			ZSP("sw","410xxxxx","",1,"860xx",2,"410xxxxx");
			ZSP("sw","411xxxxx","",1,"860xx",2,"411xxxxx");
			ZSP("sw","418xxxxxxx","",1,"860xx", 2,"418xxxxxxx");
			ZSP("sm","702xxxxxxx","",1,"702xxxxxxx",2,"860xx");                 //860 - zwykle z minusem - finans -- 520 (520 - kapit zapasowy)
			ZSP("sm","707xxxxx","",1,"707xxxxx",2,"860xx");

			ZSP("sw","717xxxxx","",2,"717xxxxx",1,"860xx");

			ZSP("sm","740xxxxxxx","",1,"740xxxxxxx",2,"860xx");
			ZSP("sm","741xxxxxxx","",1,"741xxxxxxx",2,"860xx");
			ZSP("sm","742xxxxxxx","",1,"742xxxxxxx",2,"860xx");
			ZSP("sm","743xx","",1,"743xx",2,"860xx");
			ZSP("sm","744xx","",1,"744xx",2,"860xx");

			ZSP("sw","745xxxxxxx","",2,"745xxxxxxx",1,"860xx");

			ZSP("sw","746xxxxxxx","",2,"746xxxxxxx",1,"860xx");
			ZSP("sw","747xxxxxxx","",2,"747xxxxxxx",1,"860xx");
			ZSP("sw","748xxxxxxx","",2,"748xxxxxxx",1,"860xx");
			ZSP("sw","749xxxxxxx","",2,"749xxxxxxx",1,"860xx");

			ZSP("sm","750xxxxx","",1,"750xxxxx",2,"860xx");
			ZSP("sm","751xxxxxxx","",1,"751xxxxxxx",2,"860xx");

			ZSP("sw","755xxxxx","",2,"755xxxxx",1,"860xx");
			ZSP("sw","756xxxxxxx","",2,"756xxxxxxx",1,"860xx");
			ZSP("sw","757xx","",2,"757xx",1,"860xx");
			ZSP("sm","759xxxxxxx","",1,"759xxxxxxx",2,"860xx");

			ZSP("sm","760xxxxxxx","",1,"760xxxxxxx",2,"860xx");

			ZSP("sw","765xxxxx","",2,"765xxxxx",1,"860xx");
			ZSP("sm","770xxxxx","",1,"770xxxxx",2,"860xx");
			ZSP("sw","775xxxxx","",2,"775xxxxx",1,"860xx");

			ZSP("sw","870xx","",2,"870xx",1,"860xx");

			ZSP("sw","872xx","",2,"872xx",1,"860xx");


			ProgressStop();
		}

		// dział 99 - końcówka ( rozliczenie kosztów na działy )

		public void A02()
		{


			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial",o);
			ZSINIT("sdowo","K99");
			ZSINIT("opis","Rozliczenie kosztów na działy");

			// Builds the date of the last day of the calendar month as year-month-maxday, and the
			// headcount query uses it as its reference day.
			String s= @" Select :rokKal||'-'||:mcKal||'-'||maxday as data from place.maxday(:rokKal::smallint, :mcKal::smallint ) ";

			SqlSetCommand(s);
			SqlAddParameter("rokKal",rokKal);
			SqlAddParameter("mcKal",mcKal);
			SqlOpenQuery(6);
			TData=ReadSelect(6);
			DTVRemove("Firma");
			DTVRemove("Dzial");

			// Staff with no division are counted under code 98, so every employee falls into some
			// group.
			s0=@"
                       select coalesce(dzial,'98') as dzial,count(1) as ile
                       from  kadry.stan_zatr_na_dzien(:data::date) x
                             ( nr_prac character varying,  nazwisko character varying, imie character varying,  stanowisko character varying,
                               kategoria character varying,etatc character varying,    dzial character varying, d_start date, d_end date
                             )
                       group by coalesce(dzial,'98')
                    ";
			SqlSetCommand(s0);
			SqlAddParameter("data",TData[0]);

			SqlOpenQuery(4);
			DTVSqlLoad(4,"Dzial",-1,0);

			// r becomes the number of divisions and serves as the loop bound below. With no
			// divisions, or a total headcount below 1, nothing is posted, which also prevents a
			// division by zero.
			r=DTVCount("Dzial");
			if(r<1) return;
			DTVSum("Dzial","Firma","ile");
			TFirma=DTVTabl("Firma","ile");
			if(TFirma[3]<1) return;
			ProgressStart();

			foreach (dynamic konto in Tabl("9400yyxxxxxx","9401yyxxxxx","9402yyxxxxx","9403yyxxxxx", "9404yyxxxxx", "9405yyxxxxx","9406yyxxxxx",
			                      "9407yyxxxxx","9408yyxxxxx","9409yyxxxxx","9410yyxxxxx","9411yyxxxxx","9418yyxxxxxxx"))
			{
				// For example, "9401yyxxxxx" becomes the source account "940199xxxxx", and its
				// match mask becomes "940199.....".
				var konto99=Replace(konto,"yy","99");
				var maska=Replace(konto99,"x",".");
				y=ZSO("mw",maska,"");
				if(y!=0m)
				{
					// Holds the code and headcount of the largest division. Because the comparison
					// is strict, the first division reached wins a tie.
					dynamic[] dzialMax=Tabl("00",0m);
					for (int i=1; i<=r; i++)
					{
						keyV=DTVReadKeyV("Dzial",i);
						var wiersz=DTVTabl("Dzial",keyV);
						if(dzialMax[1]<wiersz[3])
						{
							dzialMax[0]=wiersz[2];
							dzialMax[1]=wiersz[3];
						}

						t94dzial=Replace(konto,"yy",wiersz[2]);

						// Each division gets a share in proportion to its headcount. With y=1000
						// and divisions of 3 and 7 staff out of 10, the shares are 300 and 700.
						x=(y*wiersz[3])/TFirma[3];

						ZSWSP(x,y);
						ZSN("mw",konto99,"",1,t94dzial,2,konto99,false,false);
					}
					// After the per-division postings, one more "hw" posting for this account goes
					// to the division with the most staff.
					t94dzial=Replace(konto,"yy",dzialMax[0]);
					ZSP("hw",konto99,"",1,t94dzial,2,konto99);
				}
			}
			ProgressStop();


		}

		public void A10()
		{

			ProgressStart();
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial",o);
			ZSINIT("sdowo","KOS");

			SqlSetCommand(@" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");
			SqlOpenDml();
			ProgressStop();

		}

		public void A40()
		{
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial",o);
			x="";
			x=MyInputBox( "TextBox",
			              "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ",
			              x,"");
			// The input box returns the text "Cancel" when the user cancels, and the method then
			// stops without doing anything.
			if(x=="Cancel")
				return;
			// An empty symbol deletes both the KOS and the K99 documents.
			if ( IsEmpty(x) )
			{
				ProgressStart();
				ZSDELSD(aaa,"KOS");
				ZSDELSD(aaa,"K99");
				ProgressStop();
				sm="Wszystkie dowody kosztowe zostały skasowane";
				ShowM(sm,"Komunikat",0);
				return;
			}

			if (! IsEmpty(x) && x!="Cancel")
			{
				{
					y=Trim(x);
					// Wrapping both strings in commas makes this an exact match, so only the
					// symbol KOS passes this check.
					g=Contains(",KOS,","," + y + ",");
					if ( g )
					{
						ProgressStart();
						ZSDELSD(aaa,y);
						ProgressStop();
						sm="Dowody sd= " + y + " zostały skasowane";
						ShowM(sm,"Komunikat",0);
						return;
					}

					// The same exact-match test, for the division-settlement symbol K99.
					g=Contains(",K99,","," + y + ",");
					if ( g )
					{
						ProgressStart();
						ZSDELSD(aaa,y);
						ProgressStop();
						sm="Dowody sd= " + y + " zostały skasowane";
						ShowM(sm,"Komunikat",0);
						return;
					}




					// Any other symbol is refused, so this step never deletes a non-cost document.
					ShowM("Kasować można tylko dokumenty kosztowe","Komunikat",0,2);

				}
			}
		}


		public void A88()
		{
			ProgressStart();
			// The parameters are bound by name, so the order of the SqlAddParameter calls below
			// does not have to follow the placeholder order.
			SqlSetCommand(@" select  modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)");
			SqlAddParameter("r",rok);
			SqlAddParameter("m",mc);
			SqlAddParameter("k",ksiegi);
			SqlAddParameter("mk",mcKal);
			SqlAddParameter("rk",rokKal);
			SqlOpenDml();

			ProgressStop();
		}
		public override void Init()
		{

		}

	}
}
