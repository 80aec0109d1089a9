/*
 * Builds the equipment report. A91 sets report flags and prints a two-row column header. A00 names
 * the columns, defaults unset options, runs step 90 and header 91 of raportShort with selekcja on,
 * then sorts table t. When suma is set, it prints per-kind counts.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZestawienia
{
	public partial class KADRYWYPOSAZENIE : QualaTro.Algor.ReportBase
	{
		public void A91()
		{
			this.raport_strona = true;
			this.raport_move = true;
			this.raport_nazwa = "Wyposażenie";
			this.raport_selekcja = true;
			this.raport_nazwa_rm1 = "";
			this.raport_nazwa_rm2 = "";
			base.RunAlgor("NAGLOWEK0", 0);
			// The p02 row sits under p01, so the two date titles read "Data wydania" and "Data
			// do".
			base.DruP(new string[]{"p01", "Lp.", "Numer", "Nazwisko", "Imię", "Stanowisko", "Rodzaj", "Informacja", "Data   ", "Data"});
			base.DruP(new string[]{"p02", "   ", "     ", "        ", "    ", "          ", "      ", "          ", "wydania", "do  "});
		}
		public void A00()
		{
			base.ColumnHide("p00", "Lp", true);
			base.ColumnHide("p01", "Numer ewidencyjny", true);
			base.ColumnHide("p02", "Nazwisko ", true);
			base.ColumnHide("p03", "Imię", true);
			base.ColumnHide("p04", "Stanowisko", true);
			base.ColumnHide("p05", "Rodzaj", true);
			base.ColumnHide("p06", "Informacja", true);
			base.ColumnHide("p07", "Data wydania", true);
			base.ColumnHide("p08", "Data do", true);
			// Unset options become false or an empty string before anything reads them.
			this.suma = IsEmpty(this.suma) ? false : this.suma;
			this.zawiesz = IsEmpty(this.zawiesz) ? false : this.zawiesz;
			this.typ_raportu = IsEmpty(this.typ_raportu) ? "" : this.typ_raportu;
			this.p = 0;
			this.lp = 0;
			this.selekcja = true;
			base.RunAlgor(this.raportShort, 90);
			base.Header(this.raportShort, 91);
			this.selekcja = false;
			this.t2 = SqlZerujT(this.t2);
			this.TOrder = base.Tabl(new object[]{0});
			this.TKumul = base.Tabl(new object[]{150});
			SqlSorti("t", this.TOrder, this.TKumul);
			// Prints an empty p06 row between the data and the summary.
			base.DruP(new string[]{"p06", "", "", "", "", "", "", "", "", ""});
			if (this.suma)
			{
				// Wraps query s1 as a subquery, and HAVING drops rows whose rodzaj is null.
				this.s2 = "SELECT rodzaj,parametr1,count(*)\r\n            \t\t   FROM (" + this.s1 + ") f\r\n            \t\t   GROUP BY rodzaj, parametr1 having rodzaj is not null\r\n            \t\t   ORDER BY rodzaj, parametr1\r\n            \t\t\t";
				SqlSetCommand(this.s2);
				base.SqlOpenQuery(1, null);
				dynamic objectValue;
				while (base.SqlRead(1, out objectValue))
				{
					// rodzaj, parametr1 and the count land in the Rodzaj, Informacja and Data
					// wydania columns.
					DruP("n07", "", "", "", "", "", objectValue[0], objectValue[1], objectValue[2], "");
				}
			}
		}
	}
}
