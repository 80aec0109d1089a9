/*
 * Defines the header and column setup for an equipment report, and optionally appends counts of
 * rows per type and parameter taken from query s1.
 */
using System.Data.SqlClient;
using System.Dynamic;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZestawienia
{
	public partial class KADRYWYPOSAZENIEZ : ReportBase
	{
		public void A91()
		{
			raport_strona = (true);
			raport_move = (true);
			raport_nazwa = ("Wyposażenie");
			raport_selekcja = (true);
			raport_nazwa_rm1 = ("");
			raport_nazwa_rm2 = ("");
			RunAlgor("NAGLOWEK0",0);
			// The two DruP rows form a two-line header, so "Data" with "wydania" and "Data" with
			// "do" read as stacked labels.
			DruP(new[] {"p01","Lp.","Numer","Nazwisko","Imię","Rodzaj","Informacja","Data   ","Data"});
			DruP(new[] {"p02","   ","     ","        ","    ","      ","          ","wydania","do  "});
		}

		public void A00()
		{
			ColumnHide("p00","Lp",true);
			ColumnHide("p01","Numer ewidencyjny",true);
			ColumnHide("p02","Nazwisko ",true);
			ColumnHide("p03","Imię",true);
			ColumnHide("p04","Rodzaj",true);
			ColumnHide("p05","Informacja",true);
			ColumnHide("p06","Data wydania",true);
			ColumnHide("p07","Data do",true);
			// Values already set are kept; only empty ones get these defaults.
			suma = IsEmpty(suma) ? false : suma;
			zawiesz = IsEmpty(zawiesz) ? false : zawiesz;
			typ_raportu = IsEmpty(typ_raportu) ? "" : typ_raportu;
			p = (0);
			lp = (0);
			// Selection is on only around steps 90 and 91, then cleared.
			selekcja = (true);

			RunAlgor(raportShort,90);
			Header(raportShort,91);

			selekcja = (false);
			t2 = SqlZerujT(t2);
			TOrder = Tabl(0);
			TKumul = Tabl(150);
			SqlSorti("t",TOrder,TKumul);

			DruP(new[] {"p06","","","","","","","",""});

			if (suma)
			{
				// Query s1 is wrapped as derived table f; groups whose rodzaj is null are dropped.
				s2 = "SELECT rodzaj,parametr1,count(*)\n            \t\t   FROM (" + s1 + ") f\n            \t\t   GROUP BY rodzaj, parametr1 having rodzaj is not null\n            \t\t   ORDER BY rodzaj, parametr1\n            \t\t\t";
				SqlSetCommand(s2);
				SqlOpenQuery(1);
				dynamic q1;
				while (SqlRead(1,out q1))
				{
					// Type, parameter and count fill the last columns of each summary row.
					DruP("n07","","","","",q1[0],q1[1],q1[2],"");
				}
			}
		}
	}
}
