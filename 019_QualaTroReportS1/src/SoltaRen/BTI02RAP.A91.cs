/*
 * Prints the header of an inventory sheet for fixed assets. It sets the report flags, runs
 * NAGLOWEK0, draws two labelled fields, prints the title, the date and the optional lines from
 * Dane, then the committee from TGr, the start and end times, and the column headings.
 */
namespace QualaTro.Report.S1.SoltaRen
{
    using System.Drawing.Imaging;
    using QualaTro.Algor;
    public partial class BTI02RAP : ReportBase
    {
        public void A91()
        { raport_strona = true; raport_move = true; raport_nazwa = ""; raport_nazwa_rm1 = ""; raport_nazwa_rm2 = ""; raport_selekcja = true; raport_data = false; RunAlgor("NAGLOWEK0", 0);
// #NAGLOWEK0 Nagłówek
Draw("STR","Rodzaj inwentaryzacji:","Verdana",9,0,0,0,0,160,14,0,1);
Draw("STR","Sposób przeprowadzenia:","Verdana",9,0,0,0,0,160,19,0,1);
// An empty TGr[8] or TGr[9] prints a dotted line, so the field can be filled in by hand.
if (!IsEmpty(TGr[8]))  Draw("STR",TGr[8] ,"Verdana",9,0,0,0,0,161,14,0,0);
else Draw("STR","..............................." ,"Verdana",9,0,0,0,0,161,14,0,0);
if (!IsEmpty(TGr[9]))  Draw("STR",TGr[9] ,"Verdana",9,0,0,0,0,161,19,0,0);
else Draw("STR","..............................." ,"Verdana",9,0,0,0,0,161,19,0,0);
LineMove(-1, 3);
opis="ARKUSZ INWENTARYZACYJNY ŚRODKI TRWAŁE NR ";
opis= opis + Dane[0];
DruP("p05","",  "",  "",opis , "","","","",""); 
opis="Data inwentaryzacji  ";
opis= opis + Dane[1];
DruP("p05","",  "",  "",opis , "","","","",""); 
// Dane[2] and Dane[3] print only when they are non-empty.
if (!IsEmpty(Dane[2]))  
DruP("p05","",  "",  "",Dane[2] , "","","","",""); 
if (!IsEmpty(Dane[3]))  
DruP("p05","",  "",  "",Dane[3] , "","","","",""); 

if (idfirm != "PEC")
DruP("p04","","Skład komisji inwentaryzacyjnej/ zespołu spisowego","","","Imię i nazwisko osoby materialnie odpowiedzialnej","","","");
else
DruP("p04","","Skład Zespołu Spisowego","","","Imię i nazwisko osoby materialnie odpowiedzialnej","","","");
// TGr[7] takes Dane[6] only when both TGr[13] and TGr[7] are empty; this writes into TGr, so later
// reads see the new value.
if (IsEmpty(TGr[13]) && IsEmpty(TGr[7]))
TGr[7] = Dane[6];
DruP("p04","","Przewodniczący",TGr[3],"",TGr[7],"","","");
DruP("p04","","Członkowie\t",TGr[4],"","Inne osoby obecne przy spisie: ","","","");
DruP("p04","","\t\t\t",TGr[5] ,"",TGr[10],"","","");
DruP("p04","","\t\t\t",TGr[6] ,"",TGr[11],"",""," ");

DruP("p05","", "","Spis rozpoczęto: " + TGr[1],"","Spis zakończono: " + TGr[2],"","","");
LineMove(1,2);
// The column headings come last, after LineMove(1,2).
DruP("p01","Lp.", "Numer inw.",  "Nazwa",  "Dział",  "Rodz.",  "KŚT",  "Spisano",  "Uwagi");
}
}
}
