/*
 * Builds the header block of a report page and the caption row of its item table, using the values
 * in TP and T. Labels and the page number are drawn first. Three row styles are then set and the
 * project rows printed, each choosing p03 or p04 by whether a machine value is present. The block
 * ends with a bar element, a one-line move on p01 and the caption row.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.ProdukcjaRap {
public partial class BPRO01ZC1_OUT:ReportBase {
public void A91() {Draw(new object[]{"ORG","Oryginał|Kopia","Arial",11,1,0,0,255,255,5,0,1});
Draw(new object[]{"NRS","Strona + | Strona +/ *","Verdana",10,0,0,0,0,297,5,0,1});
// Each of the three row styles gets eighteen identical entries and is set before any row below
// names it.
p03C = Tabl(new object[]{"240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240"});
p04C = Tabl(new object[]{"240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240"});
p05C = Tabl(new object[]{"240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240"});
// TP is read out of index order here: 6, then 1 to 5, while 7 and 8 only fill the machine cells.
DruP("p05","Nazwa projektu","",TP[6],"","","","","","","","","","","","","","","");
DruP("p05","Prowadzący projekt","",TP[1],"","","","","","","","","","","","","","","");
DruP("p05","Wystawił zamówienie","",TP[2],"","","","","","","","","","","","","","","");
// With TP[7] non-empty, the card row uses p04 and carries "Maszyna 1" and TP[7]; when it is empty,
// p03 leaves those cells blank but keeps the same trailing label.
if (!IsEmpty(TP[7]))DruP("p04","Nr karty","",TP[3],"","","","","","","","Maszyna 1",TP[7],"Listę cięcia odebrał:","","","","","");
else DruP("p03","Nr karty","",TP[3],"","","","","","","","","","Listę cięcia odebrał:","","","","","");
if (!IsEmpty(TP[8]))DruP("p04","Data i numer listy","",TP[4],"","","","","","","","Maszyna 2",TP[8],"Data cięcia listy:","","","","","");
else DruP("p03","Data i numer listy","",TP[4],"","","","","","","","","","Data cięcia listy:","","","","","");
DruP("p05","Uwagi","",TP[5],"","","","","","","","","","","","","","","");
// The bar element's text is a slash followed by T[0].
Draw("BAR","0039","/"+T[0].ToString() ,248,10,60,18);
LineMove(1,"p01");
p01C = Tabl(new object[]{"240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240","240;240;240"});
// The caption row lists eighteen column names after the p01 style.
DruP(new[]{"p01","LP.","Numer AB","Nr klienta","Nazwa detalu","Koszyk","Il. sztuk","Fi","X","Y","Z","Materiał","Obróbka","Symbol","Waga","C","K","OC","SZ"});
}
}}
