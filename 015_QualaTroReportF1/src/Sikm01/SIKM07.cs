/*
 * Produces a report listing shipments with their client, project, linked document and value, and
 * prints per-shipment subtotals and a grand total. A90 fetches the company header row and opens
 * the filtered, sorted shipment query in slot 0, and A91 sets up the page header. A00 resets the
 * sums, runs both of these and sets up sorting over the rows. A01 prints each row and adds its
 * value to both sums, and A02 and A03 print the subtotal and the grand total from those sums.
 */
#pragma warning disable 0219
#pragma warning disable 0267

using QualaTro.Algor;
using System.Linq.Expressions;


namespace QualaTro.Report.F1.Sikm01
{
	public partial class SIKM07 : ReportBase
	{
		public void A90()
		{
			// Zakres danych na raport
			SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);

			SqlOpenQuery(0);
			TFirma=(object[])ReadSelect(0);

			// Column 7 wraps war[3] in coalesce so rows with no value add 0 to the sums. Padding
			// to ten digits makes text order match number order, so 9 becomes "0000000009" and
			// sorts before "0000000010".
			s1="\r\n            \tselect lpad(numer::text,10,'0'),numer,datawys,skrot,opis,proj,dok,coalesce(war[3],0),nr_wys\r\n            \tfrom (\r\n            \t\tselect w.datawys,w.numer,k.skrot,w.opis,produkcja.projekt_numer(d.id_projekt::bigint) as proj,\r\n            \t\t( select mg.faktura_velsavik_sumy(d.id) as x )  as  war,\r\n            \t\ttypdo||'/'||d.numer||'/'||d.rok_kal||'/'||d.mc_kal as dok,w.numer||'/'||w.rok_kal as nr_wys\r\n            \t\tfrom produkcja.wysylka w\r\n            \t\tleft join kontr_perso kp  on kp.id=w.id_kontr_perso\r\n            \t\tleft join kontr       k   on k.id=kp.id_kontr\r\n            \t\tleft join produkcja.wysylka_wz  wz on wz.id_wysylka=w.id\r\n            \t\tleft join mg_velsavik   d on d.id=wz.id_mg_velsavik\r\n            \t\tleft join mg_dowody velsavik  on velsavik.id=d.id_mg_dowody\r\n            \t\tWHERE true\r\n            \t\t) x\r\n            \torder by 1,2,6\r\n            \t";

			if (WarSelekt!="")
			{
				// The only WHERE in s1 is the inner "WHERE true", so a filter such as k.skrot='X'
				// turns it into " WHERE k.skrot='X' AND  true" inside the subquery.
				s1=Replace(s1,"WHERE"," WHERE "+WarSelekt+" AND ");
			}
			SqlSetCommand(s1);
			SqlOpenQuery(0);
		}

		public void A91()
		{
            raport_strona=true;  // wyswietlana linia dzielaca naglowek strony
			raport_move=true;  // na kolejnej stronie jest przesuniete o wysokosc naglowka strony
			raport_nazwa="Zestawienie transportów"; // nazwa do naglowka strony
			raport_nazwa_rm1="";  // nazwa na prawym marginesie
			raport_nazwa_rm2="";  // nazwa na prawym marginesie
			raport_selekcja=true;  // wypisuj selekcje na pierwszej stronie raportu

			RunAlgor("NAGLOWEK1");
			selekcja=true;

			DruP(new string [] {"p01",
            	"Numer",
            	"Data",
            	"Klient",
            	"Opis wysyłki",
            	"Projekt",
            	"Dok.",
            	"Wartość PLN"});
		}

		public void A00()
		{
			lp=0;
            w=0;
			w1=0;

			selekcja=true;
			RunAlgor(raportShort,90);
			Header(raportShort,91);

			TOrder=Tabl(0);		// tablica z druku czyszczona co koniec strony
			TKumul=Tabl(14,0);		// tablica bez czyszczenia
			SqlSorti("t",TOrder,TKumul);		// sortowanie tablic 
		}

		public void A01()
		{
			lp=lp+1;

			DruP("p02",t[1],t[2],t[3],t[4],t[5],t[6],t[7]);

			// w holds the subtotal for the current shipment and w1 the grand total.
			w=w+t[7];
			w1=w1+t[7];

			// A02 reads wys to label the subtotal line.
			wys=t[8];
		}

		public void A02()
		{
			DruP("p03","Wysyłka "+wys,"","","","","",w);
			LineMove(1,"p01");
			// Only w is reset here, so w1 keeps adding up for the total that A03 prints.
			w=0;
		}

		public void A03()
		{
			DruP("p03","Razem","","","","","",w1);
		}
	}
}
