/*
 * Builds a depreciation table report with cost settlement: A00 resets the lp counters, calls A90,
 * runs algorithm 91 with selekcja raised, registers 91 and 92 as header and footer, then sorts t1;
 * A91 sets the title and column headings.
 */
using System.Timers;
using QualaTro.Algor;


#pragma warning disable 219

namespace QualaTro.Report.S1.StWydruki2 {
public partial class TABAMORTKOSZT : ReportBase
{
	public void A91()
	{
		raport_strona=true; raport_move=true; 
		raport_nazwa="Tabela amortyzacji- rozliczenie kosztowe";
		raport_nazwa_rm1	= ""; 
		raport_nazwa_rm2	= ""; 
		raport_selekcja = true;
		RunAlgor("NAGLOWEK1", 0);
		// The second row fills in under the first row's columns, adding quarters I–IV beneath
		// "Kwartał".
		DruP("p01"  ,"Lp","Nazwa ","BO","Zwiekszenie","Zmniejszenie","Wartość","BZ","Stawka"
			    ,"","","","Kwartał","","","","");
		DruP("p02"  ,"  ","      ","  ","           ","            ","umorz. rok       ","  ","%     ","","I","","II","","III","","IV");
		    
		return ;	
	}			
	public void A92()
	{
		return ;	
	}			
			  
public void A00() { 
	lp = 0;
	lp1 = 0;
	A90();
	
	// selekcja is true only while algorithm 91 runs.
	selekcja = true;
	RunAlgor("TABAMORTKOSZT", 91);
	selekcja = false;
	
	Header("TABAMORTKOSZT", 91);
	Footer("TABAMORTKOSZT", 92);
	
	TOrder = Tabl(5);
	
	TKumul = Tabl(55, 51, 1, 0);
	
	SqlSorti("t1", TOrder, TKumul);			
	
}
}
}
