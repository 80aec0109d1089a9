/*
 * Prepares and prints a summary report. A00 first normalises the print flags, hides an amount
 * column when only one side is requested and, only when both periods fall in the same year, clamps
 * the grouping levels and resets running totals. It then sorts rows into SUMRM and prints one p12
 * line per row, followed by a p13 total line.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois
{
    /// Klasa ZSZSUMZL jest klasą skojarzoną z raportem ZSZSUMZL znajdującym się w gnieździe ?
    public partial class ZSZSUMZL : ReportBase  
	{ 
		public void A00()
		{
			if (IsEmpty(wersjad)) wersjad = true;
			TN = RMArchiw("F1", roka, mca);
			TNB = RMArchiw("F1", rokb, mcb);
			// For firm WPK with both archive checks true, buffer printing is turned off and the
			// matching selection-table row is updated to the same value.
			if (idfirm == "WPK" && TN && TNB && wersjad) {
				wersjad = false;
				var wierszBufor = GetPrinter().TabelkaSelekcji.Find((x) => x[1] == "Drukować dane +Bufor");
				if (wierszBufor != null) wierszBufor[3] = wersjad;
			}
															
			
			wn_druk = ToBool(wn_druk) ? wn_druk : false;
			ma_druk = ToBool(ma_druk) ? ma_druk : false;					
			
			// Columns are hidden only when exactly one flag is set; with both false, both stay
			// visible.
			if (wn_druk != ma_druk) { 
				if(wn_druk == false) {
					ColumnHide("p03","Kwota Wn",false); 
					ColumnHide("P03","Kwota Wn",false); 
				}
				if(ma_druk == false) {
					ColumnHide("p04","Kwota Ma",false); 
					ColumnHide("P04","Kwota Ma",false); 
				}							
			}			
			if (roka == rokb) {
				if (IsEmpty(p31)) p31 = 16;
				if (IsEmpty(p32)) p32 = 3;
				// Clamping example: p31=20, p32=0 gives 16 and 3, while p31=2, p32=3 lowers p32 to
				// 2.
				p31 = p31 < 0 || p31 > 16 ? 16 : p31;
				p32 = p32 < 1 || p32 > 16 ? 3 : p32;
				p32 = p31 < p32 ? p31 : p32;
				pozabil = IsEmpty(pozabil) ? false : pozabil;			
				zest_zb = mca!=mcb;
				
				A90();
				wn_b=0m; ma_b=0m; wn_s=0m;
				wn_k=0m; ma_k=0m; ma_s=0m;
				konto_old="";
				beg_rap="Poczatek raportu";
				kon_rap="razem narast."; 
				selekcja = true;
				Header(raportShort, 91);
				selekcja = false;
				Footer(raportShort, 92);
				il_linii = 0;
				// When p31 exceeds p32, sorting gets a cumulation table built from p32 and mode 1;
				// otherwise it gets Tabl(0) and mode 11.
				if(p31>p32) {
					TOrder=Tabl(19, 2); 	 // Porzadek
					TKumul=Tabl(p32, 0);  // Wysw. kumulac. ( cechy )
					SqlSorti("t1", TOrder, TKumul,1);
				} else {
					TOrder=Tabl(19, 2); 	 // Porzadek
					TKumul=Tabl(0);       // Wysw. kumulac. ( cechy )
					SqlSorti("t1", TOrder, TKumul,11);
				}			
				
				LineMove(-1, "p03");
				DruP("p03", "", "", "", "", "");
				DruP("p01", "", "", "", "", "");
				             
				DTVSort("SUMRM");
				r=DTVCount("SUMRM");	
				// Keys are read 1-based up to r, so every sorted row prints once.
				for(int i=1;i <= r; i++) {
					KeyV=DTVReadKeyV("SUMRM", i);  // Tablica aktualnych Sort
					t=DTVTabl("SUMRM", KeyV);
					
					DruP("p12", "", "", t[1], t[3], t[4]);
				}		
				
				LineMove(-1, "p03");		
				DruP("p13", "", "Razem", "", "", "", "");      
				
				kon_rap="Koniec raportu"; 			
			}
		}				
	}
}
