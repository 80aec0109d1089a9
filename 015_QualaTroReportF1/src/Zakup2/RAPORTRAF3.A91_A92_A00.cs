/*
 * Sets up and prints the "Rejestracja faktur" invoice report. A00 hides columns p00 to p11 and
 * runs steps 90 and 91 of algorithm RAPORTRAF3. It then binds header 91 and footer 92 and calls
 * SqlSorti. A91 prints the heading and A92 prints the closing text.
 */
#pragma warning disable 436
#pragma warning disable 108
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup2
{
	public partial class RAPORTRAF3 : ReportBase
	{
		public void A91() ///Naglowek raportu
		{
			raport_strona=true; raport_move=true; raport_nazwa="Rejestracja faktur";
			raport_selekcja=true;
			// The heading period runs from mcKala/rokKala to mcKalb/rokKalb.
			raport_nazwa_rm1=MiesiacRok(mcKala,rokKala);
			raport_nazwa_rm2=MiesiacRok(mcKalb,rokKalb);
			RunAlgor("NAGLOWEK1",0);
			DruP("p07",pocz_rap);LineMove(1,2);
			// Two caption rows, p22 then p21, each with twelve cells, where each p21 cell
			// continues the p22 caption above it.
			DruP("p22","Lp.","KP","Data","NIP - Skrót","Nr","Data","Sp.","Termin","Kwota","%","Kwota","Kwota ");
			DruP("p21","fak"," ","wpływu"," ","faktury","faktury","pł. ","płatności","netto","VAT","VAT  ","brutto");
		}
		public void A92() ///Koniec raportu
		{
			DruP("p08",kon_rap);
		}
		public void A00()
		{
			// waluta is true only when symbw is non-empty.
			waluta=(!IsEmpty(symbw));
			ColumnHide("p00","Lp fak",true);
			ColumnHide("p01","K/P/Z",true);
			ColumnHide("p02","Data wpływu",true);
			ColumnHide("p03","Nip - skrót",true);
			ColumnHide("p04","Nr faktury",true);
			ColumnHide("p05","Data faktury",true);
			ColumnHide("p06","Sposób płatności",true);
			ColumnHide("p07","Termin płatności",true);
			ColumnHide("p08","Kwota netto",true);
			ColumnHide("p09","% VAT",true);
			ColumnHide("p10","Kwota VAT",true);
			ColumnHide("p11","Kwota brutto",true);
			pocz_rap="Początek raportu"; kon_rap="";
			raport="RAPORTRAF3";
			// selekcja is true only while step 90 runs.
			RunAlgor(raport,90);selekcja=true;
			RunAlgor(raport,91);selekcja=false;
			Header(raport,91);Footer(raport,92);
			t1=Tabl("","","","","","","","","","","","","");
			pocz_rap=" ";
			TOrder=Tabl(0); TKumul=Tabl(0);
			// kon_rap stays empty through steps 90 and 91 and gets the closing text that A92
			// prints only after SqlSorti.
			SqlSorti("t",TOrder,TKumul); kon_rap="Koniec raportu";
		}
		#pragma warning restore 436
		#pragma warning restore 108
	}
}
#pragma warning restore 436
#pragma warning restore 108
