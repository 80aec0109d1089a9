using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWiekowe
{
	//<summary>
	//Klasa odpowiada za zestawienie transakcji przeterminowanych lub ogolem PWGW
	//strona 411.5 wg PWKO3/051227
	//</summary>
	public partial class PWTRANS : ReportBase
	{
		//Zestawienie transakcji przeterminowanych lub ogolem PWGW
		public void A91()
		{
			raport_strona= true;
			raport_move= true;
			if (zbiorczy)
				raport_nazwa = "Transakcje przeterminowane";
			else
				raport_nazwa = "Transakcje ogółem PGW";
			raport_nazwa_rm1 = MiesiacRok(mcKal,rokKal);
			raport_nazwa_rm2 = "";
			raport_selekcja= true;
			RunAlgor("NAGLOWEK1",0);
			// The width is measured with the same font, size and style as the Draw call below, so
			// the centring matches what is printed.
			raport_dp2 = ToInt(LengthText(Kryteria,"Verdana",11,1));
			// Centres the criteria text on a midpoint of 140: half the measured width is
			// subtracted, so a width of 60 gives x = 110.
			x=140-raport_dp2/2.0;
			Draw("STR",Kryteria,"Verdana",11,1,0,0,0,x,29,0);
			x8="∞";
			//1234567890 123456789012345 12345678901234567890 123456789012345 12345678901 123456789 123456789 123456789 123 12345678901234567890 1234567890123456789 123456789 123456
			//Konto      Nazwa konta          Nr faktury     Data faktury    Termin platnosci Rok Mc Reje Nr velsavik. Kwota faktury Saldo przetermin. Dni zwłoki Opis Win. Oddz
			DruP("z01","Konto","Nazwa konta   ","Data" ,"Termin","Rok","Mc","Reje","Nr" ,"Kwota","Saldo" ,"Saldo" ,"Dni","Opis"               ,"Win.","Oddz");
			// Second header row completes the column titles started by z01.
			DruP("z02",""    ,"Nr faktury"     ,"faktury" ,"płatności",""  ,"" ,"str" ,"velsavik.","faktury",""     ,"przetermin.","zwłoki",""                  ,""  ,""   );
		}
		//wyzerowanie tablicy sum
		public void A92()
		{
			// Eight zeroed decimal totals, one slot per summed column.
			ts = Tabl(0.00m,0.00m,0.00m,0.00m,0.00m,0.00m,0.00m,0.00m);
		}
	}//end class
}//end namespace
