/*
 * Builds the object-list report. A00 reduces the version to one character, runs algorithm 90 and
 * header 91 with selection on, then adjusts columns, sorts table t1 and may print an empty p02
 * row. A91 sets the title and report flags and prints the two heading rows p21/p22, whose labels
 * depend on idfirm and sub3.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt1
{
	/// <summary>
	/// BUDZET - OBIEKTU
	/// </summary>
	public partial class BUDZETOBIEKT1 : ReportBase
	{
		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Lista obiektów";
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";
			raport_selekcja = true;
			RunAlgor("NAGLOWEK0", 0);
			string sk1 = "Lokalizacja", sk2 = "";
			// Firms other than ZGK get the inventory number over the location; ZGK gets the
			// location alone.
			if (idfirm != "ZGK")
			{
				sk1 = "Nr inwent";
				sk2 = "Lokalizacja";
			}
			else
			{
				sk1 = "Lokalizacja";
				sk2 = "";
			}

			// For Podzlecenia the sub3 heading becomes Pod- over zlec.
			if (sub3 == "Podzlecenia")
			{
				DruP("p21", "Nr     ", sub1, sub2, "Pod-", sub4, sub5, sub6, sub7, sub8, "Nazwa", sk1, "Kierownik", "Kw", "Termin", "Lp");
				DruP("p22", "obiektu", "", "", "zlec.", "", "", "", "", "", "Opis ", sk2, "", "", "od-do", "");
			}
			else
			{
				DruP("p21", "Nr     ", sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8, "Nazwa", sk1, "Kierownik", "Kw", "Termin", "Lp");
				DruP("p22", "obiektu", "", "", "", "", "", "", "", "", "Opis ", sk2, "", "", "od-do", "");
			}
		}

		public void A00()
		{
			wersja = IsEmpty(wersja) ? 1 : wersja;
			// Keeps only the first character, so 12 becomes 1; an empty version first becomes 1.
			wersja = Substring(ToString(wersja), 0, 1);

			selekcja = true;
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);

			selekcja = false;
			ColumnHide("p04,P04", "sub4", false);
			ColumnHide("p05,P05", "sub5", false);
			ColumnHide("p06,P06", "sub6", false);
			ColumnHide("p07,P07", "sub7", false);
			ColumnHide("p08,P08", "sub8", false);

			if (idfirm != "PEC")
				ColumnHide("p14,P14", "lporz", false);

			if (idfirm == "ZGK")
				ColumnHide("p12,P12", "Kw", false);

			TOrder = Tabl(0);
			TKumul = Tabl(0);

			SqlSorti("t1", TOrder, TKumul);

			if (!druk_zak)
			{
				LineMove(-1, "p02");
				DruP("p02", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
			}
		}
	}
}
