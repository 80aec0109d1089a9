/*
 * Prints the opening of a Dekretacja report page: sets the report flags, runs NAGLOWEK0, centres
 * the invoice number and posting month, adds an invoice-details row for firm WPK, then prints the
 * column header for the posting lines.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.ZaMelvetec{
public partial class DEKRZAKUP:QualaTro.Algor.ReportBase {
public void A91() {
raport_strona = true;
raport_move = true;
raport_nazwa = "Dekretacja";
raport_selekcja = true;
raport_nazwa_rm1="";
raport_nazwa_rm2="";
RunAlgor("NAGLOWEK0", 0);
LineMove(1,13);
opis = "Nr faktury: "+T1[0];
// Centres the text across 210 units: a measured width of 50 gives x = (210 - 50)/2.0 = 80.
x = (210 - ToInt(LengthText(opis, "Verdana", 11, 1)))/2.0;
Draw("STR", opis, "Verdana", 11, 1, 0,0,0, x, 30, 0);
opis = "Rok i mc księgowania: "+MiesiacRok(ToInt(T1[1]), ToInt(T1[2]));
x = (210 - ToInt(LengthText(opis, "Verdana", 11, 1)))/2.0;
Draw("STR", opis, "Verdana", 11, 1, 0,0,0, x, 35, 0);
if (idfirm == "WPK") {
DruP(new string[]{"m01","Lp. fak.", "Data wpływu", "Data VAT", "NIP", "Data faktury", "Data sprzedaży", "Termin płatności"});
DruP("m03",T1[3], T1[4], T1[5], T1[6], T1[7], T1[8], T1[9]);
LineMove(1,5);
}
if (t!=null && (idfirm=="WPK")) Draw("STR", sd+" "+ndowo+"/"+ToString(T1[1])+"/"+ToString(T1[2]), "Verdana", 10, 1, 0, 0, 0, 200, 21, 0, 1);
// The p21 and p22 rows form one two-line header, so each column label is split across both rows.
DruP(new string[]{"p21","Lp.", "Konto      ", "Konto      ", "Kwota", "Opis", "Symbol", "Nr"});
DruP(new string[]{"p22","   ", "księgowe WN", "księgowe MA", "     ", "    ", " velsavik. ", "velsavik. "});
}
}}
