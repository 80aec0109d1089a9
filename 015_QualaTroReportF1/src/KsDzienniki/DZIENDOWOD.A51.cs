/*
 * Draws a report page header: a system title, company lines from TFirma, the report title with
 * month and year, a page-number field, then the optional selection block and the two-line column
 * heading.
 */
using System.Data.SqlClient;

using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDzienniki
{
    public partial class DZIENDOWOD: ReportBase
    {
   public void A51()
   {
//л70
Draw(	"STR",
	"Zintegrowany System Zarządzania <eden>",
	"Verdana",	7,	0,	207,207,207,85,5,0);

Draw(	"STR",
	TFirma[0],	
	"Verdana",	10,1,0,0,0,5,5,0);
//л20
Draw(	"STR",
	TFirma[1],	
	"Verdana",	10,1,0,0,0,5,9,0);
//л22
Draw(	"STR",
	TFirma[2],	
	"Verdana",	10,0,0,0,0,5,13,0);
//л24
Draw(	"STR",
	TFirma[3],	
	"Verdana",	10,0,0,0,0,5,17,0);
//л27
Draw( 	"STR","Dziennik dowodów",
	"Verdana",	13,1,0,0,0,85,16,0);
//л29	
	
Draw(	"STR",
	"m-c  "
	+MiesiacRok(mcKala,rokKala),

	"Verdana",	10,1,0,0,0,87,22,0
		
	);
//л31
Draw(	"STR",
	TFirma[8],	
	"Verdana",	10,1,0,0,0,160,5,0);
Draw(	"STR",
	TFirma[7],	
	"Verdana",	10,0,0,0,0,200,10,0);
//л31 
Draw(	"NRS",
	
"Strona + | Strona +/ *"

	,"Verdana",	11,1,0,0,0,165,15,0
	);
LineMove(1,20);
	if(selekcja)
	DruSel();
	
// The p31 row prints beg_rap with wn_k and ma_k before beg_rap is overwritten, so any later p31
// row shows the carry-over label instead.
DruP("p31","","","","","",beg_rap,"","","","","","","","","",wn_k,ma_k);
	beg_rap="z przeniesienia";
DruP("p21","Lp","Data","Rap","Nr","","","Poz","Nr dowodu","# Opis","Data","S","K","Os.","","_____________Kwota","");
DruP("p22","","dziennika   ","","","Sd","Nr","Lp ","","","Konto","","","","O","Wn","Ma");
   }
    }
}
