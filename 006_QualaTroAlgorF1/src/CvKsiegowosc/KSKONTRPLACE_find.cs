/*
 * Reloads the grid from kontr, filtered by a toolbar search string that is first passed through
 * the SQL function valid_regular, then positioned on the first row sorted by skrot.
 */
using System;

namespace QualaTro.Algor.F1.CvKsiegowosc
{
    public class KSKONTRPLACE_find : AlgorBase
    {
        public void A05()
        {
            find = GetToolStripValue("KSKONTRPLACE", nameof(KSKONTRPLACE_find));
            SqlSetCommand(" select valid_regular(:a ::text) ");
            SqlAddParameterT<string>("a", find);
            SqlOpenQuery();
            {
                VAL = (object[])ReadSelect();
                // The function's result, not the raw toolbar text, becomes the search pattern.
                find = VAL[0];
            }
            if (Length(find) > 0)
            {
                // ~* is a case-insensitive regex match over nip, nr_kontr and skrot joined by
                // spaces; doubling single quotes keeps the pattern inside the SQL literal.
                wh = " nip||' '||nr_kontr||' '||skrot ~* '" + Convert.ToString(find).Replace("'", "''") + "'";
            }
            else
            {
                // An empty pattern matches every row, still limited by where_oddzial.
                wh = " true";
            } // if

            wh = wh + " and where_oddzial(seria::text,':oddzial') ";
            fr = "kontr  ";
            sel = "id,prefix,nip,nr_kontr,skrot,nazwa1,nazwa2,nazwa3,ulica,kod,poczta,miejsce,id_wojew,nr_tel,kraj";
            GridSelect(sel, fr, wh, "", "", "", "skrot");
            GridFirstRec();
            return;
        }
    }
}
