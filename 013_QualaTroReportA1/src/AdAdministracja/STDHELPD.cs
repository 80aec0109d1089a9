/*
 * Renders a fixed page of keyboard shortcuts as plain text. A00 sets the report up: it runs A91
 * while selekcja is true to set the header flags and title, registers header and footer, and loads
 * a single-row query as the ordering and accumulation table. A01 then draws the shortcut lines at
 * fixed positions.
 */
using QualaTro.Algor;

namespace QualaTro.Report.A1.AdAdministracja
{
	public class STDHELPD : ReportBase
	{
		#pragma warning disable 162
public void A00()
{
raport="STDHELPD";
// selekcja is true only while A91 runs and is reset right after, so the flag covers just that
// call.
selekcja=true;
A91();
selekcja=false;
Header(raport, 91);
Footer(raport, 92);
// One row, so A01 draws the list once (not once per row of whatever query last filled table 0).
SqlSetCommand(" SELECT 1 ");
SqlOpenQuery(0);
// TOrder and TKumul both refer to the same one-row table 0, which is passed to SqlSorti under the
// name "t".
TOrder=Tabl(0);
TKumul=Tabl(0);
SqlSorti("t", TOrder, TKumul);
}

public void A01()
{
// Rows start at x=40 and each Draw adds 10, so the 16 lines sit at 40 through 190 and x ends at
// 200.
x=40;
Draw("STR", "F2 -  wejście w edycję rekordu/pola", "Verdana", 12, 0, 0, 0, 0, 10, x, 0);x=x+10;
Draw("STR", "F3 -  przepisanie wybranego rekordu ze specyfikacji (ze słowników)", "Verdana", 12, 0, 0, 0, 0, 10, x, 0);x=x+10;
Draw("STR", "F4 -  rozwinięcie pola słownikowego (np kalendarza, comba)", "Verdana", 12, 0, 0, 0, 0, 10, x, 0);x=x+10;
Draw("STR", "F5 -  przejście do pól na makiecie", "Verdana", 12, 0, 0, 0, 0, 10, x, 0);x=x+10;
Draw("STR", "F8 -  usunięcie rekordu", "Verdana", 12, 0, 0, 0, 0, 10, x, 0);x=x+10;
Draw("STR", "F9 -  okno selekcji", "Verdana", 12, 0, 0, 0, 0, 10, x, 0);x=x+10;
Draw("STR", "F10 -  anulowanie wprowadzonych zmian ", "Verdana", 12, 0, 0, 0, 0, 10, x, 0);x=x+10;
Draw("STR", "F11 -  przepisanie do aktualnego pola wartości z poprzednio edytowanego rekordu ", "Verdana", 12, 0, 0, 0, 0, 10, x, 0);x=x+10;
Draw("STR", "F12 -  zapis wprowadzonych zmian", "Verdana", 12, 0, 0, 0, 0, 10, x, 0);x=x+10;
Draw("STR", "+, ENTER -  dodanie nowego rekordu", "Verdana", 12, 0, 0, 0, 0, 10, x, 0);x=x+10;
Draw("STR", "ENTER, Tab -  przejście do kolejnego pola na wybranym rekordzie", "Verdana", 12, 0, 0, 0, 0, 10, x, 0);x=x+10;
Draw("STR", "ESC -  zamknięcie specyfikacji", "Verdana", 12, 0, 0, 0, 0, 10, x, 0);x=x+10;
Draw("STR", "Page Up -  przejście do pierwszego rekordu w gridzie", "Verdana", 12, 0, 0, 0, 0, 10, x, 0);x=x+10;
Draw("STR", "Page Down -  przejście do ostatniego rekordu w gridzie", "Verdana", 12, 0, 0, 0, 0, 10, x, 0);x=x+10;
Draw("STR", "Kursory -  poruszanie się po gridzie", "Verdana", 12, 0, 0, 0, 0, 10, x, 0);x=x+10;
Draw("STR", "Spacja -  zamknięcie komunikatu", "Verdana", 12, 0, 0, 0, 0, 10, x, 0);x=x+10;

}


public void A91()
{
raport_strona=true;
raport_move=true;
raport_nazwa="Skróty klawiszowe";
raport_selekcja=true;
raport_nazwa_rm1="";
raport_nazwa_rm2="";
// The flags and title are assigned first, so they are already in place when NAGLOWEK0 runs.
RunAlgor("NAGLOWEK0", 0);

}

		#pragma warning restore 162
		public override void Init()
		{
		}
	}
}
