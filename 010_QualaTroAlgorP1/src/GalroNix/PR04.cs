/*
 * Reads one contract's start date, latest end date and department and draws them as a header, then
 * hides or shows the k_skladka column depending on a dictionary parameter for the loan kind chosen
 * in the toolstrip. A00 calls A03 first, so the header is drawn before the column lookup. A09
 * checks the order of two date fields on the form.
 */
namespace QualaTro.Algor.P1.GalroNix {
    public class PR04 : AlgorBase {
        public void A00() {
            A03();
            rodz = GetToolStripValue("PR04", "PR04_rodzaj");
            s1 =
                @"
            	SELECT parametr
            	FROM ka_slownik_poz poz
            	WHERE poz.kods = :_rodz AND poz.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'POZYCZKI')
                 ";
            SqlSetCommand(s1);
            SqlAddParameter("_rodz", rodz);

            SqlOpenQuery(0);
            var zb = ReadSelect(0);
            // With no matching row, IsSelect is false and the column's visibility is left
            // unchanged; an empty parameter hides k_skladka, a non-empty one shows it.
            if (IsSelect) {
                if (IsEmpty(zb[0]))
                    HideColumn("k_skladka", true);
                else
                    HideColumn("k_skladka", false);
            }
        }
        public void A03() {
            font1 = Tabl("Courier New", 10, 0);
            font2 = Tabl("Courier New", 10, 1);
            color = "0;0;0";
            color1 = "0;0;50";
            color2 = "255;0;0";

            DrawString("Data zatrudnienia:    ", "font1", color, 15, 20);
            DrawString("Data zwolnienia:      ", "font1", color, 300, 20);
            DrawString("Dział:                ", "font1", color, 15, 50);

            // DISTINCT ON with ORDER BY d_od DESC keeps only the newest ka_umowa row per contract,
            // so the end date comes from that row; coalesce turns a missing end date or department
            // into an empty string.
            s1 =
                @" SELECT u.d_start::text, coalesce(ua.d_end_umowy::text,''),coalesce(sp.opis,'') 
                    FROM ka_umowy u
            		LEFT JOIN
            		 ( SELECT DISTINCT ON (ka_umowa.id_ka_umowy) ka_umowa.id, ka_umowa.id_ka_umowy, ka_umowa.d_end_umowy
            		   FROM ka_umowa
            	       ORDER BY ka_umowa.id_ka_umowy, ka_umowa.d_od DESC) ua ON ua.id_ka_umowy = u.id
            	   LEFT JOIN ( SELECT dz.kods, dz.opis
            	               FROM ka_slownik s
            	               LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik AND s.kods::text = 'DZIAŁ'::text) sp ON u.dzial::text = sp.kods::text
            	    WHERE u.id=:PR04.id_ka_umowy
            		";

            SqlSetCommand(s1);
            SqlOpenQuery(0);
            T = ReadSelect(0);
            if (IsSelect) {
                DrawString(ToString(T[0]), "font1", color1, 200, 20);
                DrawString(ToString(T[1]), "font1", color1, 450, 20);
                DrawString(T[2], "font1", color1, 70, 50);
            }
        }
        public void A09() {
            // DN[0] holds d_pozyczki and DN[1] holds d_zakon, in the order the field names are
            // passed.
            DN = ReadField("d_pozyczki", "d_zakon");
            // The check is skipped when either date is empty, and equal dates pass because only a
            // strictly earlier d_zakon is rejected.
            if (!IsEmpty(DN[1]) && !IsEmpty(DN[0])) {
                if (DN[1] < DN[0]) {
                    ShowM("'Data spłaty zakończenia' nie może być wcześniejsza od 'Data przyznania'", "Komunikat", 0, 3);
                    // Only this failure path sets result; the method never sets it to true.
                    result = false;
                }
            }
        }
    }
}
