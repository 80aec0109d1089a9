/*
 * Builds a report of the non-contributory periods of one employment contract. A00 resets the row
 * counter, opens the query from A90, passes the report name and 91 to Header, then hands the
 * result to SqlSorti under the name t. A01 prints one numbered table row from t. A91 prints the
 * title block and two column heading rows and sets flaga, which A01 uses to draw the employee name
 * and number once. Init defines the column formats and borders of the row styles used by A91 and
 * A01.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.H1.HrMelvetec
{
	public class BHR11N4DRU: ReportBase
	{
		public void A90()  
		{
// Two selects of the same shape, over ka_kurch and ka_nieskladkowe, each limited to dictionary
// codes with okrns true and to the contract in :HR11N4.id_ka_umowy; UNION drops rows identical in
// all five columns, and the outer ORDER BY sorts the merged set by d_od.
s1 = @"	select * from (
            				SELECT 	per.nr_prac,
            						per.nazwisko||' '||per.imie,
            						l.kuide||' - '||p.kuop2,
            						d_od,
            						d_do
            				FROM ka_kurch l
            				JOIN ka_kcslow p ON l.kuide::text = p.kuide::text AND p.okrns = true
            				JOIN ka_umowy um ON um.id = l.id_ka_umowy
            				JOIN ka_perso per ON per.id = um.id_ka_perso
            				WHERE um.id=:HR11N4.id_ka_umowy
            				union
            				SELECT 	per.nr_prac,
            						per.nazwisko||' '||per.imie,
            						l.kuide||' - '||p.kuop2,
            						d_od,
            						d_do
            				FROM ka_nieskladkowe l
            				JOIN ka_kcslow p ON l.kuide::text = p.kuide::text AND p.okrns = true
            				JOIN ka_umowy um ON um.id = l.id_ka_umowy
            				JOIN ka_perso per ON per.id = um.id_ka_perso
            				WHERE um.id=:HR11N4.id_ka_umowy
            		) g
            		ORDER BY d_od";
SqlSetCommand(s1); SqlOpenQuery();
		}
		public void A91() 
		{
// Re-arms the one-time employee block drawn in A01.
flaga = true; 
raport_strona = true; 
raport_move = true; 
raport_nazwa = "Okresy nieskładkowe"; 
raport_selekcja = false; 
raport_nazwa_rm1 = ""; 
raport_nazwa_rm2 = "";   
RunAlgor("NAGLOWEK0"); 
 LineMove(1,15); 

// Two heading rows of four cells each, matching the four formats Init gives p21 and p22; the
// second row only places od and do under the Data heading.
DruP("p21","Lp.","Kod i nazwa okresu nieskładkowego","Data","  ");DruP("p22","   ","                                 ","od  ","do");
		}
		/* Główny algorytm */            
		public void A00() 
		{ 
lp=0;  
// lp is reset before the query runs, so numbering in A01 starts at 1.
raport="BHR11N4DRU";   A90();Header(raport,91);

TOrder=Tabl(new object[] {0});	
TKumul=Tabl(new object[] {0});	

SqlSorti("t",TOrder,TKumul); 
		}
		public void A01() 
		{ 
// Clearing flaga after drawing means later rows skip the name and number, e.g. a contract with
// three periods shows them once above rows 1, 2 and 3.
if ((bool)flaga) 
  {
Draw("STR","Pracownik "+t[1],"Verdana",10,1,0,0,0,10,35,0); 


Draw("STR","Numer ewidencyjny "+t[0],"Verdana",10,1,0,0,0,10,40,0); 

 flaga = false;
  }


// lp rises before printing, so the first row is 1; the cells are the counter, t[2] code and
// description, t[3] d_od and t[4] d_do, in the order of p01's four formats.
lp = lp + 1; DruP("p01",lp,t[2],t[3],t[4]); 		
		}
		
		/* algorytmy tytułowe i atrybuty dokumentu */
		public override void Init() 
		{ 
// Heading styles p21 and p22 each get four column formats, widths 4X, 39X, 10X and 9X, in the same
// order as the cells DruP prints.
Rtf("p21","4X",Fonts.Verdana10,Alignment.Right|Alignment.vCentred,true,KnownColor.Black,KnownColor.Black,KnownColor.White);Rtf("p21","39X",Fonts.Verdana10,Alignment.Right|Alignment.vCentred,true,KnownColor.Black,KnownColor.Black,KnownColor.White);Rtf("p21","10X",Fonts.Verdana10,Alignment.Left|Alignment.vCentred,false,KnownColor.Black,KnownColor.Black,KnownColor.White);Rtf("p21","9X",Fonts.Verdana10,Alignment.Right|Alignment.vCentred,true,KnownColor.Black,KnownColor.Black,KnownColor.White);Rtf("p22","4X",Fonts.Verdana10,Alignment.Right|Alignment.vCentred,true,KnownColor.Black,KnownColor.Black,KnownColor.White);Rtf("p22","39X",Fonts.Verdana10,Alignment.Right|Alignment.vCentred,true,KnownColor.Black,KnownColor.Black,KnownColor.White);Rtf("p22","10X",Fonts.Verdana10,Alignment.Right|Alignment.vCentred,true,KnownColor.Black,KnownColor.Black,KnownColor.White);Rtf("p22","9X",Fonts.Verdana10,Alignment.Right|Alignment.vCentred,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// The data style p01 formats its last two cells with the same date pattern, for d_od and d_do.
Rtf("p00","4X",Fonts.Verdana10,Alignment.Left|Alignment.vCentred,true,KnownColor.Red,KnownColor.Red,KnownColor.White);Rtf("p00","39X",Fonts.Verdana10,Alignment.Left|Alignment.vCentred,true,KnownColor.Red,KnownColor.Red,KnownColor.White);Rtf("p00","Add.MM.yyyy",Fonts.Verdana10,Alignment.Right|Alignment.vCentred,true,KnownColor.Red,KnownColor.Red,KnownColor.White);Rtf("p00","Add.MM.yyyy",Fonts.Verdana10,Alignment.Right|Alignment.vCentred,true,KnownColor.Red,KnownColor.Red,KnownColor.White);Rtf("p01","4X",Fonts.Verdana10,Alignment.Left|Alignment.vCentred,true,KnownColor.Black,KnownColor.Black,KnownColor.White);Rtf("p01","39X",Fonts.Verdana10,Alignment.Left|Alignment.vCentred,true,KnownColor.Black,KnownColor.Black,KnownColor.White);Rtf("p01","Add.MM.yyyy",Fonts.Verdana10,Alignment.Right|Alignment.vCentred,true,KnownColor.Black,KnownColor.Black,KnownColor.White);Rtf("p01","Add.MM.yyyy",Fonts.Verdana10,Alignment.Right|Alignment.vCentred,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

Rozmiar(0,0);
Skala(1,100); 

// Row settings and borders for p01, p21 and p22; both heading styles share the same border
// arguments, while p01 uses different ones.
FormatRow("p01",4,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);FormatRow("p21",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);FormatRow("p22",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);TopBorder("p01",0,4,0,2,KnownColor.Black);BottomBorder("p01",0,4,1,2,0,KnownColor.Black);TopBorder("p21",0,4,2,2,KnownColor.Black);BottomBorder("p21",0,4,2,2,0,KnownColor.Black);TopBorder("p22",0,4,2,2,KnownColor.Black);BottomBorder("p22",0,4,2,2,0,KnownColor.Black);
		}
    }
}
