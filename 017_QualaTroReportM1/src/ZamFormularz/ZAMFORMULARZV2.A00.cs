/*
 * Builds the ZAMFORMULARZV2 report: it hides columns, runs algorithm 90 and header 91, then sorts
 * data into TOrder and TKumul and prints a total line. It then prints twice each: an A70 block
 * with abcNADRUK "B", a signature block, and an A70 block with abcNADRUK "C".
 */
using System.Drawing.Drawing2D;
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZamFormularz
{
    public partial class ZAMFORMULARZV2 : ReportBase
	{
		public void A00()
		{
			lp = 0;
			panelName = PanelName();
			TGr = ReadField("id");

			// Numbered columns are hidden in both p and P forms; named calls pass both codes as
			// one list.
			ColumnHide("p", 1);
			ColumnHide("P", 1);
			ColumnHide("p", 6);
			ColumnHide("P", 6);
			ColumnHide("p", 7);
			ColumnHide("P", 7);
			ColumnHide("p09,P09", "Projekt", true);
			ColumnHide("p10,P10", "Zamawiający", true);
			ColumnHide("p11,P11", "Opis", false);
			ColumnHide("p", 12);
			ColumnHide("P", 12);
			ColumnHide("p13,P13", "Kontrahent", false);
			// The warehouse date column stays visible only when idfirm is "WELBELOR"; for every other
			// company both its p and P parts are hidden.
			if(idfirm == "WELBELOR") ColumnHide("p14,P14", "Data MAG", false);
			else {ColumnHide("p", 14); ColumnHide("P", 14);}

			raport = "ZAMFORMULARZV2";
			RunAlgor(raport,90);
			Header(raport,91);

			// These are zeroed just before SqlSorti, so the Razem line prints wartosc as it stands
			// after that call.
			ilosc = 0;
			wartosc = 0;
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			SqlSorti("t",TOrder,TKumul);
			DruP("p02","","","","","Razem",TZam[18],"","",wartosc,"","","","","");

			// Each block runs twice, with i set to 0 and then 1 before AutoMin(i).
			for(int k=0; k<2; k++)
			{
				i = k;
				AutoMin(i);
        	  	DruP("m02","","","","","","","","","");
        	  	abcNADRUK = "B";
        	  	A70();
			}
        	LineMove(4,"m02");

        	for(int k=0; k<2; k++)
			{
				i = k;
				AutoMin(i);
				// TZam[14] and TZam[15] are printed above dotted signature lines.
				DruP("m02","",TZam[14],"","",TZam[15],"","","","");
				DruP("m02","","......................................","","","......................................","","","","");
				DruP("m02","","Osoba wystawiająca","","","Osoba przyjmująca","","","","");
			}

			abcNADRUK = "C";
			for(int k=0; k<2; k++)
			{
				i = k;
				AutoMin(i);
        	  	DruP("m02","","","","","","","","","");
        	  	A70();
			}
		}
	}
}
