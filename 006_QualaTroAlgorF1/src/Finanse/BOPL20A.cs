/*
 * Asks the user for a target year, month, note date and minimum amount, then calls the database
 * function oplaty_notaods_utworz for the selected record to create accounting notes for fees. It
 * then shows the returned message and refreshes two grids. Defaults come from the calendar year
 * and month, or from the server's current date when that month is below 4.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Finanse
{
	public class BOPL20A : AlgorBase
	{
		public decimal min_kwota;
		//OPL20A
		
		//Generowanie not księgowych za opłaty
		
     	public void A00() 
		{
			//Uzupełnienia
				panelName	 	= 	PanelName();
				T				=	ReadField(new string[] {"id"});
				
				//Inicjowanie
				min_kwota	=	0.00M;
				rr				=	rokKal;
				mm				=	mcKal;
				
				
			//UZUPEŁNIENIA ROK i MIESIĄC
				if(mm < 4)
				{
					SqlSetCommand(" SELECT extract(year from now()::date)::int2,extract(month from now()::date)::int2 ");
					SqlOpenQuery();
	    	    	T2	=	ReadSelect();
	    	    	rr	=	T2[0];
					mm	=	T2[1];
				}
				//data
				SqlSetCommand(" SELECT (:_rok||'-'||lpad(:_mc::text,2,'0')||'-'||place.maxday(:_rok::int2,:_mc::int2))::date ");
				// The query joins the year, the zero-padded month and place.maxday into a date,
				// which becomes the default note date.
				SqlAddParameterT<short>("_rok",rr);
				SqlAddParameterT<short>("_mc",mm);
				SqlOpenQuery();
	    	    TNow	=	ReadSelect();
		    	data	=	TNow[0];	
		    	
		// Wartości domyślne
		    	def	=	ToString(rr) + "|@|" +
		    					ToString(PadLeft(ToString(mm),2,"0")) + "|@|" +
		    					ToString(data) + "|@|" +
		    					"8.70";
		    	sel1 = "SELECT wartosc as v, wartosc as k FROM iksys.sl_literalny WHERE kods='ROK' and wartosc::integer >= (SELECT rok_kal FROM iksys.moduly where modul='F1') ORDER BY wartosc DESC";
		    	sel2 = "SELECT wartosc::int as v,wartosc||' '||opis as k FROM iksys.sl_literalny WHERE kods='MC' ORDER BY v";
		    	sel	=	sel1 + " |@| " + sel2 + " |@|" + "" + "|@|";
		    	
				// Field types, labels, defaults and select lists are each split by "|@|" and match
				// by position; the date and amount fields get empty selects.
				KmC	=	MyInputBox("ComboBox|@|ComboBox|@|DateTimePicker|@|Currency","Przepisz na rok|@|Przepisz na M-c|@|Data noty|@|Kwota min.",def,sel);
				c	=	"|@|";
				if(KmC != "Cancel"){
					// The separator is replaced by one character before splitting, so TKmC holds
					// year, month, date and amount in input order.
					KmC				= Replace(KmC,c,"«");
					TKmC			= SplitToTabl(KmC,"«");
					_rok			= ToInt(TKmC[0]);
					_miesiac	= ToInt(TKmC[1]);
					data			= ToDate(TKmC[2]);
					//Jeśli kwota zaminimalna pusta to minimalna jest równa zero
					if(!IsEmpty(TKmC[3])){
						// If parsing fails, TryParse leaves min_kwota at zero.
						Decimal.TryParse(TKmC[3].ToString(),out min_kwota);
					}else{
						 min_kwota =0.00M;
					}
				}else{
					return;
				}
				// The selected grid row wins; otherwise the id read at the start is used.
				st	=	GridSelRow();
				if(IsEmpty(st)){
				    st	=	ToString(T[0]);
				}
				if(!IsEmpty(st))
				{
					SqlSetCommand(" SELECT oplaty_notaods_utworz(:_st::text,:_rok :: int,:_mc::int,:_min_kwota::numeric,:_data ::date) ");
					SqlAddParameter("_st",st);
					SqlAddParameterT<short>("_rok",_rok);
					SqlAddParameterT<short>("_mc",_miesiac);
					SqlAddParameterT<decimal>("_min_kwota",min_kwota);
					SqlAddParameterT<DateTime>("_data",data);

					SqlOpenQuery();

					// The function's first column is shown as the message.
					KOM		=	ReadSelect();
					ShowM(KOM[0],"Komunikat",0,2);
					
					GridRefresh("OPL20");
		    	    GridRefreshForm("Opłaty", "OPL25");

		    	}
				
	    }
	}
}
