/*
 * Builds the header of a fixed-asset listing report. A91 sets the report's page, move and title
 * fields, then runs one of two header algorithms depending on the print mode. When selection is
 * on, it prints the selection, and it then emits the two column-heading rows, p01 and p02. Row
 * p02's depreciation labels follow the yearly/monthly setting, and firm "OPG" gets its own label
 * set.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki1
{
	public partial class ZESTAWIENIEST : ReportBase
	{
		public void A91()
		{
			//wartości zwracane z raportu
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Zestawienie środków trwałych";

			// The subtitle is built from the month and year held in mcKala and rokKala, and the
			// second subtitle line is left empty.
			raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
			raport_nazwa_rm2 = "";

			// NAGLOWEK0 runs when druk is false and NAGLOWEK1 otherwise, both with argument 0.
			if (druk == false) RunAlgor("NAGLOWEK0", 0);
			else RunAlgor("NAGLOWEK1", 0);

			if (selekcja == true) DruSel();

			// The labels default to monthly wording and fill the two depreciation columns of row
			// p02.
			string am = "miesięczne", @as = "miesięczna";
			// When umrok is true, both labels switch to yearly wording.
			if (umrok == true)
			{
				am = "roczne";
				@as = "roczna";
			}

			//               1         2         3         4         5         6         7         8         9        10       |       1         2     |
			//     p01      *    *    *    *    *    *    *    *    *    *    *    *    * *    *    *    *    *    *    *    *    *    *    * *     *
			//               1234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890 | 123456789012345
			DruP("p01", "Lp", "Numer\t\t", "Nazwa", "Osoba         ", "Miejsce    ", "Dział", "KŚT", "S", "Stawka", "Data", "Data", "Wartość", "Umorzenie", "Umorzenie", "Zmiana amort.", "Wartość");

			//               1         2         3         4         5         6         7         8         9        10       |       1         2     |
			//     p02      *    *    *    *    *    *    *    *    *    *    *    *    *    *    *    *    *    *    *    *    *    *    *    *    * *     *
			//               1234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890 | 123456789012345
			if (idfirm == "OPG") DruP("p02", "    ", "inwentarzowy", "Nazwa pliku    ", "     A        ", "     B      ", "     ", "   ", "N", " %     ", "nabycia", "przyjęcia", "brutto", "narastające", am, @as, "Netto");
			else DruP("p02", "    ", "inwentarzowy", "    ", "      A       ", "     B      ", "   C  ", "   ", "N", "  %    ", "nabycia", "przyjęcia", "brutto", "narastające", am, @as, "Netto");
		}

		public void A92()
		{
		}
	}
}
