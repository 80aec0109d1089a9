/*
 * Draws the calculation report's page header: company lines, calculation name and month, date and
 * page number, then an optional analytics row and the column frame.
 */
using System.Windows.Forms;

namespace QualaTro.Report.F1.KsKartaKalk 
{
  	public partial class KARTAKALK : QualaTro.Algor.ReportBase
   	{
		public void A91()
		{this.Draw("STR" ,TFirma[0],"Verdana",10, 1 ,0,0,0,5,5,0);//Nazwa firmy
		this.Draw("STR" ,TFirma[1],"Verdana",10, 1 ,0,0,0,5,9,0);//Dane Firmy1
		this.Draw("STR" ,TFirma[2],"Verdana",10, 0 ,0,0,0,5,13,0);//Dane Firmy2
		this.Draw("STR" ,TFirma[3],"Verdana",10, 0 ,0,0,0,5,17,0);//Dane Firmy3
		//poszczególne pozycje
		this.Draw("STR",KALK[0],"Verdana",11, 1 ,0,0,0,25,25,0);//Nazwa kalkulacji
		this.Draw("STR","m-c "+ MiesiacRok(ToInt(mcKala), ToInt(rokKala)),"Verdana",11, 0 ,0,0,0,85,31,0);//Miesiąc
		this.Draw("STR",TFirma[6],"Verdana",10, 0 ,0,0,0,140,5,0);//Data
		this.Draw("STR",TFirma[7],"Verdana",10, 0 ,0,0,0,170,9,0);
		this.Draw("NRS","Strona + | Strona +/ *","Verdana",10, 0 ,0,0,0,170,15,0);//Strona
			this.LineMove(5,"p10");
		this.LineMove(1,5);
			// The KALK[8] and analityka row appears only when przepisz is true, before the frame.
			if (przepisz){
			this.DruY("e10","" , KALK[8] + "  " + analityka , "", t1[4] , "", "","","","", "");
			}
		this.DruP("p21","","","Tytuł pozycji kalkulacyjnej","","Kwota m-c","% K","% Z" , "Kwota nar.", "% K",  "% Z"); //Ramka
		}
	}
}
