/*
 * Prints a numbered table titled Pracownicy, with six columns: a running row number followed by
 * the NIP, number, surname, first name and PESEL read from the query. A00 drives the report. It
 * opens the query built in A90, runs the header A91 once directly, and passes 91 and 92 to Header
 * and Footer. It then calls SqlSorti over "t", and A01 writes one p03 row from t and raises the
 * counter. The methods share base-class fields: p1 holds the next row number, pocz_rap and kon_rap
 * hold the text that A91 and A92 print, and Init defines the row styles they all print with.
 */
namespace QualaTro.Report.F1.LanbeNor
{
	using System.Drawing;
		
	public class KS02S : QualaTro.Algor.ReportBase
	{

		/// <summary>
		/// Puts the query text in the shared field s1 and opens it as query 0; A00 calls it before
		/// anything is printed.
		/// </summary>
		public void A90()	// SQL
		{
			// The FROM clause holds the token :select rather than a table. A01 prints t[0] to t[4]
			// in the same order as these five columns, so adding, removing or reordering a column
			// here must be matched there and in the p01 and p02 titles.
			s1 = @"
			SELECT xxx.nip,
				  xxx.pride,
				  xxx.nazwisko,
				  xxx.imie,
				  xxx.pesel
			FROM :select
			";
			SqlSetCommand(s1);
			SqlOpenQuery(0);
		}	// SQL

		/// <summary>
		/// Prints the page header: the base-class report flags and title, the shared algorithm
		/// NAGLOWEK0, the start text, then two title rows that together spell each column heading.
		/// </summary>
		public void A91()	// NAGLOWEK
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Pracownicy";
			raport_selekcja = true;
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";
			RunAlgor("NAGLOWEK0");
			// pocz_rap holds the start text only during the direct call from A00, which clears it
			// afterwards, so any later run of this method prints an empty p07 line.
			DruP("p07", pocz_rap);
			LineMove(1,2);
			// Six titles for six columns. p02 carries the second word of the third heading, Numer
			// ewidencyjny, and blanks elsewhere, so its entries must stay aligned with p01.
			DruP("p01", "Lp.", "NIP", "Numer", "Nazwisko", "Imię", "Pesel");
			DruP("p02", " ", " ", "ewidencyjny", " ", " ", "     ");
		}	// NAGLOWEK

		public void A92()	// STOPKA
		{
			// kon_rap is a single space until A00 sets the end text as its last step, so a footer
			// printed before then shows a blank p08 line.
			DruP("p08", kon_rap);
		}	// STOPKA

		/// <summary>
		/// Order matters here: p1 and both texts are set before A91 and A92 read them, and pocz_rap
		/// and kon_rap change only after the direct header call and the row walk respectively.
		/// </summary>
		public void A00()	// Program
		{
			// Row counter that A01 prints and then raises, so the first row shows 1 and the second
			// shows 2.
			p1=1;
			pocz_rap = "Początek raportu";
			kon_rap = " ";
			raport = "KS02S";
			A90(); // SQL
			// selekcja is true only for the direct call to A91 and is reset right after it.
			selekcja = true;
			A91(); // NAGLOWEK
			selekcja = false;
			// 91 and 92 are the same numbers as A91 and A92, the header and footer methods above.
			Header(raport, 91);
			Footer(raport, 92);
			pocz_rap = "";
			// Both tables come from Tabl(0) and are passed to SqlSorti under the name "t", the
			// same name as the array A01 reads.
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			SqlSorti("t", TOrder, TKumul);
			kon_rap = "Koniec raportu";
		}	// Program

		/// <summary>
		/// Prints one data row in style p03: the current p1 as Lp., then the five values of t.
		/// Since p1 starts at 1, the third row printed reads 3.
		/// </summary>
		public void A01()	// SQL
		{
			DruP("p03", p1, t[0], t[1], t[2], t[3], t[4]);
			p1 = p1+1;
		}	// SQL

