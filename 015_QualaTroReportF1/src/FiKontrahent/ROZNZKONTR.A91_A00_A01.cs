/*
 * Builds the overdue-liabilities report per contractor. A00 sets which columns show, runs the
 * selection algorithm (step 90) and the header (step 91), resets the running total t2 and sorts
 * t1. A01 prints each record as one row and adds it into t2. A91 sets the report flags and the
 * month-year title, then prints the column captions.
 */
using System.Drawing.Printing;
using QualaTro.Algor;
namespace QualaTro.Report.F1.FiKontrahent
{
public partial class ROZNZKONTR : ReportBase
	{
	public void A91()
		{
		raport_strona       = true;
		raport_move         = true;
		this.raport_nazwa        = "Zobowiązania przeterminowane";          
		raport_selekcja     = true;
		this.raport_nazwa_rm1    = MiesiacRok(mcKal,rokKal);
		this.raport_nazwa_rm2    = "";
		this.RunAlgor ("NAGLOWEK0", 0);
		// Rows p21 and p22 stack into two-line captions, such as "Kwota"/"faktur".
		DruP("p21","NIP","Nr kontr","Kontrahent","Kwota ","Zapłaty ","Pozostało     ","Saldo");       
		DruP("p22","","","","faktur","        ","do zapłaty","należności");       


		return;
		}	// koniec A91

	public void A00()	// Funkcja główna
		{
	selekcja = true;
	this.ColumnHide("p00", "Nip",true);
	this.ColumnHide("p01", "Nr kontr",false);
	this.ColumnHide("p02", "Kontrahent",true);
	this.ColumnHide("p03", "Kwota faktur",true);
	this.ColumnHide("p04", "Zapłaty",true);
	this.ColumnHide("p05", "Pozostało do zapłaty",true);
	this.ColumnHide("p06", "Saldo należności",true);
	this.RunAlgor (this.raportShort, 90);	// wstępne opracowanie selekcji
	this.Header (raportShort, 91);
	// t2 must be reset here, since A01 keeps adding each row into it.
	t2        = Tabl(            "",    "",         0,      0,       0,      "");
	naz_kon   = "";
	kolor     = true;
	this. TOrder = Tabl(0);
	this. TKumul = Tabl(0);
	((dynamic)this).SqlSorti("t1", this.TOrder, this.TKumul);
	}    
	// koniec A00
           
	public void A01()	// motyw dodatkowy wydruku
		{
		// Remaining amount is t1[2]-t1[3], so 1000 invoiced minus 400 paid prints 600.
		DruP("p01",t1[0],t1[5],t1[1],t1[2],t1[3],t1[2]-t1[3],t1[4]);	// Wydruk Nip,Nr kontr,Nazwa,kwota faktur,zapłaty,pozostało,saldo
		t2 = ((dynamic)this).TablSum(t2, t1);
		}	// koniec A01
	}          //Class
//====================================
}
