/*
 * Draws a printed report header. Company name and address lines from a view query go on the left,
 * an optional place/date/time block and page number go on the right, and the centred report title
 * and optional subtitle lines follow. A00 reads the company row once and counts drawn extra name
 * lines in lpn, which later enlarges the line move. poz_nag tracks the vertical position,
 * advancing 4 per line and resetting to 8 for the right column.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.A1.Anaglowek {
	public class NAGLOWEK4 : AlgorBase {
		public void A00() {
			var trimmedVersion = ReadView(":trimmedVersion");
			string extended = "";
			// Falls back to an empty suffix when the view returns nothing or a null first value.
			if (trimmedVersion.Length!=0 && (string)trimmedVersion[0]!=null)
					extended = (string)trimmedVersion[0];


			SqlSetCommand("SELECT nazwa1,nazwa2,nazwa3,miejsce,adres,numer,naznip,miejsdata,godzmin,miejsc FROM iksys.v_firma_naglowek ",0);
			SqlOpenQuery(77);
			TFIRMA = (object[])ReadSelect(77);
			lpn = 0;
		 Draw("STR","Zintegrowany System Zarządzania <eden> " + extended,"Verdana",7,0,207,207,207,110,5,0);
				 // Naglowek
		 poz_nag = 8;
		 // Naglowek1
		 Draw("STR",TFIRMA[0],"Verdana",10,1,0,0,0,10,poz_nag,0);
		 poz_nag = poz_nag+4;
		 // Naglowek2
		 if (!IsEmpty(TFIRMA[1])) {
			 Draw("STR",TFIRMA[1],"Verdana",10,1,0,0,0,10,poz_nag,0);
			 poz_nag = poz_nag+4;
			 lpn = lpn+1;
		 }
		 // Naglowek3
		 if (!IsEmpty(TFIRMA[2])) {
			 Draw("STR",TFIRMA[2],"Verdana",10,1,0,0,0,10,poz_nag,0);
			 poz_nag = poz_nag+4;
			 lpn = lpn+1;
		 }
		 Draw("STR",TFIRMA[3],"Verdana",10,0,0,0,0,10,poz_nag,0);
		 poz_nag = poz_nag+4;
		 Draw("STR",TFIRMA[4]+" "+TFIRMA[5],"Verdana",10,0,0,0,0,10,poz_nag,0);
		 poz_nag = poz_nag+4;
		 Draw("STR",TFIRMA[6],"Verdana",10,0,0,0,0,10,poz_nag,0);
		 raport_miejsce_data = TFIRMA[7];
		 // Resets to the top so the date, time and page number stack as a right-hand column at x
		 // 280.
		 poz_nag = 8;
		 // Yields true when the report name, or a placeholder for null, fully matches the
		 // DRUKDATARAPORT parameter pattern; a match turns the date block off.
		 SqlSetCommand(" SELECT coalesce(:_rap ::text,'<><>')~('^('||coalesce(iksys.parametry('DRUKDATARAPORT'::text),'')||')$') ",0);
		 SqlAddParameterT<string>("_rap",raport);
		 SqlOpenQuery(71);
		 DD = (object[])ReadSelect(71);
		 if (DD[0]) raport_data = false;
		 if (!(raport_data == false)) {
			 raport_miejsce_data = TFIRMA[9]+", dn. "+DataNowS("dd.MM.yyyy")+" r.";
			 Draw("STR",raport_miejsce_data,"Verdana",10,0,0,0,0,280,poz_nag,0,1);
			 poz_nag = poz_nag+4;
			 // data/czas wydruku
			 Draw("STR",DateTime.Now.ToString("HH:mm"),"Verdana",10,0,0,0,0,280,poz_nag,0,1);
			 poz_nag = poz_nag+4;
		 }
		 if (!IsEmpty(raport_strona) && raport_strona) {
			 Draw("NRS","Strona + | Strona +/ *","Verdana",10,0,0,0,0,280,poz_nag,0,1);
		 }
		 if (!IsEmpty(raport_move) && raport_move) {
			 // Each optional name line drawn above adds one to this move.
			 LineMove(1,22+lpn);
		 }
		 LineMove(1,20);
		 raport_dp2 = ToInt(LengthText(raport_nazwa,"Verdana",11,1));
		 // Centres the title on x 140: a title 60 wide starts at 110.
		 x = 140-raport_dp2/2.0;
		 Draw("STR",raport_nazwa,"Verdana",11,1,0,0,0,x,30,0);
		 zakres = "";
		 if (!IsEmpty(raport_nazwa_rm1)) {
			 zakres = raport_nazwa_rm1;
			 raport_dp2 = ToInt(LengthText(zakres,"Verdana",10,1));
			 x = 140-raport_dp2/2.0;
			 Draw("STR",zakres,"Verdana",10,1,0,0,0,x,37,0);
		 }
		 if (!IsEmpty(raport_nazwa_rm2)) {
			 zakres = raport_nazwa_rm2;
			 raport_dp2 = ToInt(LengthText(zakres,"Verdana",10,1));
			 x = 5;
			 Draw("STR",zakres,"Verdana",10,1,0,0,0,x,45,0);
		 }
		 if (!IsEmpty(raport_selekcja) && raport_selekcja) {
			 if (IsVar("selekcja")) {
				 // DruSel runs only when a variable named selekcja exists and converts to true.
				 if (ToBool(selekcja)) DruSel();
			 }
		 }
	}
	}
}
