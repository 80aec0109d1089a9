/*
 * Lists the receipt (PZ) lines priced in cenynmat for one month, with a subtotal per document and
 * a grand total. A00 drives the run: it requests algorithm 90 (matching A90, the month query) and
 * header 91 (matching A91, title and column heads), then calls SqlSorti. SqlSorti groups rows by
 * their first two columns, date and PZ number, and by the comments above A01 and A02 calls A01 for
 * each row and A02 after each group. A01 and A02 share licz, sumD, sumF, dataPz and nrPz, so A01
 * must run for a group before A02 reads them. A99 sets up the selection field and the year-month
 * choice, and Init defines every row style the DruP calls here print with.
 */
using System;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratySql {
	public class KRATYSQLPZ : ReportBase {

		/// <summary>
		/// Date of the last row printed by A01; A02 reuses it to label the document subtotal.
		/// </summary>
		private object dataPz;
		/// <summary>
		/// PZ number of the last row printed by A01, paired with dataPz on the subtotal line.
		/// </summary>
		private object nrPz;
		
		// Utworzenie tabelki tymczasowej
		public void A90() {
			// Columns come out in the order DruP reads them by index: 0 date, 1 number, 2 material
			// name, 3 unit, 4 quantity, 5 price, 6 value. A null quantity or price counts as 0.00,
			// and value is round(ilosc*cena,2), e.g. 4 × 2.50 gives 10.00. Ordering by the same
			// padded number that SqlSorti groups on keeps the lines of one PZ next to each other.
			s1 = @"
                   select c.data, rpad(coalesce(c.nr_pz,'')::text,20) as nr_pz, nazwa_mat as nazwa, nazwa_jed as jmiar,
                          coalesce(c.ilosc,0.00) as ilosc_pz, coalesce(c.cena,0.00) as cena, round(coalesce(c.ilosc,0.00)*coalesce(c.cena,0.00),2) as wart_pz
                   from cenynmat c
                   left join nmater n on n.id_nmat=c.id_nmat
                   WHERE extract(year from c.data )=:rokKala and extract(month from c.data )=:mcKala
                   order by c.data,rpad(coalesce(c.nr_pz,'')::text,20)
               ";
			// The extra condition is spliced in as text after WHERE and joined with AND, so it
			// must be a complete SQL predicate. Replace substitutes every uppercase WHERE, so the
			// query text must contain that word only once.
			if (WarSelekt != "") {
				s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
			}
			// Connection 2 is opened here, passed by number to SqlSetCommand, and closed once the
			// query has been opened.
			OpenConn(2, "PS");
			SqlSetCommand(s1, 2);
			// Both parameters are compared with extract(year) and extract(month) of c.data, so
			// only the selected calendar month is read.
			SqlAddParameter("rokKala", rokKala);
			SqlAddParameter("mcKala", mcKala);
			SqlOpenQuery();
			
			CloseConn(2);
		}

		// Algorytm utworzenia NAGLOWKA - czyli zmienia date OD-DO dla tytuu i pozostale pozycje Titla.
		public void A91() {
			raport_strona = true; // nie dopisuj nazwy raprtu do aktualnego wydruku
			raport_move = true; // nie przesuwaj tableli do gory odksztalcenia
			raport_nazwa = "Zestawienie PZ";
			// The subtitle uses the same month and year as the query parameters, so the title
			// matches the data shown.
			raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
			raport_nazwa_rm2 = "";
			RunAlgor("NAGLOWEK0",0);	

			// 12.02.2013 - wyroatkowo utworzenie naglowkow najpierw bez ich wyswietlenia
			DruP("p21","Data Pz","Nr Pz","Nazwa ","Jm","Ilość","Cena","Wartość");
			// A row of seven empty cells, one per column, printed under the column titles.
			DruP("p22","","","","","","","");

		}

		// Wymagany algorytm wykonawczy
		public void A00() {

			// Runs first, before the header and the sort.
			RunAlgor(raportShort,90);
			
			// selekcja is true only for the Header call and is cleared right after, so the sort
			// runs with it false.
			selekcja = true;
			Header(raportShort,91);
			selekcja = false;
			
			TOrder = Tabl(0,1); // 0-grupa wydruku, 1-numer wierszka
			TKumul = Tabl(20); // do sumowania dawkek zawsze [20], mozna wpisac np. [20,21] wtedy sumuje 20 i 21
			
			// Start procedur do wygenerowania wydruku
			licz = 0;
			// Both sums and the counter are reset before the sort, because A01 and A02 add into
			// them while SqlSorti runs.
			sumD = 0m;
			sumF = 0m;
			
			SqlSorti("t", TOrder, TKumul); // Dokonanie odpowiedniego sortu oraz sumowania wierszy

			DruP("p03","Razem PZ","","","","","",sumF);

		}
		
		// Algorytm wolany w czasie DruP z tabeli tymczasowej
		public void A01() {
			
			// Counts the rows of the current group; A02 reads it to decide on a subtotal.
			licz += 1;
			dataPz=t[0]; nrPz=t[1];
			// The seven values match the seven p01 column formats set in Init, in the same order.
			DruP("p01",t[0],t[1],t[2],t[3],t[4],t[5],t[6]);
			// Column 6 is wart_pz; it feeds both the group sum and the grand total.
			sumD += t[6];  
			sumF += t[6]; 
			
		}

		// Algorytm wolany po DruP z tabeli tymczasowej 
		public void A02() {
			// A subtotal is printed only for groups of two or more lines, since a one-line PZ
			// would just repeat its own value. Lines of 10.00 and 5.50 give a p02 line of 15.50,
			// while a lone 2.00 line gets none.
			if(licz>1) {
				DruP("p02",dataPz,nrPz,"","","","",sumD);	
			}
			// Resets the counter and sum so the next group starts from zero; sumF is left to keep
			// growing.
			licz = 0;
			sumD = 0m;
		}

		
		/// <summary>
		/// Configures one selection field: a variable kon bound to kontr.nip through parameter nip,
		/// with at most 30 characters. Colours are given as three semicolon-separated components.
		/// ComboRokMc then adds the year-month choice that supplies rokKala and mcKala.
		/// </summary>
		public void A99() {

			choiceList = @"";
			dropDownStyle = 0;
			maskEdit = @"";
			widocznosc = 3;
			varName = @"kon";
			fieldName = @"kontr.nip";
			parName = @"nip";
			maxLength = 30;
			numLength = 10;
			dotLength = 0;
			foreColor = @"0;0;0";
			backColor1 = @"230;232;222";
			backColor2 = @"237;235;224";
			gradientStyle = 0;
			oper = "";
			equal = "";
			lessThen = "";
			greaterThen = "";
			ComboRokMc(true);
		} 

		// Ustawienie formatow i czcionek
		public override void Init() {

			// Definicje naglowkow
			Rtf("x00","37X",Fonts.Tahoma10,Alignment.Middle,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			// Header styles x00 to x04 each get three Rtf calls, one per column, with widths 37X,
			// 5X and 43X. Only the alignments and the boolean argument differ between them, and
			// that argument is false only for x04.
			Rtf("x00","5X",Fonts.Tahoma10,Alignment.Middle,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00","43X",Fonts.Tahoma10,Alignment.Middle,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			Rtf("x01","37X",Fonts.Tahoma10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","5X",Fonts.Tahoma10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","43X",Fonts.Tahoma10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			Rtf("x02","37X",Fonts.Tahoma10,Alignment.Justify,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","5X",Fonts.Tahoma10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","43X",Fonts.Tahoma10,Alignment.Middle,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			Rtf("x03","37X",Fonts.Tahoma10,Alignment.Justify,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","5X",Fonts.Tahoma10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","43X",Fonts.Tahoma10,Alignment.Justify,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			Rtf("x04","37X",Fonts.Tahoma10,Alignment.Justify,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","5X",Fonts.Tahoma10,Alignment.Middle,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","43X",Fonts.Tahoma10,Alignment.Middle,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			// Definicje pozycji w tym dodatkow formatowania
			Rtf("p21","9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Each p-style gets seven Rtf calls, one per DruP argument: text widths 9X, 11X and
			// 29X, a 4X unit column, then three numeric masks for quantity, price and value, with
			// the last mask one digit group wider. Adding or removing a DruP column needs the same
			// change in every p-style here.
			Rtf("p21","11X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","29X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","4X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","## ### ##0.00",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

			Rtf("p21","## ### ##0.00",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","### ### ##0.00",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

			Rtf("p22","9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","11X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","29X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","4X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","## ### ##0.00",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

			Rtf("p22","## ### ##0.00",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p22","### ### ##0.00",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

			Rtf("p00","9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","11X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","29X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","4X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","## ### ##0.00",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

			Rtf("p00","## ### ##0.00",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","### ### ##0.00",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

			Rtf("p01","9X",Fonts.Arial9,Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","11X",Fonts.Arial9,Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","29X",Fonts.Arial9,Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","4X",Fonts.Arial9,Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// In p01 the numeric columns use Justify while the text columns use Middle.
			Rtf("p01","## ### ##0.00",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			
			Rtf("p01","## ### ##0.00",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","### ### ##0.00",Fonts.Arial9,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

			// p02 (subtotal) and p03 (grand total) repeat the p01 layout and differ only in using
			// Arial9Bold.
			Rtf("p02","9X",Fonts.Arial9Bold,Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","11X",Fonts.Arial9Bold,Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","29X",Fonts.Arial9Bold,Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","4X",Fonts.Arial9Bold,Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","## ### ##0.00",Fonts.Arial9Bold,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			
			Rtf("p02","## ### ##0.00",Fonts.Arial9Bold,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","### ### ##0.00",Fonts.Arial9Bold,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","9X",Fonts.Arial9Bold,Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","11X",Fonts.Arial9Bold,Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","29X",Fonts.Arial9Bold,Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","4X",Fonts.Arial9Bold,Alignment.Middle,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","## ### ##0.00",Fonts.Arial9Bold,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			
			Rtf("p03","## ### ##0.00",Fonts.Arial9Bold,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","### ### ##0.00",Fonts.Arial9Bold,Alignment.Justify,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

			// Usunięcie linii pionowych
			SeparatorBeforeFirstColumn("x04",false);
			
			// Definiowanie naglowkow do grup //
			FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray); 
			// The x01 border range 0,3 matches its three columns, as 0,7 below matches the seven
			// columns of the p-styles.
			TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray); 
			BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
			FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray); // Dla kazdego wydruku inne
			FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray); // Dla kazdego wydruku inne			
			FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);

			// Definiowanie pozycji raportu 
			FormatRow("p21",2,0,0,1,1,Fonts.CourierNew12,KnownColor.Black); // 1,5-oznacza pawa strone
			FormatRow("p22",1,0,0,1,1,Fonts.CourierNew12,KnownColor.Black); // 1,5-oznacza pawa strone
			FormatRow("p01",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p02",1,0,0,2,4,Fonts.CourierNew12,KnownColor.Black); // 1,5-oznacza pawa strone
			FormatRow("p03",4,0,0,4,4,Fonts.CourierNew12,KnownColor.Black); // 1,5-oznacza pawa strone
			// Every p-style gets a top and a bottom border over 0,7. The last numeric argument is
			// 1 for p21 and p22, 2 for p01, and 4 for p02 and p03, matching the FormatRow weights
			// above.
			TopBorder("p21",0,7,1,1,KnownColor.Black);
			BottomBorder("p21",0,7,1,1,0,KnownColor.Black);
			TopBorder("p22",0,7,1,1,KnownColor.Black);
			BottomBorder("p22",0,7,1,1,0,KnownColor.Black);
			TopBorder("p01",0,7,1,2,KnownColor.Black);
			BottomBorder("p01",0,7,1,2,0,KnownColor.Black);
			TopBorder("p02",0,7,1,4,KnownColor.Black);
			BottomBorder("p02",0,7,1,4,0,KnownColor.Black);
			TopBorder("p03",0,7,1,4,KnownColor.Black);
			BottomBorder("p03",0,7,1,4,0,KnownColor.Black);
		}
	}
}
