/*
 * Builds an interest report's header: A94 sets the report flags and name, runs NAGLOWEK0,
 * optionally prints the date line, then prints a two-row column caption. A92 prints the m01 layout
 * three times: bare, then with Linia1 and Linia2.
 */
using System.Drawing.Printing;
using QualaTro.Algor;
namespace QualaTro.Report.F1.FiNotaodsEuro
{
	public partial class BFR04DRU0W : ReportBase
	{
		private dynamic c_kw1w;
		private dynamic c_kw2;
		private dynamic c_kw2w;
		public void A94()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Zestawienie odsetek";
			raport_selekcja = true;
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";
			RunAlgor("NAGLOWEK0");
			// Only for rodz_fakt "S" is the cut-off date shown, as day.month.year.
			if (rodz_fakt == "S")
			{
				Draw("STR", "odsetki naliczone na dzień " + ToString(Format(dzien, "dd.MM.yyyy")) + " r.", "Verdana", 12, 0, 0, 0, 0, 65, 37, 0);
			}
			LineMove(1, 5);
			// Rows p21 and p22 each print half of every column caption.
			DruP("p21", "Lp", "Numer", "Data", "Termin", "Data", "Dni", c_kw1, "Kwota zł", c_kw1w, "Kwota $", "Sym.", "Data", "T", "Kurs");
			DruP("p22", "", "faktury", "faktury", "płatności ", "zapłaty", "zwł.", c_kw2, "odsetek", c_kw2w, "odsetek", "wal.", "kursu", "", "wal.");
		}
		public void A92()
		{
			DruP("m01");
			DruP("m01", Linia1);
			DruP("m01", Linia2);
		}
	}
}
