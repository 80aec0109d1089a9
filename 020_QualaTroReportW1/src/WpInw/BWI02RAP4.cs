/*
 * Prints the list of inventory sheets chosen in the grid. A00 collects the selected sheet ids, A90
 * queries each sheet's number, date and position count, and A91 prints the title and column
 * headings. A01 prints one numbered line per result row and adds its count to a running total,
 * which A00 prints at the end together with a signature line.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Dynamic;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.W1.WpInw
{
	// BWI02RAP4 : Wykaz arkuszy spisowych dla wygenerowanych arkuszy spisu z natury
	public partial class BWI02RAP4 : ReportBase
	{
		public dynamic lpa0;
		public dynamic lpa1;
		public dynamic lps0;
		public dynamic lps1;

		public void A90()
		{
			// SQL:  Wyposażenie, wykaz arkuszy spisowych <0, MG2>
			s1 = @"
            select  numer||''||coalesce(opis_numeru_ark,''),to_char(d_inw,'dd.mm.yyyy'), coalesce((select count(*) from wp_arkusze_inw_poz where id_wp_arkusze_inw=a.id),0),null::text
            from wp_arkusze_inw a 
            left join wp_grupy_inw  g on g.id=a.id_wp_grupy_inw 
            <WHERE>
            order by numer
            		
            		
            ";

			// st is spliced into in (...) unchanged, so it has to be a valid SQL id list; A00
			// fills it with the current row's id when nothing is selected.
			s1 = Replace(s1, "<WHERE>", "where a.id in (" + st + ")");

			SqlSetCommand(s1);
			SqlOpenQuery(0, null);
		}

		//=========================================
		// WYDRUK [ MAIN ]
		//-----------------------------------------
		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Wyposażenie";
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";
			raport_selekcja = true;
			raport_data = false;
			RunAlgor("NAGLOWEK0", 0);
			DruP("p04", "Wykaz arkuszy spisowych dla wygenerowanych arkuszy spisu z natury", "", "", "", "");
			DruP("p01", "Lp.", "Nr arkusza spisu", "Data spisu", "Liczba pozycji spisu", "Uwagi");
		}
		public void A92()
		{
		}

		//=========================================
		// TABLICA LOKALNA [ MAIN ]
		//-----------------------------------------
		public void A00()
		{
			lpp = 0; // LP
			s = 0; // SUMA

			TID = ReadField(new[] { "id" });

			st = GridSelRow(); // ZAZNACZONE WIERSZE GRIDA

			// Without this fallback the where clause would become in () and the query would fail.
			if (((IsEmpty(st)))) st = (ToString(TID[0]));
			raport = "BWI02RAP4";
			RunAlgor(raport, 90);

			selekcja = true;
			RunAlgor(raport, 91);
			selekcja = false;
			Header(raport, 91);

			//	PODSUMOWANIE
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			SqlSorti("t", TOrder, TKumul);
			DruP("p03", "", "", "Suma", s, "");

			LineMin(2, "p04");
			LineMove(1, "p04");
			DruP("p04", "", "", "", "Sporządził ......................................................................", "");
		}

		//=========================================
		// TRESC
		//-----------------------------------------
		public void A01()
		{
			lpp = lpp + 1;
			DruP("p02", lpp, t[0], t[1], t[2], t[3]);
			// t[2] is the count column, coalesced to 0 in the SQL, so every row adds a number to
			// the total.
			s = s + t[2];
		}

		// GRUPOWANIE DANYCH
		public void A02()
		{
		}
	}
}
