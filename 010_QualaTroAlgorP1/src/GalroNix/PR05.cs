/*
 * Draws a header of employment details and checks two form dates. A00 only calls A03, which draws
 * fixed labels, runs one SQL query for a contract and draws its three values beside them, or blank
 * strings when no row comes back. A09 reads d_przyst and d_wyst and rejects a d_wyst earlier than
 * d_przyst.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Linq;




namespace QualaTro.Algor.P1.GalroNix
{
    public class PR05 : AlgorBase
    {
        public void A00()
        {
            A03();
            return;
        }

        public void A03()
        {
            font1 = Tabl("Courier New", 10, 0);
            font2 = Tabl("Courier New", 10, 1);
            color = "0;0;0";
            color1 = "0;0;50";
            color2 = "255;0;0";
            DrawString("Data zatrudnienia:    ", "font1", color, 15, 20);
            DrawString("Data zwolnienia:      ", "font1", color, 300, 20);
            DrawString("Dział:                ", "font1", color, 15, 50);
            // DISTINCT ON with ORDER BY d_od DESC keeps only the newest ka_umowa row per contract,
            // and coalesce turns a missing end date or department into an empty string, so the
            // LEFT JOINs still yield one row.
            s1 = string.Concat(new[]
            {
                "SELECT u.d_start::text,coalesce(ua.d_end_umowy::text,''),coalesce(sp.opis,'') \r\n                   FROM ka_umowy u\r\n            \t   LEFT JOIN\r\n            \t\t ( SELECT DISTINCT ON (ka_umowa.id_ka_umowy) ka_umowa.id, ka_umowa.id_ka_umowy,  ka_umowa.d_end_umowy\r\n            \t\t   FROM ka_umowa\r\n            \t       ORDER BY ka_umowa.id_ka_umowy, ka_umowa.d_od DESC) ua ON ua.id_ka_umowy = u.id\r\n            \t  LEFT JOIN ( SELECT dz.kods, dz.opis\r\n            \t              FROM ka_slownik s\r\n            \t              LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik AND s.kods::text = 'DZIAŁ'::text) sp ON u.dzial::text = sp.kods::text\r\n            \t  WHERE u.id=:PR05.id_ka_umowy\r\n            \t\t"
            });
            SqlSetCommand(s1);
            SqlOpenQuery();
            T = ReadSelect(0);
            // With no row, blank strings are drawn at the same coordinates the values would use.
            if (IsSelect)
            {
                DrawString(ToString(T[0]), "font1", color1, 200, 20);
                DrawString(ToString(T[1]), "font1", color1, 450, 20);
                DrawString(T[2], "font1", color1, 70, 50);
            }
            else
            {
            DrawString("                     ", "font1", color1, 200, 20);
            DrawString("                     ", "font1", color1, 450, 20);
            DrawString("                     ", "font1", color1, 70, 50);
            }
            return;
        }

        public void A09()
        {
            DN = ReadField("d_przyst", "d_wyst");
            // If either date is empty the check is skipped and result is left unchanged.
            if (IsEmpty(DN[1]) || IsEmpty(DN[0]))
            {
                return;
            }
            // Equal dates pass, since only a strictly earlier d_wyst shows the message and sets
            // result to false.
            if (DN[1] < DN[0])
            {
                ShowM("'Data wystąpienia' nie może być wcześniejsza od 'Data przystąpienia'", "Komunikat", 0, 3);
                result = false;
            }
            return;
        }
    }
}
