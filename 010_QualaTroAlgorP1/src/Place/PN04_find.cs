/*
 * Loads the grid of payment lists of kind 'D' for the period bound to :rokKal and :mcKal,
 * optionally narrowed by search text. A05 builds the filter into wh and the columns into pola,
 * then passes both to GridSelect.
 */
using System;
using System.Linq;

namespace QualaTro.Algor.P1.Place
{
    public class PN04_find : AlgorBase
    {
        public void A05()
        {
            find = GetToolStripValue("PN04", "PN04_find");
            // A lone regex operator would be an invalid pattern for ~*, so the method returns
            // without querying.
            if (find == "+" || find == "*" || find == "(" || find == ")")
            {
                return;
            }
            if (Length(find) > 0)
            {
                // Doubling single quotes keeps the text inside the SQL string literals.
                string safeFind = Convert.ToString((object)find).Replace("'", "''");
                // Names match anywhere, case-insensitively; numbers must match whole, using
                // nr_prac when zlepr is 'P' and nr_zlec when it is 'Z'.
                wh = @"
            			rok=:rokKal and mc=:mcKal and rodzaj_wypl='D'
            			and id in
            				 (select p.id from pl_listy p
            						left join pl_bpeditb s on s.id_pl_listy=p.id
            						left join ka_umowa u on u.id=s.id_ka_umowa
            						join ka_perso per on per.id=u.id_ka_perso
            						where p.rodzaj_wypl='D' and p.rok=:rokKal and p.mc=:mcKal and  where_oddzial(p.oddzial::text,oddzial()::text)
            						and (per.nazwisko||' '||per.imie~*'" + safeFind + @"' or
            							case when s.zlepr='P' then per.nr_prac~*'^" + safeFind + @"$'
            								when s.zlepr='Z' then per.nr_zlec~*'^" + safeFind + @"$'
            							end
            							)
            				)
            		";
            }
            else
            {
                wh = "\trok=:rokKal and mc=:mcKal and rodzaj_wypl='D' ";
            }
            wh += " and where_oddzial(oddzial::text,oddzial()::text) ";
            // Null amounts count as zero, and only rows whose przejecie is null or false are
            // summed.
            pola = " *,lpad(nr_listy,10,'0') as f_nr_listy,(select sum(coalesce(p_ror1,0)+coalesce(p_ror2,0)+coalesce(p_kasa,0)) from pl_bparch where coalesce(przejecie, false) = false and id_pl_listy = pl_listy.id) as f_ror";
            // Padding makes "9" sort before "10" ("0000000009" < "0000000010").
            GridSelect(pola, "pl_listy", wh, "", "", "", "lpad(nr_listy,10,'0')");
        }
    }
}
