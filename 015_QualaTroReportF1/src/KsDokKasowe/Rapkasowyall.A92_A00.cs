using QualaTro.Algor;
using System.Collections.Concurrent;


namespace QualaTro.Report.F1.KsDokKasowe
{
	/// <summary>
	/// Generator raportu
	/// </summary>
	public partial class Rapkasowyall : ReportBase
	{
		#region Block 92
		/// <summary>
		/// Wykonywany raz na końcu algorytmu
		/// </summary>
		public void A92()
		{
			p = 1;
			// Prints the page total from ts, then the running total from tr; ts is cleared
			// afterwards, but tr is not, so tr keeps accumulating.
			DruP("p08", "", "", "", "", "", "", "", "Strona razem", "", ts[0], ts[1],"","" );
			DruP("p08", kon_rap, "", "", "", "", "", "", "Narastająco razem", "", tr[0], tr[1],"","");
			ts = Tabl(0m, 0m);
		}
		#endregion

		#region Block 00
		/// <summary>
		/// Wykonywany raz na początku algorytmu
		/// </summary>
		public void A00()
		{
			sum = 0;
			il_kp = 0; // Ilość kupon
			il_kw = 0; // Ilość kwit
			il_poz = 0;
			p1 = 0;
			pocz_rap = "Poczatek raportu";
			kon_rap = "";
			ts = Tabl(0m, 0m); // Sumy na stronę
			tr = Tabl(0m, 0m);
			tobr = Tabl(0m, 0m);

			RunAlgor(raportShort, 90); // Sumowanie 

			// selekcja is true only while block 91 runs in this pass, and is false again before
			// Header registers block 91.
			selekcja = true;
			RunAlgor(raportShort, 91);
			selekcja = false;

			Header(raportShort, 91);
			Footer(raportShort, 92);
			// Cleared after Header and Footer are registered, while kon_rap is set only after
			// SqlSorti.
			pocz_rap = "";
			TOrder = Tabl(0);

			TKumul = Tabl(0);

			SqlSorti("t", TOrder, TKumul); // Link SQL
			kon_rap = "Koniec raportu";
		}
		#endregion
	}
}
