/*
 * Lays out an employee ID card for the record bound as :HR11.id. A00 runs A90's query for card
 * number, first name, surname, department and employee number. It then passes the name "t" to
 * SqlSorti. A01 reads those columns as t[0] to t[4] to draw the logo, photo, centered names and a
 * barcode.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrMelvetec
{
	public class BHR11KODK : ReportBase
	{
		public void A90()
		{
			// The LEFT JOIN keeps an employee whose department code has no entry in the
			// dictionary, and coalesce turns that missing description into empty text.
			s1 = "SELECT nr_rcp,\r\n            \t\t\t  imie,\r\n            \t\t\t  nazwisko,\r\n            \t\t\t  coalesce(initcap(poz.opis),''),\r\n            \t\t\t  nr_prac\r\n            \t  FROM ka_umowy u\r\n            \t  JOIN ka_perso p ON p.id = u.id_ka_perso\r\n            \t  LEFT JOIN ka_slownik_poz poz ON poz.kods = u.dzial AND poz.id_ka_slownik = (select id from ka_slownik sl WHERE sl.kods = 'DZIAŁ')\r\n            \t  WHERE u.id = :HR11.id";
			SqlSetCommand(s1);
			SqlOpenQuery(0);
		}

		public void A00()
		{
			raport = "BHR11KODK";
			A90();
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			SqlSorti("t", TOrder, TKumul);
		}

		public void A01()
		{
			EmfToSpoolStream(GetPath(0) + "logo_WELBELOR.jpg", "LogoEMF");
			SqlSetCommand(" SELECT sciezka_folder FROM ka_skl_kadrowe ORDER BY d_od DESC LIMIT 1 ", 0);
			SqlOpenQuery(0);
			TPath = ReadSelect(0);
			Draw("EMF", 10, 5, 29, 12, "LogoEMF");
			sciezka = TPath[0];
			sciezka = TPath[0] + "P?";
			// The path gets "P?" and later t[4] plus "?", and each "?" (code 63) goes to
			// ReplaceAsci with code 92, a backslash.
			sciezka = ReplaceAsci(sciezka, 63, 92);
			sciezka = sciezka + t[4] + "?";
			sciezka = ReplaceAsci(sciezka, 63, 92);
			sciezka2 = sciezka + t[1] + " " + t[2] + ".jpg";
			EmfToSpoolStream(sciezka2, "ZdjecieEMF");
			Draw("REC", 0, 0, 86, 54, 0, 0, 0, 1);
			// This centers the text on x = 25.5; a name 20 units wide gives 25.5 - 10 = 15.5.
			x = 25.5 - ToInt(LengthText(t[1], "Verdana", 9, 1) / 2.0);
			Draw("STR", t[1], "Verdana", 9, 1, 0, 0, 0, x, 20, 0);
			x = 25.5 - ToInt(LengthText(t[2], "Verdana", 9, 1) / 2.0);
			Draw("STR", t[2], "Verdana", 9, 1, 0, 0, 0, x, 25, 0);
			x = 25.5 - ToInt(LengthText(t[3], "Verdana", 7, 1) / 2.0);
			Draw("STR", t[3], "Verdana", 7, 1, 0, 0, 0, x, 30, 0);
			Draw("EMF", 50, 3, 26, 34, "ZdjecieEMF");
			if (!IsEmpty(t[0]))
			{
				Draw("BAR", "0039", "$" + ToString(t[0]), 10, 37, 68, 19);
				Draw("BOX", 5, 53, 75, 3, 255, 255, 255);
			}

			Draw("REC", 0, 0, 86, 54, 0, 0, 0, 1);
		}

		public override void Init()
		{
			Orientacja(true);
		}
	}
}
