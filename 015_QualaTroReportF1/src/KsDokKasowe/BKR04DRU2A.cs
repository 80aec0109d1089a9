/*
 * Sets the report flags, runs the NAGLOWEK1 algorithm, draws two centred title lines built from
 * Rap values, then prints three fixed rows through DruP.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsDokKasowe
{
	public partial class BKR04DRU2A : ReportBase
	{
		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "";
			raport_selekcja = true;
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";
			RunAlgor("NAGLOWEK1", 0);
			opis = "RAPORT KASOWY " + Rap[1] + " NR:" + Rap[0] + "  >>" + Rap[6] + "<<";
			// Centres the text within a width of 290. A text measuring 90 gives x = (290 - 90) / 2
			// = 100.
			x = (290 - ToInt(LengthText(opis, "Arial", 11, 1))) / 2.0;
			this.Draw("STR", opis, "Arial", 11, 1, 0, 0, 0, x, 25, 0);
			opis = "za okres od " + Rap[2] + " do " + Rap[3];
			x = (290 - ToInt(LengthText(opis, "Arial", 11, 1))) / 2.0;
			this.Draw("STR", opis, "Arial", 11, 1, 0, 0, 0, x, 30, 0);
			this.DruP("p07", base.pocz_rap, "", "", "", "", "", "", "", "", "", "", tr[2], tr[3], tr[0], tr[1]);
			// This row and the p02 row below it stack their labels column by column, so "Przychód"
			// sits above "Wn".
			this.DruP("p01", "Poz", "Data", "Dowód", "", " Nr dokumentu", "Kto-nazwa, nazwisko", "Opis", "Op.", "T", "Kurs", "Data", "Przychód $$", "Rozchód $$", "Przychód", "Rozchód");
			this.DruP("p02", "", "", "Lp dekr", "", "", "Konto Wn", "Konto ma", "", "", "", "kursu", "Wn", "Ma", "Wn", "Ma");
		}
	}
}
