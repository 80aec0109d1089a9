/*
 * Prints a price and dimension listing for one order, restricted to the items of one
 * specification. A52 sets up a parameterised query and reads it row by row through result slot 2.
 * It prints a two-line column header before the first row, guarded by the shared flag nag_52, and
 * then prints one line per row.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
    public partial class PRR02SDRU4 : ReportBase
    {
        public void A52()
        {
            // The inner select keeps only price rows whose item also appears in the production
            // data for the given specification. Every join is a left join, so a row with no
            // matching lookup is still listed, with null in those columns. The price from the
            // position table is reached through the kpr record, so it is null when that link is
            // missing.
            c1 = @"	select m.magazyn,
            	           s.indek,
            	           x.nazwa,
            	           j.jmiar,
            	           x.cena0,
            	           cena00,
            	           poz.cena0 as cena_kpr,
            	           n_dlugosc,
            	           n_grubosc,
            	           n_wysokosc,
            	           n_szerokosc,
            	           r_dlugosc,
            	           r_grubosc,
            	           r_wysokosc,
            	           r_szerokosc 
                    from
            		(SELECT id_mg_magazyny,
            			id_mg_slin,
            			y.nazwa,
            			id_mg_jmiar,
            			cena0,
            			cena00,
            			id_mg_kpr,
            			n_dlugosc,
            			n_grubosc,
            			n_wysokosc,
            			n_szerokosc,
            			r_dlugosc,
            			r_grubosc,
            			r_wysokosc,
            			r_szerokosc
            		 FROM kraty.kro_zlec_ceny_m y
            		 WHERE id_kro_zlec = :_id and id_mg_slin in (SELECT id_mg_slin FROM kraty.kro_dane_produkcyjne WHERE id_kro_zlec_spec = :_id_spec) ) x
            				left join mg_magazyny m on m.id = x.id_mg_magazyny
            				left join mg_slin s on s.id = x.id_mg_slin
            				left join mg_jmiar j on j.id = x.id_mg_jmiar
            				left join mg_kpr kpr on kpr.id = x.id_mg_kpr
            				left join mg_velsavik_pozycje poz on poz.id = kpr.id_mg_velsavik_pozycje
            		ORDER BY x.nazwa    
                  ";
            SqlSetCommand(c1);
            // _id binds to T[1] and _id_spec to T[0], so the order of T is the reverse of the
            // parameter order in the SQL.
            SqlAddParameterT<long>("_id", T[1]);
            SqlAddParameterT<long>("_id_spec", T[0]);
            SqlOpenQuery(2, null);
            dynamic e;
            while (SqlRead(2, out e))
            {
                // The header is printed only while nag_52 is true and is then switched off. A
                // query that returns no rows prints no header.
                if (nag_52)
                {
                    DruP("c21", "Mag.", "Indeks", "Nazwa", "J. miar.", "C. zak.", "C. umo.", "C. dos.", "Dł. n", "Gr. n", "Wys. n", "Sze. n", "Dł. r", "Gr. r", "Wys. r", "Sze. r");
                    DruP("c22", "  ", "        ", "     ", "      ", "       ", "       ", "       ", "     ", "     ", "      ", "      ", "     ", "     ", "      ", "      ");
                    nag_52 = false;
                }
                // The indices e[0] to e[14] follow the select column order one to one, so
                // reordering the select changes which value lands under each header.
                DruP("c01", e[0], e[1], e[2], e[3], e[4], e[5], e[6], e[7], e[8], e[9], e[10], e[11], e[12], e[13], e[14]);
            }
            LineMove(2, "c01");
        }
    }
}
