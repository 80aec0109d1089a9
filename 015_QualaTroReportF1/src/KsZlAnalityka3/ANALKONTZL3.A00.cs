/*
 * Prints a report over one month or a month range within a single set of books. It fills in
 * defaults for unset flags and stops early if two different books are selected. It then sets
 * period titles, runs numbered algorithms and prints the header and footer. Next it sorts and
 * accumulates table "t1" and prints a totals row and a legend. Fields such as wersjad, p32, lp_b
 * and il_syn are shared with the algorithms it calls.
 */
#pragma warning disable 1591

namespace QualaTro.Report.F1.KsZlAnalityka3 {
	using System;
	using Algor;
	using System.Collections.Generic;
    
	public partial class ANALKONTZL3 : ReportBase {
		public void A00() {
			wersjad = (IsEmpty(wersjad) ? true : wersjad);
			TN = RMArchiw("F1", roka, mca);
			TNB = RMArchiw("F1", rokb, mcb);
			// When RMArchiw is true for both periods for firm WPK, wersjad is forced off and
			// written back into the selection-table row for that option.
			if((idfirm == "WPK" && TN && TNB && wersjad)) {
				wersjad = false;
				((List<List<dynamic>>)(GetPrinter().TabelkaSelekcji)).Find(x => Convert.ToBoolean(x[1] == "Drukować dane +Bufor"))[3] = wersjad;
			};
			// Different book values end the run before any titles, algorithms or printing.
			if((ksiegia != ksiegib)) {
				ShowM("Wydruk jest możliwy do zrobienia tylko w ramach jednych ksiąg", "Komunikat", 0, 2);
				return;
			};
			if((IsEmpty(dru))) {
				dru = false;
			};
			if((IsEmpty(pozabil))) {
				pozabil = false;
			};
			if((IsEmpty(druk_490))) {
				druk_490 = true;
			};
			// An equal start and end month gives a single-month title and applies format "p08".
			// Otherwise the title shows a from–to range.
			if((roka == rokb && mca == mcb)) {
				nazwa_rm1 = "m-c  " + MiesiacRok(mcKala, rokKala);
				nazwa_rm2 = "";
				FormatDruk("p08", false);
			} else {
				nazwa_rm1 = "";
				nazwa_rm2 = "Zakres od: " + MiesiacRok(mcKala, rokKala) + "    do: " + MiesiacRok(mcKalb, rokKalb);
			};
			ColumnLeft("e12", "p12");
			ColumnLeft("E12", "p12");
			p32 = 3;
			RunAlgor(raportShort, 82);
			RunAlgor(raportShort, 83);
			RunAlgor(raportShort, 90);
			konto_str = "";
			nazwa_str = "";
			wn_b = 0m;
			ma_b = 0m;
			wn_k = 0m;
			ma_k = 0m;
			wn_rok = 0m;
			ma_rok = 0m;
			TQ = Tabl(-1, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19);
			beg_rap = "Początek raportu";
			kon_rap = "razem narast.";
			konto_old = "><><";
			// lp_b and il_syn are reset before the sort and read after it. lp_b above zero adds
			// the error-count legend line, and il_syn above 1 triggers the extra run with p32 set
			// to 0.
			lp_b = 0;
			selekcja = true;
			Header(raportShort, 91);
			selekcja = false;
			Footer(raportShort, 92);
			il_syn = 0;
			TOrder = Tabl(0, 2);
			TKumul = Tabl(3);
			SqlSorti("t1", TOrder, TKumul);
			konto_new = "";
			nazwa_kon = "";
			DTVRemove("R*");
			if((il_syn > 1)) {
				p32 = 0;
				RunAlgor(raportShort, 82);
				RunAlgor(raportShort, 2);
			};
			LineMove(-1, "p04");
			DruP("p04", "Razem", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
			LineMove(2, "p01");
			DruP("m01", "Legenda :", "P  Obroty z poprzedniego okresu");
			DruP("m01", "         ", "M  Obroty z bieżącego okresu");
			DruP("m01", "         ", "N  Obroty narastajace P+M");
			DruP("m01", "         ", "*  Saldo konta");
			DruP("m01", "         ", "R  Suma obrotów M z bieżących okresów");
			if((idfirm == "WPK")) {
				DruP("m01", "         ", "Os.  Osoba wprowadzająca dekret");
			};
			if((lp_b > 0)) {
				DruP("m01", "         ", "O  Obroty dekretów przy wystąpieniu niezgodności O#M  Liczba błędów = " + lp_b.ToString());
			};
			kon_rap = "Koniec raportu";
		}
		
	}
}
