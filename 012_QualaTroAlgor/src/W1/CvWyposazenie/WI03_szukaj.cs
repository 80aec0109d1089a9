/*
 * Fills a grid from wyp.v_wp_roznice_inw for the WI03 year, sorted by grupa then d_inw.
 */
using System;
using System.Linq;

using QualaTro.Algor;
namespace QualaTro.Algor.W1.CvWyposazenie
{
    public class WI03_szukaj : AlgorBase
    {
        public void A03()
        {
            // The year must parse as an int, or int.Parse throws.
            r = GetToolStripValue("WI03", "WI03_rok");
            osoba = GetToolStripValue("WI03", "WI03_szukaj");
            where = " rok  =" + int.Parse(r.ToString()).ToString();
            // Matches the search text case-insensitively as a regex over nr_inw and both names,
            // doubling quotes in it.
            if (osoba.Length > 0)
                where = where + @"
                        AND id IN (SELECT id_wp_roznice_inw 
                                FROM wp_roznice_inw_poz a
                                left join wp_ewidencja e on a.id_wp_ewidencja=e.id
                                WHERE row(e.nr_inw,e.nazwa,a.nazwa)::text~* '" + osoba.Replace("'", "''") + "')";
            // f_icolor is null if the row has positions, otherwise 12.
            pola = @"id, grupa, id_wp_rejestry, d_inw, rok,case when exists(select 1 from wp_roznice_inw_poz where id_wp_roznice_inw = wyp.v_wp_roznice_inw.id) then null else 12 end as f_icolor,id_wp_miejsca,id_wp_osoby,id_wp_grupy_inw";
            GridSelect(pola, "wyp.v_wp_roznice_inw", where, "", "", "", " grupa,d_inw");
        }
    }
}
