/*
 * Fills the grid from produkcja.wiazki_klient, filtering by the tool-strip text as a
 * case-insensitive regex over three number columns, plus rows sharing a matching row's komplet.
 */
namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO11A_find : AlgorBase
    {
        public void A03()
        {

            find = GetToolStripValue("PRO11A","PRO11A_find");

            if (find == "+" || find == "*" || find == "(" || find == ")")
                return;

            wh = " true ";

           if (Length(find) > 0){
                 string pattern = find + "";
                 // Doubled quotes keep the pattern inside the SQL string literal.
                 pattern = pattern.Replace("'", "''");

                 where = "row(nr_klient,nr_producent,nr_inne)::text~*'" + pattern + "'";
                 wh = wh + " and " + where;

                 // SQL AND binds tighter than OR, so a row passes if it matches itself or its
                 // komplet matches.
                 wh = wh + " or komplet in (select komplet from produkcja.wiazki_klient  p3 where komplet is not null";
                 wh = wh + " and " + where + " )";

            }

            _select =
"*,"+
"case when komplet is not null then 3 else null end as f_icolor, "+
"null::text as f_projekt,  "+
"null::text as f_wzorzec,  "+
"null ::text as f_koszyk";

            GridSelect(_select, " produkcja.wiazki_klient ", wh, "", "", "", "id");

         }
    }
}
