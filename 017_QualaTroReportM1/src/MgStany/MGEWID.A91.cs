/*
 * Fills the report's flags and title fields, including two month-year labels, runs the NAGLOWEK1
 * step, then writes the p21, a01 and d21 column header rows.
 */
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany
{
	public partial class MGEWID : ReportBase
	{
		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa="Ewidencja ilościowo - wartościowa";
			raport_nazwa_rm1=MiesiacRok(mcKala,rokKala);
			raport_nazwa_rm2=MiesiacRok(mcKalb,rokKalb);
			raport_selekcja=true;
			RunAlgor("NAGLOWEK1",0);
			// selekcja is cleared only after RunAlgor, so that call still sees its earlier value.
			selekcja=false;
			DruP("p21","Mg","Indeks","Jm","Cena","","","O","               ","","               ","","               ","");
			LineMove(-1,"p21");
			DruP("a01","  ","      ","  ","    ","",""," ","Przychód","","Rozchód","","Stan","");
			DruP("d21","","Data","Dowód","Numer","Lp","Konto/Cena_zc","","Ilość","Wartość","Ilość","Wartość","Ilość","Wartość");
		}
	}
}
