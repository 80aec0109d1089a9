/*
 * Lays out a blank purchase correction note by calling Draw with fixed positions. After RunAlgor
 * produces the header, it draws the title and date fill-ins, the seller and buyer labels, the
 * company details from TFirma, the was and should-be correction blocks and two signature areas.
 * The shared fields kx, kx2, ky and w are set here from koperty before the seller label uses kx
 * and ky.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup
{
	public partial class RAPORTA5:ReportBase
	{
		public void A91()
		{
			// 91 - nota korygujaca zakup udzielony
			RunAlgor ("NAGLOWEK0", 0);
			Draw("ORG","Oryginał|Kopia","Arial",14,2,0,0,255,160,20,0);
		 
			Draw("STR","Nota korygująca nr ......................", "Arial", 15, 1, 0, 0, 0, 65, 22, 0);
			Draw("STR","z dnia ......................", "Arial", 14, 1, 0, 0, 0, 100, 30, 0);
		 
			// Szablon
			Draw("STR","Dotyczy faktury nr:                                          z dnia ...................... ", "Arial", 14, 2, 0, 0, 0, 45, 37, 0);
		 
			Draw("STR","Data sprzedaży: ......................", "Arial", 14, 2, 0, 0, 0, 125, 44, 0);
		 
		 
		 
		 
			// The offsets are reset on every call, so a koperty value other than "DLL" or "DLP"
			// leaves the seller label at its default place.
			kx=0;
			kx2=0;
			ky=0;
			w=0;
		 
			if (ToString(koperty)=="DLL")
			{
				kx = 0;
				ky = 0;
				w = 0;
			}
		 
			if (ToString(koperty)=="DLP")
			{
				// With "DLP" the seller label moves right to x = 20 + 120 = 140, while y stays 50.
				kx = 120;
				kx2 = 160;
				ky = 0;
				w = 1;

			}
		 
		 
		 
			Draw("STR","SPRZEDAWCA","Arial",13,1,0,0,0,20+kx,50+ky,0);
			// The buyer label is not shifted by kx or ky.
			Draw("STR","NABYWCA","Arial",13,1,0,0,0,20,94,0);
		 
		 
			Draw("STR",TFirma[0],"Arial",11,0,0,0,0,25,101,0);
			Draw("STR",TFirma[1],"Arial",11,0,0,0,0,25,106,0);
			// When TFirma[15] is non-empty it takes the line at y=111, and the address lines move
			// down to 115, 120 and 125 instead of 111, 116 and 122.
			if (!IsEmpty(TFirma[15]))
			{
		 
				Draw("STR",TFirma[15],"Arial",11,0,0,0,0,25,111,0);
				Draw("STR",TFirma[2],"Arial",11,0,0,0,0,25,115,0);
				Draw("STR",TFirma[3]+" "+TFirma[4],"Arial",11,0,0,0,0,25,120,0);
				Draw("STR",TFirma[5],"Arial",11,0,0,0,0,25,125,0);
		 
			}else
			{
				Draw("STR",TFirma[2],"Arial",11,0,0,0,0,25,111,0);
				Draw("STR",TFirma[3]+" "+TFirma[4],"Arial",11,0,0,0,0,25,116,0);
				Draw("STR",TFirma[5],"Arial",11,0,0,0,0,25,122,0);
			}
		 
			Draw("STR","Dotyczy:",  "Arial", 12, 2, 0, 0, 0, 25, 130, 0);
			// Each of the two correction blocks gets four dotted lines to fill in by hand.
			Draw("STR","Było:",  "Arial", 12, 2, 0, 0, 0, 25, 140, 0);
			Draw("STR",".............................................","Arial",11,0,0,0,0,40,140,0);
			Draw("STR",".............................................","Arial",11,0,0,0,0,40,145,0);
			Draw("STR",".............................................","Arial",11,0,0,0,0,40,151,0);
			Draw("STR",".............................................","Arial",11,0,0,0,0,40,157,0);
			Draw("STR","Powinno być:",  "Arial", 12, 2, 0, 0, 0, 35, 165, 0);
			Draw("STR",".............................................","Arial",11,0,0,0,0,65,165,0);
			Draw("STR",".............................................","Arial",11,0,0,0,0,65,170,0);
			Draw("STR",".............................................","Arial",11,0,0,0,0,65,176,0);
			Draw("STR",".............................................","Arial",11,0,0,0,0,65,181,0);
		 
			// Two signature areas sit side by side at y=220: the left one for the note's issuer
			// and the right one for the invoice's issuer.
			Draw("STR","...................................................","Arial",11,0,0,0,0,20,220,0);
			Draw("STR","Imię i nazwisko oraz podpis","Arial",8,0,0,0,0,30,225,0);
			Draw("STR","osoby wystawiającej notę korygującą","Arial",8,0,0,0,0,23,230,0);
		 
			Draw("STR","......................................................","Arial",11,0,0,0,0,125,220,0);
			Draw("STR","Imię i nazwisko oraz podpis osoby wystawiąjącej fakturę,","Arial",8,0,0,0,0,117,225,0);
		 
			Draw("STR","wyrażającej zgodę na dokonanie korekty","Arial",8,0,0,0,0,128,230,0);
		 
		 
		 
		}
	}
}
