/*
 * Lays out a page of a compensation report. It sets the RTF template path and report flags, then
 * runs the header algorithm. On the first page it draws the address block, customer number and a
 * centred title, calls A71, and can fill an RTF template section. Every page ends with two rows of
 * column headings.
 */
namespace QualaTro.Report.F1.LorneTo
{
    using QualaTro.Algor;

  public partial class BFR03DRU : ReportBase
  {


    public void A91(){

sciezka = TPath[0] + "KOMPENSATA.RTF";


raport_strona = true;
raport_move = true;
raport_nazwa = "";                  
raport_nazwa_rm1 = "";               
raport_nazwa_rm2 = "";
raport_selekcja = true;
raport_wydruk = Kont[10];



RunAlgor("NAGLOWEK0");

n = NumerStrony();
kx = 0;
ky = 0;
w  = 0; 
// Only "DLL" and "DLP" shift the address block and set w; any other value keeps zero offsets.
if(koperty == "DLL"){
kx = -66;
ky = 33;
w  = 0; 
}
if(koperty == "DLP"){
kx = 94;
ky = 33;  
w  = 1; 
}
if(n == 1){



Draw("STR", Kont[0],"Verdana",10,1,0,0,0,kx+96,ky+30,0,w);
Draw("STR", Kont[1],"Verdana",10,1,0,0,0,kx+96,ky+34,0,w);
// An empty Kont[1] pulls the next two lines up 4 so no gap is left.
if(IsEmpty(Kont[1])){
h = 4;
} else {
h = 0;
}
Draw("STR", Kont[3] + " " + Kont[4],"Verdana",10,1,0,0,0,kx+96,(38-h)+ky,0,w);
Draw("STR", Kont[5],"Verdana",10,1,0,0,0,kx+96,(42-h)+ky,0,w);

Draw("STR","Nr klienta " + ToString(Kont[6]),"Verdana",10,1,0,0,128,10,35,0);

opis = "Kompensata nr " + Kont[7];
// Centres the title on a 210 width; text 50 wide gives y = 80.
y = (210-ToInt(LengthText(this,opis,"Verdana",13,0)))/2d;
Draw("STR",opis,"Verdana",13,0,0,0,128,y,ky+60,0);


  if(n == 1) { LineMove(1,ky+35);
                              abcNADRUK = "A";
                               A71();
           // The template part between the two markers built from Kont[9] is streamed only when
           // druk1 is false.
           if(druk1 ==false){
           RtfToSpoolStream(sciezka, "RTF1", "##KOMPENSATA1" + ToString(Kont[9]), "##KOMPENSATA2" + ToString(Kont[9]));

           Param("RTF1_POLA","<<data>>","<<telefon>>","<<uwagi>>");
           Param("RTF1_WART",Format(Kont[10],"dd.MM.yyyy"),"",Kont[11]);

           Draw("RTF", 10,  0, 180, 0, "RTF1", "RTF1_POLA", "RTF1_WART");
   LineMove(1,10);


                         } } }

     else { LineMove(1,30);  }
  // Only the heading wording depends on idfirm.
  if(idfirm == "CHM"){
  DruP("p01","","Numer  ","Data   ","Termin   ","Kompensowana    ","Kompensowana    ");
  DruP("p02","","faktury","faktury","płatności","kwota należności","kwota zobowiązań");
} else {
DruP("p01","","Numer  ","Data   ","Termin   ","Kwota     ","Kwota     ");
  DruP("p02","","faktury","faktury","płatności","należności","zobowiązań");  }


    }

  }
}
