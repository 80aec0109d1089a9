/*
 * Sets the report's page and selection flags, runs the NAGLOWEK1 algorithm, then draws the header
 * of a Polish equipment-inventory sheet settlement: type and method fields, title with sheet
 * number and date, register, responsible person, place of use, optional extra text and two rows of
 * column captions.
 */
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpInw
{
    public partial class WPASNDRUROZ : ReportBase
    {

 public void A91()
    {

raport_strona = true;
raport_move  = true ;
raport_nazwa  = "" ;


raport_selekcja = true;
raport_nazwa_rm1 = "";
raport_nazwa_rm2 = "";
raport_data = false;
RunAlgor("NAGLOWEK1", 0 );
Draw("STR","Rodzaj inwentaryzacji:", "Verdana",9,0,0,0,0,250,14,0,1);
Draw("STR","Sposób inwentaryzacji:", "Verdana",9,0,0,0,0,250,19,0,1);
    // If TGr[10] or TGr[11] is empty, a dotted line is drawn in its place.
    if(!IsEmpty(TGr[10])){
Draw("STR",TGr[10],"Verdana",9,0,0,0,0,251,14,0,0);
} else {
Draw("STR","...............................","Verdana",9,0,0,0,0,251,14,0,0);
}
    if(!IsEmpty(TGr[11])){
Draw("STR", TGr[11],"Verdana",9,0,0,0,0,251,19,0,0);
} else {
Draw("STR","...............................","Verdana",9,0,0,0,0,251,19,0,0);
}


y = 5;
x = 10;
 // Example: when idfirm is not "PEC", the title is at 25 and the date at 30. The register line
 // moves to 35. For "PEC", one line holds both and the register stays at 30.
 if(idfirm != "PEC"){
Draw("STR",("ROZLICZENIE ARKUSZA SPISU WYPOSAŻENIA NR " + ToString(TGr[3])),"Verdana" ,10 ,1 ,0 ,0,0,60+x , 20+y   ,0);
y = y + 5;
Draw("STR",("DATA INWENTARYZACJI NA DZIEŃ " + TGr[2]),"Verdana" ,10 ,1 ,0 ,0,0,60+x , 20+y   ,0);
}
else
{
Draw("STR",("ROZLICZENIE ARKUSZA SPISU Z NATURY - WYPOSAŻENIE NR " + ToString(TGr[3]) + " NA DZIEŃ " + TGr[2]),"Verdana" ,10 ,1 ,0 ,0,0,60 , 20+y   ,0);
}
Draw("STR",("Rejestr: " + TGr[4]+ " - " +  TGr[5] ),"Verdana" ,10 ,0 ,0 ,0,0,60+x , 25+y   ,0);
 // An empty TGr[7] skips the responsible-person line and its 5-unit step, so the place-of-use line
 // moves up.
 if(!IsEmpty(TGr[7])){
Draw("STR",("Osoba odpowiedzialna: " + TGr[6]+ " - " +  TGr[7]),"Verdana" ,10 ,0 ,0 ,0,0,60 +x, 30+y   ,0);
y = y + 5;
}
Draw("STR",("Miejsce użytkowania: " + TGr[8]+ " - " +  TGr[9]),"Verdana" ,10 ,0 ,0 ,0,0,60 +x, 30+y   ,0);
 if(!IsEmpty(TGr[16])){
y = y + 5;
DrawY("STR",TGr[16],"Verdana" ,10 ,0 ,0 ,0,0,60 +x, 30+y   ,0,0,0,300);
LineMove(1,ToInt(yDraw));
}
LineMove(1,20);
// The second DruP row continues the captions of the first, column by column.
DruP("p01","Lp.","Numer inw.","Nazwa","J.m.","Cena","Ilość  ","Stan    ","Różnice","Różnice");
DruP("p02","   ","      ","     ","    ","    ","spisana","kartotek","ilość  ","wartość");
}
    }
}
