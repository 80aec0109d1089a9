/*
 * Sets the report flags and name, runs NAGLOWEK0, then emits the p05, p21 and p22 lines and, if
 * konto_str is non-empty, an e02 line.
 */
using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Report.F1.KsZlAnalityka3
{
public partial class xxxxANALKONTZL3 : ReportBase {
				public void A91() {
					raport_strona = true;
					raport_move = true;
					raport_nazwa = "Analityka kont";
					raport_nazwa_rm1 = nazwa_rm1;
					raport_nazwa_rm2 = nazwa_rm2;
					raport_selekcja = true;
					RunAlgor("NAGLOWEK0", 0);
					DruP("p05",beg_rap,"","","","","","","","","","","","","","P+M",wn_k,ma_k);
					// Assigned after p05 is emitted, so the first call prints the incoming beg_rap
					// and any later call prints this text.
					beg_rap="z przeniesienia";
					DruP("p21","Konto","","","","","","Nazwa konta","","","","","","","","O","Kwota","zł");
					DruP("p22","","Data    Tp","_  Rap","Nr","Poz","Sd","Nr","Lp","Data VAT","Nr dowodu","Opis","K","S","Os.","","Wn","Ma");
					if(konto_str != "") {
					  // dru sends e02 through DruP; otherwise the same arguments go to DruY.
					  if(dru) {
					    DruP("e02",konto_str,"","","...","",nazwa_str,"","","","","","","","","...","","");
					    return;
					  }
					  DruY("e02",konto_str,"","","...","",nazwa_str,"","","","","","","","","...","","");
					}
				}}}
