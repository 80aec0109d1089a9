/*
 * Reads the toolbar search text and shows matching ka_urzedy_skarb rows in the grid.
 */
using System;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class KSURZEDYSKARB_find : AlgorBase
    {
        public void A05()
        {
            find = GetToolStripValue("KSURZEDYSKARB", "KSURZEDYSKARB_find");

            // Exactly these single characters end the method without any query.
            if (find == "+" || find == "*" || find == "(" || find == ")")
            {
                return;
            }

            if (Length(find)>0)
            {//adres
                // Nulls become empty strings, and ~* matches case-insensitively; doubled quotes
                // keep the text inside the literal.
                wh = $@"
            		coalesce(kod_us,'')||' '||coalesce(nazwa1,'')||' '||coalesce(kodpoczt,'')||' '||coalesce(miejscowosc,'')||' '||coalesce(adres,'')::text~*'{Convert.ToString(find).Replace("'", "''")}'
            		";
            }
            else
            {
                // An empty search keeps every row.
                wh = " true	";
            }

            this.GridSelect("*", " ka_urzedy_skarb ", wh, "","","", "miejscowosc");

        }

    }
}
