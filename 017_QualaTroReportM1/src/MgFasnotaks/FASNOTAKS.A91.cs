/*
 * Draws a report header: an optional logo, a centred title with the copy marker, a place-and-date
 * line, issuer, buyer and recipient blocks, and two rows of the p21/p22 table. Lines are written
 * through DruP into "n01" and spaced with LineMove; the issuer comes from TKlient when TKlient[48]
 * is set, otherwise from TFirma.
 */
using System;using System.Collections.Generic;using System.IO;using System.Linq;
using System.Text;using System.Drawing;


namespace QualaTro.Report.M1.MgFasnotaks {
   public partial class FASNOTAKS :  QualaTro.Algor.ReportBase {
public void A91() {
// The logo is drawn only on the "ORYGINAŁ" copy, and only when TKlient[82] is not empty.
if(orgkop=="ORYGINAŁ") {
if(!IsEmpty(TKlient[82])) {
Draw("EMF",TKlient[82],TKlient[83],TKlient[84],TKlient[85],"LogoEMF");
}
}
p21C = Tabl(new string[]{"210;210;210","210;210;210","210;210;210"});
p22C = Tabl(new string[]{"210;210;210","210;210;210","210;210;210"});
opis = tytRaport+TKlient[2];
// Centres the title within 210 units: a measured width of 90 gives y = (210-90)/2 = 60.
y = (210-ToInt( LengthText(opis,"Verdana",11,1)))/2.0;
Draw("STR",opis,"Verdana",11,1,0,0,0,y,25,0);
Draw("ORG",orgkop,"Verdana",11,1,0,0,255,180,20,0);LineMove(3,"n01") ;
if(TKlient[48]) {
Draw("STR",TKlient[80]+", dnia "+TKlient[3],"Verdana",10,0,0,0,0,210,10,0,1);
LineMove(3,"n01") ;
DruP("n01","Wystawca:",TKlient[49]);DruP("n01","   ",TKlient[52]);DruP("n01","   ",TKlient[53]);
} else {
Draw("STR",TFirma[6]+", dnia "+TKlient[3],"Verdana",10,0,0,0,0,210,10,0,1);
LineMove(3,"n01") ;
DruP("n01","Wystawca:",TFirma[0]);DruP("n01","   ",TFirma[1]);
if(!IsEmpty(TFirma[2])) DruP("n01","   ",TFirma[2]);
DruP("n01","   ",TFirma[4]+" "+TFirma[3]);
if(idfirm=="PRIVANIA" || idfirm=="DALROZA") DruP("n01","   ",TFirma[5]);
}
LineMove(3,"n01") ;
// A filled TKlient[14] prints the buyer plus a separate recipient; otherwise the buyer fields are
// printed under "Odbiorca:".
if(!IsEmpty(TKlient[14])) {
DruP("n01","Nabywca:",TKlient[9]);
if(!IsEmpty(TKlient[10])) {
DruP("n01","    ",TKlient[10]);
}
if(!IsEmpty(TKlient[11])) {
DruP("n01","    ",TKlient[11]);
}
DruP("n01","    ",TKlient[13]+" "+TKlient[12]);
if(idfirm=="PRIVANIA" || idfirm=="DALROZA") DruP("n01","   ",TKlient[7]);
LineMove(1,"n01") ;
DruP("n01","Odbiorca:",TKlient[14]);
if(!IsEmpty(TKlient[15])) {
DruP("n01","    ",TKlient[15]);
}
if(!IsEmpty(TKlient[16])) {
DruP("n01","    ",TKlient[16]);
}
DruP("n01","    ",TKlient[18]+" "+TKlient[17]);
} else {
DruP("n01","Odbiorca:",TKlient[9]);
if(!IsEmpty(TKlient[10])) {
DruP("n01","    ",TKlient[10]);
}
if(!IsEmpty(TKlient[11])) {
DruP("n01","    ",TKlient[11]);
}
DruP("n01","    ",TKlient[13]+" "+TKlient[12]);
if(idfirm=="PRIVANIA" || idfirm=="DALROZA") DruP("n01","   ",TKlient[7]);
}
LineMove(3,"n01") ;
DruP("p21","OBCIĄŻYLIŚMY","TYTUŁ","UZNALIŚMY");
DruP("p22","KWOTĄ","","KWOTĘ");
} //  A91  
}
}
