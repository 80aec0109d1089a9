/*
 * Produces the report in steps. A00 hides the twelve columns and stops with a message when no
 * analysis date is set. It then resets lp, runs steps 90 (query) and 91 (heading) with selekcja
 * set, and calls SqlSorti on "t". A01 reads one row from t: it can force a page break, draws a
 * centred caption for the first row of a page, and prints either a numbered line or a continuation
 * line.
 */
using System; 
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrRcpBz
{
	public partial class RCPPODW:ReportBase
	{		
		public void A90()
		{
			// WHERE true leaves room for a selection: WarSelekt "a = 1" turns the clause into
			// "WHERE a = 1 AND  true". The column list types the rows the function returns and
			// fixes the t indexes that A01 reads.
			s1 = @"	SELECT * 
                    FROM kadry.rcp_podwykonawcy( :data_start :: date, :il_dni :: integer, null :: bigint) x
            		(new_line boolean, new_page boolean, nazwisko text, imie text, karta text, data text, czas text, czas2 text, status text, status2 text, godziny text, godziny2 text, bledy text, nip text, skrot text, nr_kontr text)
            		WHERE true
            	 ";
			if (WarSelekt != "")
			{
				s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
			}

			SqlSetCommand(s1);
            // The casts are needed because the fields are untyped; A00 has already refused an
            // empty data_start.
            SqlAddParameterT("data_start", (DateTime)data_start);
            SqlAddParameterT("il_dni", (int)il_dni);
			SqlOpenQuery();
		}

		
		
		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Analiza godzin wykonywania zlecenia";
			raport_selekcja = true;
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";
			RunAlgor("NAGLOWEK0");
			DruP(new string[] { "p21", "Lp", "Nazwisko i imię", "Nr karty", "Wejście", "       ", "    ", "Wyjście", "Status", " ", "Il. godz.", "Godziny", " " });
			DruP(new string[] { "p22", "  ", "               ", "rcp      ", "Data  ", "godzina", "Data", "godzina", "      ", " ", "wyk. zlec", "umowa  ", " " });
		}

		public void A00()
		{
			ColumnHide("p00", "Lp", true);
			ColumnHide("p01", "Nazwisko i imię", true);
			ColumnHide("p02", "Numer Rcp", true);
			ColumnHide("p03", "Data od", true);
			ColumnHide("p04", "Godzina od", true);
			ColumnHide("p05", "Data do", true);
			ColumnHide("p06", "Godzina do", true);
			ColumnHide("p07", "Status wejścia", true);
			ColumnHide("p08", "Status wyjścia", true);
			ColumnHide("p09", "Ilość godzin wykonywania zlecenia", true);
			ColumnHide("p10", "Ilość godzin umowna wykonywania zlecenia", true);
			ColumnHide("p11", "Błędy", true);

			if (IsEmpty(data_start)) { ShowM("Należy określić w selekcji 'Datę analizy RCP'"); return; }
			lp = 0;
			
			// selekcja is true only while steps 90 and 91 run.
			selekcja = true;
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);
			selekcja = false;
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			SqlSorti("t", TOrder, TKumul);
		}

		public void A01()
		{
			if (t[1])
			{
				NowaStrona ();
				lp = 0;
			}
			if (lp == 0)
			{
				opis = "NIP " + ToString(t[13]) + " " + ToString(t[14]) + " Nr kontr " + ToString(t[15]);
				// Centres the caption: if LengthText reports 90, x = (210 - 90) / 2 = 60.
				x = (210 - ToInt(LengthText(opis, "Verdana", 10, 1))) / 2d;
				Draw("STR", opis, "Verdana", 10, 1, 0, 0, 0, x, 25, 0);
			}
			if (t[0]) 
			{
				lp = lp + 1;
				DruY ("p01", lp, (string)t[2]+" "+(string)t[3], t[4], t[5], t[6], t[5], t[7], t[8], t[9], t[10], t[11], t[12]);
			}
			else 
			{ 
				// When t[0] is false, the number, name and card cells stay empty and lp does not
				// advance.
				DruY ("p02", "", "", "", t[5], t[6], t[5], t[7], t[8], t[9], t[10], t[11], t[12]); 
			} 
		}

	}
}
