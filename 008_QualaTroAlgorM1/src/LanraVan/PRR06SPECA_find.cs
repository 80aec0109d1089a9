/*
 * Loads kraty.paczki_do_ocynkowni rows for the master's id_kontr_perso into the grid, optionally
 * narrowed by the toolbar search text and ordered by rok_kal, zlecenie.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR06SPECA_find : AlgorBase
    {
        public void A05()
        {
            find = GetToolStripValue("PRR06SPECA", "PRR06SPECA_find");
            T    = (object[])ReadFieldMaster("id_kontr_perso");
            // A search of only +, *, ( or ) leaves the grid untouched.
            if (find == "+" || find == "*" || find == "(" || find == ")")
                return;

            if (IsEmpty(T[0])) 
                wh = " id_kontr_perso is null ";
            else 
                wh = " id_kontr_perso=" + ToString(T[0]);

            //**Filtr
            if (Length(find) > 0)
            {
                find = Replace(find, ".", "_");

                // strpos equal to 1 means prefix match: "12.3" matches zlecenie "12.34", since
                // dots become underscores on both sides.
                wh = wh+ " AND strpos(replace(zlecenie::text,'.','_')::text, E'"+ (find + "").Replace("\\", "\\\\").Replace("'", "''") + "')=1";
            }

            GridSelect("*", "kraty.paczki_do_ocynkowni", wh, "", "", "", "rok_kal,zlecenie");
        }
    }
}