		/// <summary>
		/// Defines every row style the methods print with. Each Rtf call adds one column to a
		/// style, in order, with width, font, alignment, a flag and colours. The p00 to p04 styles
		/// share widths 5X, 10X, 12X, 26X, 21X and 13X, six columns matching the six values printed
		/// in p01, p02 and p03.
		/// </summary>
		public override void Init()
		{
			// Each of the x00 to x04 styles gets three columns of widths 37X, 5X and 43X; only
			// their alignments and the flag in x04 differ.
			Rtf("x00","37X",Algor.Fonts.CourierNew10,Algor.Alignment.Center,true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00","5X",Algor.Fonts.CourierNew10,Algor.Alignment.Center,true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00","43X",Algor.Fonts.CourierNew10,Algor.Alignment.Center,true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01","37X",Algor.Fonts.CourierNew10,Algor.Alignment.Left,true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01","5X",Algor.Fonts.CourierNew10,Algor.Alignment.Left,true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01","43X",Algor.Fonts.CourierNew10,Algor.Alignment.Left,true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02","37X",Algor.Fonts.CourierNew10,Algor.Alignment.Right,true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02","5X",Algor.Fonts.CourierNew10,Algor.Alignment.Left,true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02","43X",Algor.Fonts.CourierNew10,Algor.Alignment.Center,true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03","37X",Algor.Fonts.CourierNew10,Algor.Alignment.Right,true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03","5X",Algor.Fonts.CourierNew10,Algor.Alignment.Left,true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03","43X",Algor.Fonts.CourierNew10,Algor.Alignment.Right,true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04","37X",Algor.Fonts.CourierNew10,Algor.Alignment.Right,false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04","5X",Algor.Fonts.CourierNew10,Algor.Alignment.Center,false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04","43X",Algor.Fonts.CourierNew10,Algor.Alignment.Center,false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("p00","5X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00","10X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00","12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00","26X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00","21X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00","13X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","5X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","10X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","26X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","21X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","13X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","5X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","10X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","26X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","21X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","13X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Data row alignment: Lp. centred, NIP right, number left, surname and first name
			// centred, PESEL right. p04 repeats this layout exactly.
			Rtf("p03","5X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03","10X", Algor.Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03","12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03","26X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03","21X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03","13X", Algor.Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04","5X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04","10X", Algor.Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04","12X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04","26X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04","21X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04","13X", Algor.Fonts.Arial9, Algor.Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p07 and p08 carry the start and end texts printed by A91 and A92, each in three
			// columns of widths 10X, 1X and 18X.
			Rtf("p07","10X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07","1X", Algor.Fonts.Arial9, Algor.Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07","18X", Algor.Fonts.Arial9, 0, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08","10X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08","1X", Algor.Fonts.Arial9, Algor.Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08","18X", Algor.Fonts.Arial9, 0, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			SeparatorBeforeFirstColumn("x04", false);
			FormatRow("x01", 4, 0,5,4,2, Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
			TopBorder("x01",0,3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01",0,3,1,2, 0, KnownColor.DarkSlateGray);
			FormatRow("x02", 0, 0,5, 0, 0, Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0,5, 0, 0, Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0,5,0,2, Algor.Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04",0,3,1,2, 0, KnownColor.DarkSlateGray);
			SeparatorBeforeFirstColumn("p07", false);
			SeparatorBeforeFirstColumn("p08", false);
			// p01 to p04 get identical border calls and the same FormatRow font and colour,
			// differing only in FormatRow's second argument: 2 for p01 and 1 for the rest. Keep
			// them in step so the header and data rows line up.
			FormatRow("p01", 2, 0, 0, 0, 6, Algor.Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p01", 0, 6, 0, 3, KnownColor.Black);
			BottomBorder("p01", 0, 6, 0, 3, 0, KnownColor.Black);
			FormatRow("p02", 1, 0, 0, 0, 6, Algor.Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p02", 0, 6, 0, 3, KnownColor.Black);
			BottomBorder("p02", 0, 6, 0, 3, 0, KnownColor.Black);
			FormatRow("p03", 1, 0, 0, 0, 6, Algor.Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p03", 0, 6, 0, 3, KnownColor.Black);
			BottomBorder("p03", 0, 6, 0, 3, 0, KnownColor.Black);
			FormatRow("p04", 1, 0, 0, 0, 6, Algor.Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p04", 0, 6, 0, 3, KnownColor.Black);
			BottomBorder("p04", 0, 6, 0, 3, 0, KnownColor.Black);
		}

	}
}
