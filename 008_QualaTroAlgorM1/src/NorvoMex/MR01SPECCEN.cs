/*
 * Draws a price panel for a stock item: labels for average purchase price, threshold margin and
 * computed margin, each with a 0.00 placeholder, which are then overwritten with database values
 * unless the flag r is true. A01 clears r before drawing, A05 sets r from IsNewRecord, and A10
 * redraws keeping r as it is. The price-list price feeds the margin query, whose average price
 * then picks the threshold margin.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex
{
	public class MR01SPECCEN : AlgorBase
	{
		public void A01()
		{
			r = false;
			A03();
		}
		
		
		public void A03()
		{
			RefreshPcBox();
			//cennik
			font = Tabl("Verdana", 9, 0);
			font1 = Tabl("Verdana", 11, 0);
			font2 = Tabl("Verdana", 10, 0);
			color0 = "64;0;64";
			color1 = "0;32;128";
			color2 = "48;128;16";
			color3 = "0;0;0";
			color_red = "255;0;0";
			color_blue = "0;0;255";
			color = color0;
			maska = "####### ### ##0.0000;-####### ### ##0.0000;0.0000";
			maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";
			
			//dane
			DrawString("Średnia cena zakupu:", "font", color, 50, 60, 0);
			DrawString("Marża progowa:", "font", color, 50, 85, 0);
			DrawString("Marża wyliczona:", "font", color, 50, 110, 0);
			
			// Placeholders stay visible whenever r is true, the price-list id is empty or a query
			// returns no row.
			DrawString(Format((double)0, maska2), "font", color, 300, 60, 1);
			DrawString(Format((double)0, maska2), "font", color, 300, 85, 1);
			DrawString(Format((double)0, maska2), "font", color, 300, 110, 1);

			TG = ReadFieldMasterMaster("rok_kal","id_mg_magazyny");
			T = ReadFieldMaster("id", "id_mg_slin");
			
			TC = ReadField2("id");
			
			if(!r)
			{
				// TC[0] is the price-list id; without it no queries run.
				if( !IsEmpty(TC[0]) ){
					
					//ustawienie ceny z cennika magazynowego
					SqlSetCommand(" SELECT cena FROM mg_ceny WHERE id = :id_cennik ");
					SqlAddParameterT<long>("id_cennik",TC[0]);
					SqlOpenQuery();
					dynamic[] r2 = ReadSelect();
					// With no price row, Tabl(0) keeps r2[0] readable, so the price passed on
					// comes from r2[0] of Tabl(0).
					if( r2 == null ){ r2=Tabl(0); }
					
					//wyliczona marza
			   		s1=@" select  coalesce(round(sum(cena0*rok_saldo_ilosc)/sum(rok_saldo_ilosc),2),0),
			            				round((:cena_cennik-round(sum(cena0*rok_saldo_ilosc)/sum(rok_saldo_ilosc),2))/round(sum(cena0*rok_saldo_ilosc)/sum(rok_saldo_ilosc),2)*100.00,2)||' %'
			    			    from v_mg_kmg
			    			    where id_mg_slin=:id_mg_slin and rok=:_rok and rok_saldo_ilosc > 0 and id_mg_magazyny=:id_mg_mag having round(sum(cena0*rok_saldo_ilosc)/sum(rok_saldo_ilosc),2)<>0
			    			";
		    		// Averages cena0 weighted by rok_saldo_ilosc over positive balances for this
		    		// item, year and warehouse, plus the markup of the price over it; for example,
		    		// price 12 and average 10 give 20.00 %. HAVING drops a zero average, avoiding
		    		// division by zero.
		    		SqlSetCommand(s1);
					SqlAddParameterT<long>("id_mg_slin",T[1]);
					SqlAddParameter("_rok",TG[0]);
					SqlAddParameterT<long>("id_mg_mag",TG[1]);
					SqlAddParameterT<decimal>("cena_cennik",r2[0]);
					SqlOpenQuery();
					TCena=ReadSelect();
					if( IsSelect )
					{
						DrawString(Format(TCena[0],maska2), "font", color, 300, 60, 1);
						DrawString(TCena[1], "font", color, 300, 110, 1);
					
						//marza progowa
						SqlSetCommand(" SELECT pr_marzy||' %' FROM sl_marza WHERE prog_marzy >= :cena0 AND status = false ORDER BY prog_marzy limit 1 ");
						// Takes the lowest prog_marzy at or above the average among rows with
						// status false.
						SqlAddParameterT<decimal>("cena0", TCena[0]);
						SqlOpenQuery();
						TMarza = ReadSelect();
						
						if( IsSelect )
						{
						  DrawString(TMarza[0],"font", color, 300, 85, 1);
						}
					}
					
				}
			}
			
		} 
		
		public void A05()
		{
			r = true;
			// The true set above is always replaced by IsNewRecord's result.
			r = IsNewRecord();
			A03();
		} 
		
		
		public void A10()
		{	
			A03();
		}
	} 
} 
