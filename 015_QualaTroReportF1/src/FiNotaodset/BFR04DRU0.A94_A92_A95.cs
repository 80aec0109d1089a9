/*
 * Builds page headers for two interest reports: A94 sets report flags, runs a header routine and
 * prints two caption rows for accrued interest; A95 does the same for sent interest notes; A92
 * prints three m01 lines.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodset
{
	public partial class BFR04DRU0 : ReportBase
{
	private dynamic c_kw2;

public void A94()

{
// The "as of" date is t1 moved 26 days forward, so day 1 becomes day 27.
dzien = (Convert.ToDateTime(t1)).AddDays(26);
raport_strona = true;
raport_move = true;
raport_nazwa = "Zestawienie odsetek";
raport_selekcja = true;
raport_nazwa_rm1 = "";
raport_nazwa_rm2 = "";
RunAlgor("NAGLOWEK0");
// That date line is drawn only when rodz_fakt is "S".
if (Convert.ToBoolean(rodz_fakt == "S"))
Draw("STR","odsetki naliczone na dzień " + Format(dzien, "dd.MM.yyyy") + " r.","Verdana",12,0,0,0,0,65,37,0);
LineMove(1,5);
DruP("p21","Lp.","Numer  ",c_kw1,"Data   ","Termin   ","Data   ","Dni ","Procent","Kwota  ");
DruP("p22","   ","faktury",c_kw2,"faktury","płatności","zapłaty","zwł.","odsetek","odsetek");
}//engine a94

public void A92()

{
DruP("m01");
DruP("m01",Linia1);
DruP("m01",Linia2);
}//engine a92

public void A95()

{
raport_strona = true;
raport_move = true;
raport_nazwa = "Zestawienie wysłanych odsetek";
raport_selekcja = true;
raport_nazwa_rm1 = "";
raport_nazwa_rm2 = "";
// An orientacja of 1 picks NAGLOWEK1, and any other value falls back to NAGLOWEK0.
if (Convert.ToBoolean(orientacja == 1))
RunAlgor("NAGLOWEK1");
else
RunAlgor("NAGLOWEK0");
LineMove(1,5);
DruP("w21","Numer","Nr    ","Nazwa           "," ","Kwota ","Kwota  ","Data   ","Data   ","Uwagi");
DruP("w22","noty ","kontr.","i adres odbiorcy"," ","faktur","odsetek","wysyłki","powrotu","     ");
}//engine a95
}//klasa txt
}
