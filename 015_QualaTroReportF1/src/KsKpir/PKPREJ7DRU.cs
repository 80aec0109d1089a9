/*
 * Builds a yearly settlement report for one vehicle. A00 reads the vehicle's fields into T, runs
 * setup steps 80 and 90, registers header 91 and footer 92, and sorts the result set into t1; A01
 * then prints one row per t1 record. A90 loads the company record into TFirma, then reuses query
 * slot 0 for the monthly query for the year in rokKal. A91 draws the page header from TFirma and
 * T, so both must already be filled. Init sets the widths, fonts, formats and borders of the
 * sections that DruP prints.
 */
using System;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKpir
{
	/// <summary>
	/// The sections p21, p22, p23 and p01 are set up in Init and printed by DruP. Each has nine
	/// columns, matching the nine values in every DruP call.
	/// </summary>
	public class PKPREJ7DRU : ReportBase
	{		
		#region A90
		/// <summary>
		/// Reads the company record first, then puts the monthly query on the same query slot 0.
		/// </summary>
		public void A90() {
		//p000*/
			
			SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon FROM iksys.v_firma ");
			// ReadSelect(0) below must run before slot 0 gets the next command, or the company row
			// is lost.
			SqlOpenQuery(0);
			// Indices follow the SELECT column order. A91 reads 0 nazwa1, 1 nazwa2, 2 adres, 3
			// naznip and 8 regon, so reordering the column list shifts what A91 draws.
			this.TFirma = (object[])ReadSelect(0);//nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon
			
			// The x(...) column list declares the nine result columns in this order: mc, w_mc,
			// w_n, koszty, koszty_n, koszty_zaliczone, koszty_zaliczone_n, km, km_n. The t1
			// indices in A01 depend on this order.
			this.ksiega = @"
            		SELECT * FROM modulf1.sit_przegladanie(:PKPREJ5.id :: bigint,:_rok :: smallint)
            		 x( mc text,w_mc numeric,w_n numeric,koszty numeric,koszty_n numeric,koszty_zaliczone numeric,
            			koszty_zaliczone_n numeric,km numeric,km_n numeric)
            	     ";
			SqlSetCommand(this.ksiega);
			
			// Only _rok is bound here, from rokKal, and the SQL casts it to smallint. This method
			// does not add the :PKPREJ5.id placeholder.
			SqlAddParameter("_rok",rokKal);
			SqlOpenQuery(0);				
		
		}
		#endregion
		#region A91		
		/// <summary>
		/// Draws the company block on the left, the title and year in the middle, and the vehicle
		/// labels and values on the right, then the three-row column heading.
		/// </summary>
		public void A91() {//pf80*/
		
				// The company lines stack downward at 5, 9, 13, 17 and 21, four units apart.
				Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5,  5, 0);
				Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5,  9, 0);
				Draw("STR", TFirma[2], "Verdana", 10, 1, 0, 0, 0, 5, 13, 0);
				Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 17, 0);
				Draw("STR", "Regon: " + TFirma[8], "Verdana", 10, 0, 0, 0, 0, 5, 21, 0);
				// Title "Rozliczenie pojazdu" (vehicle settlement) and "za rok" (for year),
				// followed by rokKal.
				Draw("STR", "Rozliczenie pojazdu", "Verdana", 12, 1, 0, 0, 0, 110,  15, 0);				
				Draw("STR", "za rok "+ToString(rokKal), "Verdana", 10, 1, 0, 0, 0, 120, 23, 0);
				// The dotted labels are drawn at 10, 17, 24 and 31. Each value below sits two
				// units higher (8, 15, 22, 29), so it overlays its row of dots.
				Draw("STR", "Marka..............................................", "Verdana", 10, 1, 0, 0, 0, 190, 10, 0);			
				Draw("STR", "Numer rejestracyjny........................", "Verdana", 10, 1, 0, 0, 0, 190, 17, 0);			
				Draw("STR", "Pojemność.......................................", "Verdana", 10, 1, 0, 0, 0, 190, 24, 0);			
				Draw("STR", "Właściciel.........................................", "Verdana", 10, 1, 0, 0, 0, 190, 31, 0);			
				// T holds marka, nr_rej, pojemnosc, wlasciciel and id, in the order A00 reads
				// them. Index 4 is not drawn.
				Draw("STR", T[0], "Verdana", 11, 0, 0, 0, 0, 210,  8, 0);				
				Draw("STR", T[1], "Verdana", 11, 0, 0, 0, 0, 235, 15, 0);				
				// The pattern applies only when T[2] is a numeric type. The space in it is a
				// literal character, and ".##" keeps at most two decimals and drops the point for
				// whole numbers.
				poj =String.Format("{0:###### ##0.##}",(T[2]));//pojemność silnika
				Draw("STR", poj +" cm3", "Verdana", 11, 0, 0, 0, 0, 215, 22, 0);								
				Draw("STR", T[3], "Verdana", 11, 0, 0, 0, 0, 212, 29, 0);
				
			    LineMove( 1,33);
				
				// Read top to bottom, the three rows form each column heading. For example, column
				// 2 reads "Kilometry miesiąca" and column 4 reads "Wartość przebiegu miesiąca".
				DruP("p21","       " , "Kilometry ", "Kilometry  " , "Wartość  ", "Wartość     ", "Koszty  ", "Koszty      ", "Koszty     ", "Koszty     ");
				DruP("p22","Miesiąc" , "miesiąca  ", "narastająco", "przebiegu", "przebiegu   ", "miesiąca","narastająco ",   "zaliczone  ",   "zaliczone  " );
				DruP("p23","       " , "          ", "           ", "miesiąca  ", "narastająco", "         ", "           ", "            " , "narastająco");
		}
		#endregion
		#region A00
		/// <summary>
		/// Entry step of the report. T is read first because the header drawn in A91 indexes it.
		/// </summary>
		public void A00() {//pf00*/
			T = (object[])ReadField("marka","nr_rej","pojemnosc","wlasciciel","id");			
			// Steps 80 and 90 run before Header and SqlSorti, so what they prepare is in place
			// before the header is drawn and the rows are sorted.
			RunAlgor( raportShort,80); // inicjalizacja - kalendarz				
			RunAlgor( raportShort,90); // komantarz
			
			Header( raportShort,91);
			Footer( raportShort,92);	
			
			// Both the order and the accumulation arguments of SqlSorti come from Tabl(0).
			TOrder = Tabl(0);
			TKumul = Tabl(0);			
		
			// The sorted rows land in t1, which A01 prints.
			SqlSorti( "t1",TOrder,TKumul,1);// zliczanie grup  
							
			// "Koniec raportu" means end of report.
			kon_rap = "Koniec raportu";
			}					
		#endregion	
		#region A01
		/// <summary>
		/// Prints one detail line per record in t1.
		/// </summary>
		public void A01() {// pf80*/			
		
			// Reorders t1 so kilometres come before values: t1[0] month, t1[7] and t1[8] km for
			// the month and cumulative, t1[1] and t1[2] value, t1[3] and t1[4] costs, t1[5] and
			// t1[6] allowed costs. This matches the heading columns in A91.
			DruP("p01",t1[0],t1[7],t1[8],t1[1],t1[2],t1[3],t1[4],t1[5],t1[6]);//podsumowanie			
		}
		#endregion
		#region Init
		/// <summary>
		/// Declares the column layout of the printed sections before any row is output.
		/// </summary>
		public override void Init()
		{
		//page1
			Rtf("p21","4X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p21","7X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p21","6X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p21","11X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p21","12X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p21","14X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p21","10X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p21","10X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p21","10X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			
			// p22 and p23 repeat p21's widths (4X, 7X, 6X, 11X, 12X, 14X, then three 10X), so the
			// three heading rows line up column for column.
			Rtf("p22","4X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p22","7X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p22","6X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p22","11X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p22","12X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p22","14X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p22","10X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p22","10X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p22","10X" ,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			
			Rtf("p23","4X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p23","7X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p23","6X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p23","11X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p23","12X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p23","14X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p23","10X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White  );
			Rtf("p23","10X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White  );
			Rtf("p23","10X"	,Fonts.Arial8 , Alignment.Left | Alignment.MiddleC, true,KnownColor.Black,KnownColor.Black,KnownColor.White ); //zaliczki
			//skladki
			Rtf("p00","12X"	,Fonts.Tahoma7 , Alignment.Left | Alignment.Top, true,KnownColor.Red,KnownColor.Red,KnownColor.White);//nie opłacone warunkowo			
			
			// Eight 16X columns follow the single red 12X column of p00.
			Rtf("p00","16X"	,Fonts.Tahoma7 , Alignment.Left | Alignment.Top, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p00","16X"	,Fonts.Tahoma7 , Alignment.Left | Alignment.Top, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p00","16X"	,Fonts.Tahoma7 , Alignment.Left | Alignment.Top, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p00","16X"	,Fonts.Tahoma7 , Alignment.Left | Alignment.Top, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p00","16X"	,Fonts.Tahoma7 , Alignment.Left | Alignment.Top, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p00","16X"	,Fonts.Tahoma7 , Alignment.Left | Alignment.Top, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p00","16X"	,Fonts.Tahoma7 , Alignment.Left | Alignment.Top, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p00","16X"	,Fonts.Tahoma7 , Alignment.Left | Alignment.Top, true,KnownColor.Black,KnownColor.Black,KnownColor.White );
			
			// The first p01 column holds the month text. The other eight are numeric.
			Rtf("p01","9X"	,Fonts.Arial8 , Alignment.Left | Alignment.Top, true, KnownColor.Black,KnownColor.Black,KnownColor.White );
			// The pattern has three sections: positive, negative with a leading minus, and zero. A
			// zero prints as a single space, so empty months show blank rather than 0.00.
			Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial9 , Alignment.Right | Alignment.Top, true, KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial9 , Alignment.Right | Alignment.Top, true, KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial9 , Alignment.Right | Alignment.Top, true, KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial9 , Alignment.Right | Alignment.Top, true, KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial9 , Alignment.Right | Alignment.Top, true, KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial9 , Alignment.Right | Alignment.Top, true, KnownColor.Black,KnownColor.Black,KnownColor.White );
			Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial9 , Alignment.Right | Alignment.Top, true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial9 , Alignment.Right | Alignment.Top, true, KnownColor.Black,KnownColor.Black,KnownColor.White);

			MarginesInit( 0, 5, 0, 1 );
			Orientacja ( true  );
			
			Skala( 100, 100 );
			
			
			FormatRow( "p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
			FormatRow( "p22", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
			FormatRow( "p23", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
			FormatRow( "p01", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black );
			
			
			// The fourth argument is 2 only on p21's top border and p23's bottom border, and 1 on
			// the borders between the heading rows.
			TopBorder   ( "p21", 0, 9, 2, 2, KnownColor.Black  );// (sekcja,marginesOd,marginesDo,grubWew,graubZew,koloro)
			BottomBorder( "p21", 0, 9, 1, 2,0, KnownColor.Black  );
			
			TopBorder   ( "p22", 0, 9, 1, 2, KnownColor.Black  );// (sekcja,marginesOd,marginesDo,grubWew,graubZew,koloro)
			BottomBorder( "p22", 0, 9, 1, 2, 0, KnownColor.Black  );
			
			TopBorder   ( "p23", 0, 9, 1, 2, KnownColor.Black  );// (sekcja,marginesOd,marginesDo,grubWew,graubZew,koloro)
			BottomBorder( "p23", 0, 9, 2, 2,0, KnownColor.Black  );
			
			// p01 rows use inner thickness 0 and outer thickness 3, following the parameter order
			// noted above.
			TopBorder   ( "p01", 0, 9, 0, 3, KnownColor.Black  );// (sekcja,marginesOd,marginesDo,grubWew,graubZew,koloro)
			BottomBorder( "p01", 0, 9, 0, 3,0, KnownColor.Black  );
		}		
		#endregion
	}
}
