/*
 * Sets the report's flag and title fields, runs the NAGLOWEK0 algorithm, then passes two heading
 * rows to DruP.
 */
namespace QualaTro.Report.B1.BudzetObiekt1 {

	public partial class BUDZETOBIEKT4 : QualaTro.Algor.ReportBase {
		public void A91()
		{
			raport_strona=true;
			raport_move=true;
			raport_nazwa="Porównanie Planu, Meldunków i  Wykonania";
			raport_nazwa_rm1=MiesiacRok( mcKala, rokKala );
			raport_nazwa_rm2="";
			raport_selekcja=true;
			RunAlgor( "NAGLOWEK0" , 0 );
			// Each row array holds a tag, p21 or p22, followed by ten cells.
			DruP( new [] {"p21", "Dział", "","Obiekt","Nazwa","","","Wart.poprz.","Wart.bież.","Wart.razem",""} );
			DruP( new [] {"p22", "    ", "E.","Rodz.","     ","Jm","Ilość","Cena","netto","Data","%V"} );

		}
	}
}
