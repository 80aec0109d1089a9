using System.Dynamic;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPisma
{
	/// <summary> Porozumienie zmieniające umowę o pracę </summary> 
	public partial class POROZZM:ReportBase
	{
		public void A91()
		{
			// An unset stamp flag defaults to true, so the header prints with the stamp unless it
			// is switched off.
			if(IsEmpty(this.pieczec))
			pieczec=true;
			raport_wydruk = datap;
			if(pieczec)
			RunAlgor("NAGLOWEKKADR",0);
			else
			RunAlgor("NAGLOWEKKADR",1);
			if(IsEmpty(this.tytul))
			tytul=true;
			if(tytul)
			{
				opis="Porozumienie zmieniające umowę o pracę";
				// Centres the title on x=105, presumably half of a 210-wide page, by subtracting
				// half the text width. A 60-wide title gives x=75.
				x=105.0-ToInt(LengthText(this.opis,"Verdana",13,1)/2.0);
				Draw("STR",this.opis,"Verdana",13,1,0,0,0,x,35,0);
			}
		}

		public void A00()
		{

			// [ A0 Pobierz parametry raportu
			if(IsEmpty(this.datap))
			datap=DataNowD();

			// lp restarts at zero on every run of A00.
			lp=0;

			// raport tytle
			raport="POROZZM";
			// drukujemy zlecenie wykonania raportu
			A90();

			// ]

			Header(raport,91);

			TOrder = Tabl(8);
			TKumul = Tabl(130);

			// [ A1 Drukuj tresc dokumentu
			SqlSorti("t",TOrder,TKumul);


		}


	}
}
