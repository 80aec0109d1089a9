/*
 * Prints a transport-cost report for one returned shipment, splitting the shipment's transport
 * cost across its orders in proportion to their weight. A00 hides the title columns, then runs
 * step 90 (A90) to load the shipment header row and the per-order query, and builds the page
 * header through step 91 (A91). A01 prints one order row held in t and adds it into the running
 * totals in t2. A02 prints those totals. The fields lp and t2 carry state between A01 calls, so
 * A00 must reset them before rows are printed.
 */
using System.Drawing;

using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
	public class BPRR08DRUK: ReportBase
    {
		#region A9x - przygotowanie danych i nagłówek
		public void A90() // przygotowanie do A00
		{
			// Reads the shipment's short counterparty name and its date, formatted as
			// day.month.year, for the page header.
			s1 = @"	SELECT	skrot,
            					to_char(datapow,'DD.mm.YYYY')
            		FROM kraty.kr_wysylki_powrot w
            		JOIN kontr k on k.id = w.id_kontr
            		WHERE w.id = :PRR08.id";
			SqlSetCommand(s1);
			SqlOpenQuery(2);
			// TWysylka[0] is the name and TWysylka[1] the date; A91 reads both.
			TWysylka= ReadSelect(2); // bierzemy pierwszy wiersz
				
			// Each row gives, by index: 0 total row count, 1 order number, 2 kind KZ or KW, 3
			// order weight, 4 percent of shipment weight, 5 cost share, 6 shipment weight, 7
			// transport cost. A package-spec weight rounded to two decimals is used, falling back
			// to the shipment-spec weight when it is null. Example: shipment 1000, transport 500,
			// order weight 250 gives 25.00 % and cost 125.00.
			s0 = @"	select 	count(*) over (partition by null),
            				z.rok_kal||'/'||r.rejestr||'/'||lpad(z.nr_zlec::text,5,'0')||'.'||z.nr_podzlec,
            				case when substring(zs.rodzaj  from 2 for 1)='Z' then 'KZ' else 'KW' end as rodzaj,
            				sum(coalesce(round(ps.waga1,2),ws.waga1)),
            				round((100*sum(coalesce(round(ps.waga1,2),ws.waga1)))/wp.waga,2),
            				coalesce(round((round((100*sum(coalesce(round(ps.waga1,2),ws.waga1)))/wp.waga,2))*k_transport/100,2),0),
            				coalesce(wp.waga,0),
            				coalesce(k_transport,0)
            		from kraty.kr_wysylki_powrot wp
            		join kraty.kr_wysylki_spec ws on ws.id_kr_wysylki_powrot = wp.id
            		join kraty.kr_paczki p on p.id = ws.id_kr_paczki
            		join kraty.kr_paczki_spec ps on ps.id_kr_paczki = ws.id_kr_paczki
            		join kraty.kr_zlec_spec zs on zs.id = ps.id_kr_zlec_spec
            		join kraty.kr_zlec z on z.id = p.id_kr_zlec
            		join kraty.kr_rejestry_zlec r on r.id = z.id_kr_rejestry_zlec
            		where wp.id = :PRR08.id
            		group by nr_zlec, z.nr_podzlec, z.rok_kal, r.rejestr,case when substring(zs.rodzaj from 2 for 1)='Z' then 'KZ' else 'KW' end, wp.waga, wp.k_transport
            		order by nr_zlec, z.nr_podzlec";
			SqlSetCommand(s0);
			SqlOpenQuery(0);
		}			    
		public void A91() // stały nagłówek 
		{
			RunAlgor("NAGLOWEKKRA",0);
			opis = "Koszty transportu";
			// Centers the title on x = 105 by subtracting half its measured width; a text 60 wide
			// starts at 75.
			x = 105-ToInt(LengthText(opis,"Verdana",14,1))/2.0;			
			Draw("STR",opis,"Verdana",14,1,0,0,0,x,33,0); 																	//*** Draw ***

			// Same centering for the shipment line, built from the two TWysylka values.
			opis = TWysylka[0]+" z dnia "+TWysylka[1]+" r.";  
			x = 105-ToInt(LengthText(opis,"Verdana",14,1))/2.0;			
			Draw("STR",opis,"Verdana",14,1,0,0,0,x,40,0); 																	//*** Draw ***

			LineMove(1,45);				
			// The column captions span two rows, so "Koszt transportu" is split between p21 and
			// p22.
			DruP("p21","Lp.","Zlecenie","Rodzaj","Waga","Procent","Koszt     ");							//*** DruP ***
			DruP("p22","   ","        ","      ","    ","       ","transportu");									//*** DruP ***
		}
		#endregion

		#region A00 - tytuł raportu
        public void A00()
        {
            ColumnHide("p00","Lp",true);                                                    //*** CH ***
            ColumnHide("p01","Zlecenie",true);                                              //*** CH ***
            ColumnHide("p02","Rodzaj",true);                                                //*** CH ***
            ColumnHide("p03","Waga",true);                                                  //*** CH ***
			ColumnHide("p04","Procent",true);		  										//*** CH ***
            ColumnHide("p05","Koszt transportu",true);                                      //*** CH ***
            selekcja = true;
			// Step 90 must run before the header, since A91 reads TWysylka.
			RunAlgor(raportShort,90);		//zapisuje w TWysylka dane o wysyłce
			Header(raportShort,91);		//nagłówek
			selekcja = false;
			// Eight slots line up with the eight query columns in t; only slots 3, 4 and 5 are
			// printed as totals.
			t2=Tabl(0,"","",0,0,0,0,0); // do podsumowania
			// lp must start at zero so A01 can detect the last row by comparing it with t[0].
			lp=0;
			
			//sortowanie
			TOrder=Tabl(0); //numery wierszy
			// TOrder and TKumul start empty and are handed to SqlSorti together with the "t" rows.
			TKumul=Tabl(0);
			SqlSorti("t",TOrder,TKumul);		   					//*** SqlSorti ***
        }				
		#endregion
		#region A01 - tabela              
		public void A01()
        {
			lp=lp+1;
			// Rounding each row to two decimals can leave the totals short, so the last row takes
			// the remainder. Example: three rows at 33.33 % give t2[4] = 66.66 before the last
			// row, which then prints 100 - 66.66 = 33.34 %.
			if(lp==t[0]) // ostatni wiersz dostaje resztę do pełnej sumy
			{
				DruP("p01",lp,t[1],t[2],t[6]-t2[3],ToString(100-t2[4])+" %",t[7]-t2[5]);										//*** DruP ***
				// t is overwritten with the printed remainder so that TablSum adds the same values
				// that were shown.
				t[4]=100-t2[4];
				t[5]=t[7]-t2[5];
				// Weight also becomes the remainder against the shipment weight in t[6]. The
				// printed weight is that same remainder.
				t[3]=t[6]-t2[3];
				// After this sum, t2[4] is exactly 100 and t2[5] equals the shipment's transport
				// cost t[7].
				t2=TablSum(t2,t); 
			}
			else
			{
				DruP("p01",lp,t[1],t[2],t[3],ToString(t[4])+" %",t[5]);													//*** DruP ***
				t2=TablSum(t2,t);
			}				
		}
        #endregion
		#region A02 - tabela (druga część) 
		public void A02()
        {
			// Totals line; because the last row absorbs the remainder, it matches the shipment
			// weight, 100 % and the full transport cost.
			DruP("p02","","","RAZEM",t2[3],ToString(t2[4])+" %",t2[5]); //opis sumy
        }
		#endregion
		
        public override void Init()
        {
			#region Nagłówek
				// Each row style gets six columns with widths 3, 17, 6, 15, 15 and 15, matching
				// the six cells passed to DruP.
				Rtf("p21","3X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
				Rtf("p21","17X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
				Rtf("p21","6X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
				Rtf("p21","15X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
				Rtf("p21","15X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
				Rtf("p21","15X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
				
				Rtf("p22","3X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
				Rtf("p22","17X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
				Rtf("p22","6X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
				Rtf("p22","15X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
				Rtf("p22","15X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
				Rtf("p22","15X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			#endregion
			
			#region Tabela
				// p00 is the title row style whose columns A00 hides; it is drawn in red.
				Rtf("p00","3X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
				Rtf("p00","17X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
				Rtf("p00","6X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
				Rtf("p00","15X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
				Rtf("p00","15X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
				Rtf("p00","15X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);				

				Rtf("p01","3X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
				Rtf("p01","17X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
				Rtf("p01","6X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
				// Weight and cost use a grouped two-decimal mask; the percent column is plain text
				// because A01 passes a string ending in " %".
				Rtf("p01","## ### ##0.00",Fonts.Tahoma9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
				Rtf("p01","12X",Fonts.Tahoma9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
				Rtf("p01","## ### ##0.00",Fonts.Tahoma9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

				Rtf("p02","3X",Fonts.CourierNew10,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White); 
				Rtf("p02","17X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
				// Bold fonts from the label column onward set the totals line apart from the order
				// rows.
				Rtf("p02","6X",Fonts.CourierNew10Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
				Rtf("p02","## ### ##0.00",Fonts.Tahoma9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
				Rtf("p02","12X",Fonts.Tahoma9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
				Rtf("p02","## ### ##0.00",Fonts.Tahoma9Bold,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
			#endregion

			Rozmiar(0,0);   
			MarginesInit(0, 5, 5, 2);
			Skala(100,100);
			SeparatorBeforeFirstColumn("p02",false);                                            //*** SBFC ***	

			#region Formatowanie wierszy
			// One FormatRow call per row style used by DruP.
			FormatRow("p21",2,0,6,2,2,Fonts.CourierNew12,KnownColor.Black);                                                 	//*** FR ***                    
			FormatRow("p22",1,0,6,2,2,Fonts.CourierNew12,KnownColor.Black);  
			FormatRow("p01",4,0,6,3,3,Fonts.CourierNew12,KnownColor.Black); 
			FormatRow("p02",4,0,6,3,3,Fonts.CourierNew12,KnownColor.Black);  
			#endregion

			#region Ramki
			// Each of p21, p22, p01 and p02 gets a top and bottom border across its six columns.
			TopBorder("p21",0,6,1,2,KnownColor.Black);                                                    //*** TB ***
			BottomBorder("p21",0,6,1,2,0,KnownColor.Black);                                                 //*** BBDG ***
			TopBorder("p22",0,6,1,2,KnownColor.Black);                                                    //*** TB ***
			BottomBorder("p22",0,6,1,2,0,KnownColor.Black);                                                 //*** BBDG ***
			
			TopBorder("p01",0,6,1,3,KnownColor.Black);                                                    //*** TB ***
			BottomBorder("p01",0,6,1,3,0,KnownColor.Black);                                                 //*** BBDG ***
			
			TopBorder("p02",0,6,1,3,KnownColor.Black);                                                    //*** TB ***
			BottomBorder("p02",2,6,1,3,0,KnownColor.Black);                                                 //*** BBDG ***
			#endregion
        }
	}
}
