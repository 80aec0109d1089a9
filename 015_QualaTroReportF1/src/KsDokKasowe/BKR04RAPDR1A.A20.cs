/*
 * Prints the closing part of a cash-document report: it totals the printed table, writes the
 * amount in words, then prints signature blocks. Labels and names come from ks_podpisy, matched by
 * document series and cash-register code. A found row's first column picks a layout of two, three
 * or four signature columns. With no row, fixed captions are printed: one layout for series
 * starting with "KP" and another for all other series.
 */
using System.Windows;


namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04RAPDR1A : QualaTro.Algor.ReportBase
    {
        public void A20()
        {
			ab = ab + 1;
  			kropki = "......................";
			// Any podpisN stored as the literal 'user' is replaced with the real_name of the
			// current database user from iksys.users.
			p0 = @"
            	  select i_podpisy,
            	         opis1,CASE WHEN podpis1::text = 'user'::text THEN ( SELECT users.real_name FROM iksys.users
            			           WHERE users.user_name::name = (( SELECT current_user)))
            				ELSE podpis1 END AS podpis1,
            	         opis2,CASE WHEN podpis2::text = 'user'::text THEN ( SELECT users.real_name FROM iksys.users
            			           WHERE users.user_name::name = (( SELECT current_user)))
            				ELSE podpis2 END  AS podpis2,
            	         opis3,CASE WHEN podpis3::text = 'user'::text THEN ( SELECT users.real_name FROM iksys.users
            			           WHERE users.user_name::name = (( SELECT current_user)))
            				ELSE podpis3 END  AS podpis3,
            	         opis4,CASE WHEN podpis4::text = 'user'::text THEN ( SELECT users.real_name FROM iksys.users
            			           WHERE users.user_name::name = (( SELECT current_user)))
            				ELSE podpis4 END AS podpis4
            	  from ks_podpisy
            	  left join sl_kasa sl on sl.id = id_sl_kasa
             	  where slsd = :_sd and sl.kods=:_kasa";
			SqlSetCommand(p0);
			SqlAddParameter("_kasa", Rap[0]);
			SqlAddParameter("_sd", Rap[3]);
			SqlOpenQuery();
			// Indexes follow the select list: 0 is i_podpisy, odd indexes are the opisN captions
			// and even indexes the podpisN names, so each layout prints a caption row, then a name
			// row.
			Podpis = (object[])ReadSelect();
			if (IsSelect) {
				LineMin(3, "n02");
				LineMinAdd(1, "n03");
				LineMinAdd(2, "n01");
				LineMinAdd(1, "p04");
				tm = Tabl(-1, -1, 1, 5, -1);
				DTVDru("SUM", "p04", "tm");
				LineMove(1, "n01");
				// Reads the RAZEM row, column 5, of the SUM table just printed, and Slownie spells
				// it out.
				cnum = DTVRead("SUM", "RAZEM", 5);
				DruY("n01", "Słownie zł:", Slownie(ToDecimal(cnum)));
				// Any i_podpisy other than 2, 3 or 4 prints no signature block.
				if (Podpis[0] == 2) {
					DruP("q02");
					DruP("q02", Podpis[1], Podpis[3]);
					DruP("q02");
					DruP("q02", Podpis[2], Podpis[4]);
				}
				else {
					if (Podpis[0] == 3) {
						DruP("q03");
						DruP("q03", Podpis[1], Podpis[3], Podpis[5]);
						DruP("q03");
						DruP("q03", Podpis[2], Podpis[4], Podpis[6]);
					}
					else {
						if (Podpis[0] == 4) {
							DruP("q04");
							DruP("q04", Podpis[1], Podpis[3], Podpis[5], Podpis[7]);
							DruP("q04");
							DruP("q04", Podpis[2], Podpis[4], Podpis[6], Podpis[8]);
						}
					}
				}
			}
			else {
				// This is the fixed-caption fallback, split on the first two characters of the
				// series.
				if (Substring(Rap[3], 0, 2) == "KP") {
					LineMin(3, "n02");
					LineMinAdd(1, "n03");
					LineMinAdd(2, "n01");
					LineMinAdd(1, "p04");
					tm = Tabl(-1, -1, 1, 5, -1);
					DTVDru("SUM", "p04", "tm");
					LineMove(1, "n01");
					cnum = DTVRead("SUM", "RAZEM", 5);
					DruY("n01", "Słownie:", Slownie(ToDecimal(cnum)));
					DruP("n02");
					DruP("n02", "Wystawił", "Sprawdził", "Zatwierdził", "", "      Kwotę powyższą otrzymałem", "");
					DruP("n02");
					DruP("n03", kropki, kropki, kropki, "", kropki);
				}
				else {
					// Reserves one more line each for n02 and n03 than the KP branch, because its
					// signature block has three rows.
					LineMin(4, "n02");
					LineMinAdd(2, "n03");
					LineMinAdd(2, "n01");
					LineMinAdd(1, "p04");
					tm = Tabl(-1, -1, 1, 5, -1);
					DTVDru("SUM", "p04", "tm");
					LineMove(1, "n01");
					cnum = DTVRead("SUM", "RAZEM", 5);
					DruY("n01", "Słownie:", Slownie(ToDecimal(cnum)));
					LineMove(1, "n02");
					DruP("n02", "Wystawił", "Sprawdził", "Zatwierdził", "         Kwotę powyższą", "");
					LineMove(1, "n02");
					DruP("n03", " ", " ", "", "wypłaciłem ", "otrzymałem");
					LineMove(1, "n02");
					// The dotted strings leave room for handwritten signatures under each caption.
					DruP("n03", kropki, kropki, kropki, kropki, kropki);
				}
			}
		}
    }
}
