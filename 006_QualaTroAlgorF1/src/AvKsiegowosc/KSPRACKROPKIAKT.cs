
/*
 * Draws a department label and, beside it, the department description from the newest contract of
 * the person whose id is KSPRACKROPKIAKT.id; A01 just delegates to A03.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KSPRACKROPKIAKT : AlgorBase
    {
        public void A01()
        {
            A03();
        }

        public void A03()
        {

            font1 = Tabl("Courier New", 10, 0);
            font2 = Tabl("Courier New", 10, 1);

            color = "0;0;0";
            color1 = "0;0;50";
            color2 = "255;0;0";

            DrawString("Dział:                ", "font1", color, 15, 10);
            // With DISTINCT ON and d_start DESC, only the newest contract row is kept, and
            // coalesce yields an empty string when no department entry matches.
            s1 = @" select distinct on (id_ka_perso) coalesce(sp.opis,'')
       		 	    from ka_umowy u
            	   	LEFT JOIN ( SELECT dz.kods, dz.opis
            		  			FROM ka_slownik s
            					LEFT JOIN ka_slownik_poz dz ON s.id = dz.id_ka_slownik 	AND s.kods::text = 'DZIAŁ'::text) sp ON u.dzial::text = sp.kods::text
            	    where u.id_ka_perso=:KSPRACKROPKIAKT.id
            		order by id_ka_perso,d_start DESC
            		";
            SqlSetCommand(s1);
            SqlOpenQuery();
            T = ReadSelect();
            // Nothing is drawn beside the label when the person has no contract.
            if (IsSelect) DrawString(T[0], "font1", color1, 70, 10);
        }
    }
}
