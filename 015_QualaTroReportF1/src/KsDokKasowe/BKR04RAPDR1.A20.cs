/*
 * Prints the closing part of a cash document: a totals row, the total amount passed through
 * Slownie, and a signature block. The signature labels and names are read from ks_podpisy for the
 * cash desk in Rap[0] and the document code in Rap[3]. When no such row exists, a fixed signature
 * layout is printed instead, chosen by whether Rap[3] starts with "KP".
 */
using System.Linq;
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04RAPDR1 : ReportBase
    {
        public void A20()
        {
            ab = ab + 1;
            // These dots are the blank lines for signing in both fallback layouts.
            kropki = "......................";
            // A stored podpisN of exactly 'user' is replaced by the real_name of the users row
            // whose user_name is the current database login. Because the where clause tests
            // sl.kods, rows with no matching sl_kasa entry are dropped despite the left join.
            p0 =
            	   @"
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
            // Rap[3] is bound here as the document code and is tested again below for the "KP"
            // prefix.
            SqlAddParameter("_kasa", Rap[0]);
            SqlAddParameter("_sd", Rap[3]);
            SqlOpenQuery(0);
            // Indices follow the select list: 0 is i_podpisy, odd indices are opis labels and even
            // ones are podpis names. For example, with a count of 3, labels 1, 3 and 5 are printed
            // first, then names 2, 4 and 6.
            Podpis = ReadSelect(0);
            // A count outside 2 to 4 still prints the totals and the amount line but no signature
            // lines.
            if (IsSelect)
            {
                LineMin(3, "n02");
                LineMinAdd(1, "n03");
                LineMinAdd(2, "n01");
                LineMinAdd(1, "p04");
                tm = Tabl(-1, -1, 1, 5, -1);
                DTVDru("SUM", "p04", "tm");
                LineMove(1, "n01");
                // The total is read back from the "SUM" output after the table is printed, so it
                // must follow DTVDru.
                cnum = DTVRead("SUM", "RAZEM", 5);
                DruY("n01", "Słownie:", Slownie(ToDecimal(cnum)));
                if (Podpis[0] == 2)
                {
                    DruP("q02");
                    DruP("q02", Podpis[1], Podpis[3]);
                    DruP("q02");
                    DruP("q02", Podpis[2], Podpis[4]);
                }
                else if (Podpis[0] == 3)
                {
                    DruP("q03");
                    DruP("q03", Podpis[1], Podpis[3], Podpis[5]);
                    DruP("q03");
                    DruP("q03", Podpis[2], Podpis[4], Podpis[6]);
                }
                else if (Podpis[0] == 4)
                {
                    DruP("q04");
                    DruP("q04", Podpis[1], Podpis[3], Podpis[5], Podpis[7]);
                    DruP("q04");
                    DruP("q04", Podpis[2], Podpis[4], Podpis[6], Podpis[8]);
                }
            }
			else{
                // Fallback when no ks_podpisy row matched. "KP" codes get one receiving column.
                // Other codes get an extra row with both "wypłaciłem" and "otrzymałem", which is
                // why their LineMin counts are larger.
                if (Substring(Rap[3], 0, 2) == "KP")
                {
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
                else
                {
                    LineMin(4, "n02");
                    LineMinAdd(2, "n03");
                    LineMinAdd(2, "n01");
                    LineMinAdd(1, "p04");
                    tm = Tabl(-1, -1, 1, 5, -1);
                    DTVDru("SUM", "p04", "tm");
                    LineMove(1, "n01");
                    cnum = DTVRead("SUM", "RAZEM", 5);
                    DruY("n01", "Słownie zł:", Slownie(ToDecimal(cnum)));
                    LineMove(1, "n02");
                    DruP("n02", "Wystawił", "Sprawdził", "Zatwierdził", "         Kwotę powyższą", "");
                    LineMove(1, "n02");
                    DruP("n03", " ", " ", "", "wypłaciłem ", "otrzymałem");
                    LineMove(1, "n02");
                    DruP("n03", kropki, kropki, kropki, kropki,kropki);
                }
            }
        }
    }
}
