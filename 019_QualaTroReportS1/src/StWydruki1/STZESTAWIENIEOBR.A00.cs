/*
 * Prints a value-turnover summary for one fiscal year: it rejects ranges that span two years, sets
 * the turnover heading, prepares header and footer, then prints the heading rows and sorts table
 * t1.
 */
namespace QualaTro.Report.S1.StWydruki1 {
    using Algor;
public partial class STZESTAWIENIEOBR : ReportBase {
		public void A00()
	{if (roka!= rokb){
			ShowM("Wydruk jest możliwy do zrobienia tylko w ramach jednego roku obrotowego","Komunikat",0,2);
			return;
		}
// The singular heading is chosen only when the start and end months match, e.g. both are month 3.
if ((roka== rokb)&&((mca== mcb))) {
			nag="Obroty za miesiąc";
		}
else {
			nag="Obroty za miesiące";
		}
		A90();
		// The selekcja flag stays true only while RunAlgor step 91 runs.
		selekcja=true;
		RunAlgor("STZESTAWIENIEOBR",91);
		selekcja=false;
		Header("STZESTAWIENIEOBR",91);
		Footer("STZESTAWIENIEOBR",92);
		DruP(new string[] {("p04"),("Zestawienie wartości"),(""),(""),(""),(""),(""),(""),("")});
		// The nag heading sits above the first pair of columns of row p02.
		DruP(new string[] {("p01"),("Grupa"),("Gr."),("Stan BO"),(nag),(""),("Obroty narastające"),(""),("Saldo")});
		DruP(new string[] {("p02"),("   \t  "),(" \t"),("       "),("Zwiększenia"),("Zmniejszenia"),("Zwiększenia"),("Zmniejszenia"),("")});
		TOrder=(Tabl(new object[]{1}));
		TKumul=(Tabl(new object[]{3,0}));
		SqlSorti("t1",TOrder,TKumul);
}
}
}
