/*
 * Prints the contract's date ranges from ka_kurch as "from-to," pairs after the opis label,
 * advancing the vertical position p by 5 per printed line; if nie_kurch is set and nothing was
 * printed, opis2 is printed instead.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWPRAC : ReportBase
    {
        public void A16()
        {
            s2 = " select to_char(d_od,'dd.MM.yyyy'), to_char(d_do,'dd.MM.yyyy')\r\n              	" +
                    "		from ka_kurch\r\n            		where id_ka_umowy=:_idumowy and " + warunek + "\r\n            		order by d_od\r\n            		";
            SqlSetCommand(s2);
            SqlAddParameter("_idumowy", t[19]);
            SqlOpenQuery(2);
            // ujemnik = 2 makes the first line, which carries opis, flush after 2 ranges; later
            // lines flush after 4.
            fl = true; licznik = 0; druk1 = opis; ujemnik = 2; druk_opis = false;
            dynamic k;
            while (SqlRead(2, out k))
            {
                licznik = licznik + 1;
                druk1 = druk1 + " " + k[0] + "-" + k[1] + ",";
                if (licznik + ujemnik > 3)
                {
                    Draw("STR", druk1, "Courier New", 9, 2, 0, 0, 0, 5, p, 0);
                    p = p + 5;
                    druk1 = ""; licznik = 0; ujemnik = 0;
                    druk_opis = true;
                }
                fl = false;
            }
            // With no rows fl stays true, so opis alone is never printed; druk1 is empty when the
            // last row just flushed.
            if (druk1 != "" && !fl)
            {
                Draw("STR", druk1, "Courier New", 9, 2, 0, 0, 0, 5, p, 0);
                p = p + 5;
                fl = false;
                druk_opis = true;
            }
            if (nie_kurch)
            {
                if (!druk_opis)
                {
                    Draw("STR", opis2, "Courier New", 9, 2, 0, 0, 0, 5, p, 0);
                    p = p + 5;
                }
            }
        }
    }
}
