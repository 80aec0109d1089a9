using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
   // ReSharper disable once InconsistentNaming
	public partial class BKR04DRU2B : ReportBase
	{
		/// <summary>
		/// Prints the report header: a centred title line at y 25, a centred period line at y 30,
		/// then the two rows of column headings.
		/// </summary>
		public void A91()
		{
			raport_strona = true; // fasle gdy nie zaczynac od nowej strony, true - gdy od nowej
			// ReSharper disable once RedundantAssignment
			raport_move = true; // blokuje otwarcie ekranu wyboru parametrów i sort. dla tego reportu;
			raport_nazwa = "";  // bez automatu potwierdzenie start
			raport_selekcja = true; // kształt drugiego ekranu parametrow - false uproszczony
			raport_nazwa_rm1 = ""; // obsługa zmiany strony - pole porównania zmiany
			raport_nazwa_rm2 = "";

			// Runs before the text is built, because the title reads its values from Rap.
			RunAlgor("NAGLOWEK1", 0);
            //naglówek1
            opis = @"RAPORT KASOWY " + Rap[1] + @" NR:" + Rap[0] +
				@"  >>" + Rap[6] + @"<<";
			// Centres the title on a 290-unit line, e.g. text 90 wide gives x = (290 - 90) / 2 =
			// 100.
			x = (290 - ToInt(LengthText(opis, "Arial", 11, 1))) / 2d;
			Draw("STR", opis, "Arial", 11, 1, 0, 0, 0, x, 25, 0);
			opis = @"za okres od " + Rap[2] + @" do " + Rap[3];
			// Same centring as the title, measured with the same font and style as the Draw call.
			x = (290 - ToInt(LengthText(opis, "Arial", 11, 1))) / 2d;
			Draw("STR", opis, "Arial", 11, 1, 0, 0, 0, x, 30, 0);

			DruP("p07", pocz_rap, "", "", "", "", "", "", "", "", "", "",
				tr[2], tr[3], tr[0], tr[1]);
			//druk konkretnego wiersza 
			DruP(new string[] { "p01", "Poz", "Data", "Dowód", "", " Nr dokumentu", "Kto-nazwa, nazwisko", "Opis", "", "T", "Kurs",
				"Data", "Przychód $$", "Rozchód $$", "Przychód", "Rozchód" });
			//drugi wiersz
			DruP(new string[] { "p02", "", "", "", "", "", "", "", "", "", "",
				"kursu", "", "", "", "" });
		}
	}
}
